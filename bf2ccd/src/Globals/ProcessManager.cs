using System;
using System.IO;

namespace LorlaLio.BF2.Server.Globals
{
	/// <summary>
	/// The game server process: written .con files, started, watched, restarted and killed.
	/// </summary>
	public class ProcessManager
	{
		private static string _filename = "";
		private static string _arguments = "";
		private static string _workingFolder = "";
		private static bool _autoRestart = false;
		private static Util.ProcessManager _process = null;

		public static string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}

		public static string Arguments
		{
			get { return _arguments; }
			set { _arguments = value; }
		}

		public static string WorkingFolder
		{
			get { return _workingFolder; }
			set { _workingFolder = value; }
		}

		public static bool AutoRestart
		{
			get { return _autoRestart; }
			set { _autoRestart = value; }
		}

		public static bool IsRunning()
		{
			return _process != null && _process.IsRunning();
		}

		/// <summary>
		/// Writes the game's .con files from the startup profile, then starts the game server.
		/// </summary>
		public static void Start()
		{
			Settings.WriteConFiles(Util.Profile.GetProfile(Settings.StartupProfileName));
			GetProcess().Start();
		}

		public static void Kill()
		{
			GetProcess().Kill();
		}

		public static void Restart()
		{
			Settings.WriteConFiles(Util.Profile.GetProfile(Settings.StartupProfileName));
			GetProcess().Restart();
		}

		private static Util.ProcessManager GetProcess()
		{
			lock (typeof(ProcessManager))
			{
				if (_process == null)
				{
					_process = new Util.ProcessManager("bf2", _workingFolder + _filename, _arguments);
					_process.AutoRestart = _autoRestart;
					_process.HideWindow = true;
					_process.ProcessStarted += new Util.evtProcessStarted(WritePIDFile);
				}
				return _process;
			}
		}

		/// <summary>
		/// Keeps the game server's process id in bf2.pid beside the daemon, for -kill.
		/// </summary>
		private static void WritePIDFile(Util.ProcessManager p)
		{
			File.WriteAllText(Util.Path.RootPath + "bf2.pid", p.ProcessId + Environment.NewLine);
		}
	}
}
