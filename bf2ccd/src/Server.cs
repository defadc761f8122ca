using System;
using System.Xml.XPath;
using System.Data;

using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// This class is the main RCON Proxy interface that deals with SERVER information
	/// </summary>
	public class Server : MarshalByRefObject, IServer
	{
		/// <summary>
		/// Gets the current Server Information
		/// </summary>
		/// <returns>dsdServerInfo - The dataset.</returns>
		public dsdServerInfo GetServerInfo(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetServerInfo();
		}

		/// <summary>
		/// Sets the server meta-data.
		/// </summary>
		/// <param name="dsServerInfoUT">dataset</param>
		public void SetServerInfo(string Token, System.Data.DataSet dsServerInfoUT)
		{
			dsdServerInfo dsServerInfo = new dsdServerInfo();
			dsServerInfo.Merge(dsServerInfoUT);

			//check for locked network settings
			if (Settings.NetSettingsLocked)
			{
				throw new ApplicationException("Error: Network settings are currently locked");
			}

			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");

			Globals.Log.WriteLog(Token, string.Format("Server Info Changed"));

			Sessions.GetUserCommand(Token).SetServerInfo(dsServerInfo);
		}

		/// <summary>
		/// Gets the last server snapshot.
		/// </summary>
		/// <returns>dsdServerSnap - The dataset.</returns>
		public dsdServerSnap GetServerSnapshot(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Settings.LastServerSnap;
		}

		/// <summary>
		/// Stopping the server is not supported in daemon mode.
		/// </summary>
		public void StopServer(string Token)
		{
			throw new ApplicationException("Command Server.Stop server not supported in daemon mode, use Process.Stop");
		}

		/// <summary>
		/// Set the Welcome Message
		/// </summary>
		/// <param name="Message">The message to be said.</param>
		public void SetWelcomeMessage(string Token, string Message)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");
			Globals.Log.WriteLog(Token, string.Format("Welcome Message Changed: {0}", Message));
			Sessions.GetUserCommand(Token).SetWelcomeMessage(Message);
		}

		/// <summary>
		/// Get the current Welcome Message
		/// </summary>
		/// <returns>String: The current Welcome Message</returns>
		public string GetWelcomeMessage(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetUserCommand(Token).GetWelcomeMessage();
		}

		/// <summary>
		/// Set the God Mode Status
		/// </summary>
		/// <param name="GodModeOn">true/false.</param>
		public void SetGodModeStatus(string Token, bool GodModeOn)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");
			Globals.Log.WriteLog(Token, string.Format("God Mode Status Changed: {0}", GodModeOn));
			Sessions.GetUserCommand(Token).SetGodModeStatus(GodModeOn);
		}

		/// <summary>
		/// Get the current God Mode Status or State
		/// </summary>
		/// <returns>Bool: The current God Mode Status</returns>
		public bool GetGodModeStatus(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetUserCommand(Token).GetGodModeStatus();
		}

		/// <summary>
		/// Get the current Max LOV Distance Setting for Server
		/// </summary>
		/// <returns>int: The current maximum LOV (Line Of Vision) Distance</returns>
		public int GetMaximumLOVDistance(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetUserCommand(Token).GetMaximumLOVDistance();
		}

		/// <summary>
		/// Set the Maximum LOV Distance
		/// </summary>
		/// <param name="LOVDistance">The LOV Distance to be set.</param>
		public void SetMaxLOVDistance(string Token, int LOVDistance)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");
			Globals.Log.WriteLog(Token, string.Format("Max LOV Distance Changed: {0}", LOVDistance));
			Sessions.GetUserCommand(Token).SetMaxLOVDistance(LOVDistance);
		}

		/// <summary>
		/// Get the current Number of Rounds Setting for Server
		/// </summary>
		/// <returns>int: The current Number of Rounds</returns>
		public int GetNumberOfRounds(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetUserCommand(Token).GetNumberOfRounds();
		}

		/// <summary>
		/// Set the Number of Rounds
		/// </summary>
		/// <param name="Rounds">The number of rounds to be set.</param>
		public void SetNumberOfRounds(string Token, int Rounds)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");
			Globals.Log.WriteLog(Token, string.Format("Number of Rounds Changed: {0}", Rounds));
			Sessions.GetUserCommand(Token).SetNumberOfRounds(Rounds);
		}

		/// <summary>
		/// Issues the reset round command to the server to start a new round.
		/// </summary>
		public void ResetRound(string Token)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");
			Globals.Log.WriteLog(Token, string.Format("Round Reset"));
			Sessions.GetUserCommand(Token).ResetRound();
		}

		/// <summary>
		/// Toggles the pause for the Server
		/// </summary>
		/// <returns>A string that tells whether it was paused or not</returns>
		public string TogglePause(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			Globals.Log.WriteLog(Token, string.Format("Pause Toggled"));
			return Sessions.GetUserCommand(Token).TogglePause();
		}

		/// <summary>
		/// Issues the pause command to the server.
		/// </summary>
		public void Pause(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			Globals.Log.WriteLog(Token, string.Format("Paused the Game"));
			// The message announced when the game is paused
			string PausedMessage = "*** SERVER PAUSED *** The Server will UNPAUSE in: 3 Minutes -OR- an Admin will Unpause it.";
			Sessions.GetUserCommand(Token).Say(PausedMessage);
			Sessions.GetUserCommand(Token).Pause();
			Settings.StartUnPauseTimer();
		}

		/// <summary>
		/// Issues the unpause command to the server.
		/// </summary>
		public void Unpause(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			Globals.Log.WriteLog(Token, string.Format("Unpaused the Game"));
			Sessions.GetUserCommand(Token).Unpause();
			Settings.StopUnPauseTimer();
		}

		public string[] Check(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).Check();
		}

		public int GetLastGameStatus(string Token)
		{
			return Globals.RCON.LastGameStatus;
		}
		
		public DateTime GetLastGameStatusChangeTime(string Token)
		{
			return Globals.RCON.LastGameStatusChangeTime;
		}
	}
}
