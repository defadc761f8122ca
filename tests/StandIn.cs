using System;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.RCON;

namespace Tests
{
	/// <summary>
	/// A copy of the stand-in game folder (stubs/) in a temporary folder, its console on a free loopback port.
	/// </summary>
	public sealed class GameFolder : IDisposable
	{
		public const string Password = "standin";
		public readonly string Folder;
		public readonly int Port = FreePort();
		Process _server;

		public GameFolder()
		{
			string stubs = AppDomain.CurrentDomain.BaseDirectory;
			while(!Directory.Exists(System.IO.Path.Combine(stubs, "stubs")))
				stubs = System.IO.Path.GetDirectoryName(stubs.TrimEnd('/'));
			Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game" + Guid.NewGuid().ToString("N")) + "/";
			Process.Start("cp", string.Format("-r \"{0}/stubs\" \"{1}\"", stubs, Folder.TrimEnd('/'))).WaitForExit();
			string mm = Folder + "mods/bf2142/settings/modmanager.con";
			File.WriteAllText(mm, File.ReadAllText(mm).Replace("rconPort 4711", "rconPort " + Port));
		}

		static readonly Random _random = new Random();

		/// <summary>A free loopback port below 32768, as the daemon takes a port number as a short.</summary>
		public static int FreePort()
		{
			while(true)
			{
				int port;
				lock(_random) port = _random.Next(20000, 32000);
				if(!Answers(port)) return port;
			}
		}

		/// <summary>Starts the stand-in game server and waits until its console answers.</summary>
		public GameFolder Start()
		{
			_server = Process.Start(new ProcessStartInfo("python3", "gameserver.py") { WorkingDirectory = Folder, UseShellExecute = false });
			for(int i = 0; i < 100 && !Answers(Port); i++)
				Thread.Sleep(100);
			return this;
		}

		public static bool Answers(int port)
		{
			try { using(new TcpClient("127.0.0.1", port)) return true; }
			catch(SocketException) { return false; }
		}

		public Connection Connect()
		{
			Connection con = new Connection("127.0.0.1", Port, Password);
			if(!con.Connect()) throw new InvalidOperationException("The stand-in refused the login.");
			return con;
		}

		/// <summary>Puts players on the server: one `bf2cc pl` row of 46 fields each.</summary>
		public void Players(params string[][] players)
		{
			File.WriteAllLines(Folder + "players.txt", players.Select(p => string.Join("\t", p)));
		}

		/// <summary>A connected, alive player of the given id, name, team and key hash; fields may be changed by index.</summary>
		public static string[] Player(int id, string name, int team, string hash)
		{
			string[] f = Enumerable.Repeat("0", 46).ToArray();
			f[0] = id.ToString(); f[1] = name; f[2] = team.ToString(); f[4] = "1"; f[5] = "1"; f[8] = "1";
			f[13] = "0.0"; f[18] = "10.0.0." + id; f[33] = "none"; f[34] = "Assault"; f[35] = "0.0"; f[38] = "none";
			f[39] = "1"; f[40] = "0 0 0"; f[42] = hash;
			return f;
		}

		public string CommandsLog()
		{
			return File.Exists(Folder + "commands.log") ? File.ReadAllText(Folder + "commands.log") : "";
		}

		public void Dispose()
		{
			try { if(_server != null && !_server.HasExited) _server.Kill(); } catch { }
			try { Directory.Delete(Folder, true); } catch { }
		}
	}
}
