using System;
using System.Threading;

namespace LorlaLio.BF2.Server.Globals
{
	/// <summary>
	/// The daemon's own console connection to the game server, and the game status it watches.
	/// </summary>
	public class RCON
	{
		private static LorlaLio.BF2.Server.RCON.Command _cmd = new LorlaLio.BF2.Server.RCON.Command();
		private static bool _connected = false;
		private static int _lastGameStatus = 0;
		private static DateTime _lastGameStatusChangeTime = DateTime.Now;

		public static LorlaLio.BF2.Server.RCON.Command Cmd
		{
			get { return _cmd; }
		}

		/// <summary>
		/// The status number of the game server's last snapshot, 0 while it is down or unreachable.
		/// </summary>
		public static int LastGameStatus
		{
			get { return _lastGameStatus; }
		}

		public static DateTime LastGameStatusChangeTime
		{
			get { return _lastGameStatusChangeTime; }
		}

		public static void StartGameStatusMonitorThread()
		{
			Thread tMonitor = new Thread(new ThreadStart(MonitorGameStatus));
			tMonitor.IsBackground = true;
			tMonitor.Start();
		}

		/// <summary>
		/// Keeps the connection up while the game server runs, and notes each change of its status.
		/// </summary>
		private static void MonitorGameStatus()
		{
			while (true)
			{
				Settings.WriteDebug("MonitorGameStatus() loop");
				int status = 0;
				try
				{
					if (!ProcessManager.IsRunning())
					{
						if (_connected) _cmd.Disconnect();
						_connected = false;
					}
					else
					{
						if (!_connected && _cmd.Connect(Settings.RCONIP, Settings.RCONPort, Settings.RCONPassword, 2000))
						{
							_connected = true;
							Sessions.ReconnectRCONs();
						}
						if (_connected)
							status = Convert.ToInt32(_cmd.GetServerSnapshot().ServerSnap[0].Status);
					}
				}
				catch
				{
					status = 0;
				}

				if (status != _lastGameStatus)
				{
					_lastGameStatus = status;
					_lastGameStatusChangeTime = DateTime.Now;
				}
				Thread.Sleep(1000);
			}
		}
	}
}
