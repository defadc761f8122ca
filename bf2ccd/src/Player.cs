using System;
using System.Web;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;
using System.Data;
using System.IO;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// Player Class to Handle Everything In The Player Section
	/// </summary>
	public class Player : MarshalByRefObject, IPlayer
	{
		/// <summary>
		/// Gets A List of Players
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>Player List dataset</returns>
		public dsdPlayerList GetPlayerList(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetPlayerList();
		}

		/// <summary>
		/// Kicks A Player By Their Player ID
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerID">Player's ID</param>
		public void KickPlayerByID(string Token, int PlayerID)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Kick");

			Globals.Log.WriteLog(Token, string.Format("Player Kicked: {0}", PlayerID));

			Sessions.GetUserCommand(Token).KickPlayerByID(PlayerID);
		}

		/// <summary>
		/// Kicks A Player By Their Name
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerName">Player's Name</param>
		public void PBKickPlayer(string Token, string PlayerName, int Minutes, string Reason, string PrivateReason, int PBID)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Kick");

			Globals.Log.WriteLog(Token, string.Format("Kicked: {0} for {1} ", PlayerName, Reason));

			if(Settings.PunkBusterEnabled || Settings.RankedServer)
			{
				//BF2 Tool
				Sessions.GetUserCommand(Token).PBKickPlayer(PlayerName, Minutes, Reason, PrivateReason, PBID);
			}
			else
			{
				//RCON only tool - use the standard kick and the ID 
				Sessions.GetUserCommand(Token).KickPlayerByID(PBID-1);
			}
		}

		/// <summary>
		/// Kicks A Player By Their Name
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerName">Player's Name</param>
		public void KickPlayerByName(string Token, string PlayerName)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Kick");

			Globals.Log.WriteLog(Token, string.Format("Player Kicked: {0}", PlayerName));

			Sessions.GetUserCommand(Token).KickPlayerByName(PlayerName);
		}

		/// <summary>
		/// Bans A Player By Their ID
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerID">Player ID</param>
		/// <param name="BanTime">Length of Ban</param>
		/// <param name="Reason">Why The Player Got Banned</param>
		public void BanPlayerByID(string Token, int PlayerID, string BanTime, string Reason)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Ban");

			Globals.Log.WriteLog(Token, string.Format("Player Banned: {0}", PlayerID), 4);

			Sessions.GetUserCommand(Token).BanPlayerByID(PlayerID, BanTime);
		}

		/// <summary>
		/// Bans A Player By Their Hash
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerID">Player ID</param>
		/// <param name="BanTime">Length of Ban</param>
		/// <param name="Reason">Why The Player Got Banned</param>
		public void BanPlayerByKey(string Token, int PlayerID, string BanTime, string Reason)
		{
			dsdPlayerList Players = Globals.RCON.Cmd.GetPlayerList();
			DataRow[]     Player  = Players.PlayerList.Select(string.Format("PlayerID={0}", PlayerID));

			if (Player.Length == 0)
				return;

			Sessions.CheckSession(Token, "r_Administrator", "r_Ban");

			Globals.Log.WriteLog(Token, string.Format("Player Banned: {0}", PlayerID), 4);

			string byAdmin = Convert.ToString(Sessions.GetSessionRow(Token)["Username"]);
			Sessions.GetUserCommand(Token).MMBanPlayerByKey(PlayerID, byAdmin, BanTime, Reason);
		}

		/// <summary>
		/// Unbans A Player
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="CDKeyHash">Player's CDKeyHash</param>
		/// <returns></returns>
		public string UnBanPlayer(string Token, string CDKeyHash)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");

			return Sessions.GetUserCommand(Token).UnBanPlayer(CDKeyHash);
		}

		/// <summary>
		/// Gets A List Of Banned CDKeys
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>String Array of CDKeys</returns>
		public string[] GetBannedKeys(string Token)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");

			return Sessions.GetUserCommand(Token).GetBannedKeys();
		}

		/// <summary>
		/// Gets A List of Banned IP Addresses
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>String Array of IP Addresses</returns>
		public string[] GetBannedAddresses(string Token)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");

			return Sessions.GetUserCommand(Token).GetBannedAddresses();
		}

		public string GetBanHistory(string Token)
		{
			return Sessions.GetUserCommand(Token).GetBanList();
		}

		public void SaveBanListXMLFile(string Token, System.Data.DataSet ds)
		{
			string PATH;

			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");

			PATH = Settings.BF2ServerFolder + "mods" +
						System.IO.Path.DirectorySeparatorChar.ToString() + Settings.CurrentModName +
						System.IO.Path.DirectorySeparatorChar.ToString() + "settings" +
						System.IO.Path.DirectorySeparatorChar.ToString() + "mm_bans.xml";

			if (File.Exists(PATH))
				File.Delete(PATH);

			ds.WriteXml(PATH);

			Globals.Log.WriteLog(Token, "Ban List File Imported.", 4);

			if (ProcessManager.IsRunning()) {
				Globals.RCON.Cmd.ReloadBanlist();
			}
		}

		public System.Data.DataSet GetBanListXMLFile(string Token)
		{
			System.Data.DataSet ds = new System.Data.DataSet();
			string PATH;

			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");

			PATH = Settings.BF2ServerFolder + "mods" +
						System.IO.Path.DirectorySeparatorChar.ToString() + Settings.CurrentModName +
						System.IO.Path.DirectorySeparatorChar.ToString() + "settings" +
						System.IO.Path.DirectorySeparatorChar.ToString() + "mm_bans.xml";

			if (File.Exists(PATH)) {
				ds.ReadXml(PATH);
			}

			return ds;
		}

		public void ClearBanList(string Token)
		{
			string PATH;

			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");

			Globals.Log.WriteLog(Token, "Ban List Cleared", 4);

			if (ProcessManager.IsRunning()) {
				Sessions.GetUserCommand(Token).ClearBanList();
			} else {
				PATH = Settings.BF2ServerFolder + System.IO.Path.DirectorySeparatorChar.ToString() + "mods" +
						System.IO.Path.DirectorySeparatorChar.ToString() + Settings.CurrentModName +
						System.IO.Path.DirectorySeparatorChar.ToString() + "settings" +
						System.IO.Path.DirectorySeparatorChar.ToString() + "mm_bans.xml";
				
				if (File.Exists(PATH)) {
					File.Delete(PATH);
				}
			}
		}
		/// <summary>
		/// Switch A Player To Join Other Side
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerID">Player ID</param>
		public void SwitchPlayer(string Token, int PlayerID)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Ban", "r_Kick");

			Globals.Log.WriteLog(Token, string.Format("Player Switched: {0}", PlayerID));

			Sessions.GetUserCommand(Token).SwitchPlayer(PlayerID);
		}

		/// <summary>
		/// Kills a Player
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerID">Player ID</param>
		public void KillPlayer(string Token, int PlayerID)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Ban", "r_Kick");

			Globals.Log.WriteLog(Token, string.Format("Player Admin Killed: {0}", PlayerID));

			Sessions.GetUserCommand(Token).KillPlayer(PlayerID);
		}

		/// <summary>
		///  Flings a Player into the air
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="PlayerID">Player ID</param>
		public void FlingPlayer(string Token, int PlayerID, int Height)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Ban", "r_Kick");

			Globals.Log.WriteLog(Token, string.Format("Player Flinged: PlayerID - {0}   Height - {1}", PlayerID, Height));

			Sessions.GetUserCommand(Token).FlingPlayer(PlayerID, Height);
		}

		/// <summary>
		/// Adds a player to the MM banlist
		/// </summary>
		public bool MMAddBan(string Token, string Hash, string Name, string IP, string byAdmin, string Reason, string ProfileID, string Period, string BanMethod)
		{			
			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");
			if (Sessions.GetUserCommand(Token).MMAddBan(Hash, Name, IP, byAdmin, Reason, ProfileID, Period, BanMethod)) {
				Globals.Log.WriteLog(Token, "Manually Added a Ban: " + Hash + " " + Name + " " + IP + " " + Reason + " " + Period);
				return true;
			} else {
				return false;
			}
		}

		public bool MMEditBan(string Token, string OrigHash, string newHash, string Name, string IP, string byAdmin, string Reason, string ProfileID, string Period, string BanMethod)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_ManageBanList");
			if (Sessions.GetUserCommand(Token).MMEditBan(OrigHash, newHash, Name, IP, byAdmin, Reason, ProfileID, Period, BanMethod)) {
				Globals.Log.WriteLog(Token, "Manually Edited a Ban: " + OrigHash + " " + Name + " " + IP + " " + Reason + " " + Period);
				return true;
			} else {
				return false;
			}
		}

	}
}
