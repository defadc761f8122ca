using System;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Util;

namespace Tests
{
	/// <summary>
	/// The daemon bf2ccd.exe run with mono from a temporary folder, configured on its first run through the console
	/// questions to serve on a free loopback port and to start a copy of the stand-in game folder.
	/// </summary>
	public sealed class DaemonHost : IDisposable
	{
		public readonly string Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bf2ccd" + Guid.NewGuid().ToString("N")) + "/";
		public readonly GameFolder Game = new GameFolder();
		public readonly int Port = GameFolder.FreePort();
		public Process Process;

		static DaemonHost()
		{
			ChannelServices.RegisterChannel(new TcpClientChannel(), false);
		}

		public DaemonHost()
		{
			Directory.CreateDirectory(Folder);
			foreach(string file in new[] { "bf2ccd.exe", "LorlaLio.BF2.Server.dll" })
				File.Copy(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Folder + file);
		}

		/// <summary>Runs the daemon with the switches; the answers go to its console questions.</summary>
		public Process Run(string Switches, string Answers)
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono", "bf2ccd.exe " + Switches);
			psi.WorkingDirectory = Folder;
			psi.UseShellExecute = false;
			psi.RedirectStandardInput = true;
			psi.RedirectStandardOutput = true;
			Process p = Process.Start(psi);
			p.StandardInput.Write(Answers);
			p.StandardInput.Close();
			return p;
		}

		/// <summary>Starts the daemon, answering the first run's questions, and waits until it serves.</summary>
		public DaemonHost Start(string Switches = "")
		{
			Process = Run(Switches, string.Format("{0}\nstart.sh\n\n127.0.0.1\n{1}\n\n", Game.Folder, Port));
			if(!Within(15, () => GameFolder.Answers(Port)))
				throw new InvalidOperationException("The daemon did not start.");
			return this;
		}

		/// <summary>Ends the daemon and its game server with -kill, then starts the daemon again with the switches and logs in.</summary>
		public string Again(string Switches)
		{
			Run("-kill", "").WaitForExit(10000);
			Process.WaitForExit(10000);
			Process = Run(Switches, "");
			return LoginWithin(15);
		}

		public T Get<T>(string Service)
		{
			return (T)RemotingServices.Connect(typeof(T), string.Format("tcp://127.0.0.1:{0}/BF2/{1}.soap", Port, Service));
		}

		public string Login(string Username = "admin", string Pass = "admin")
		{
			ISession session = Get<ISession>("Session");
			return session.Login(Username, Password.GeneratePasswordHash(session.GetChallengeHash(Username), Pass), "tests");
		}

		/// <summary>Logs in as soon as the daemon serves, waiting at most the given seconds.</summary>
		public string LoginWithin(int Seconds, string Username = "admin", string Pass = "admin")
		{
			string token = null;
			if(!Within(Seconds, () => { try { token = Login(Username, Pass); return true; } catch { return false; } }))
				throw new InvalidOperationException("The daemon does not serve.");
			return token;
		}

		/// <summary>Waits until the condition holds, at most the given seconds.</summary>
		public static bool Within(int Seconds, Func<bool> Condition)
		{
			for(DateTime end = DateTime.Now.AddSeconds(Seconds); DateTime.Now < end; Thread.Sleep(100))
				if(Condition()) return true;
			return Condition();
		}

		public void Dispose()
		{
			try { Run("-kill", "").WaitForExit(10000); } catch { }
			try { if(!Process.HasExited) Process.Kill(); } catch { }
			Game.Dispose();
			try { Directory.Delete(Folder, true); } catch { }
		}
	}
}
