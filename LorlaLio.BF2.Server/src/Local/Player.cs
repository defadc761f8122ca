/*
 * Carries out player administration on a server by forwarding IPlayer calls to one Command built
 * on the given Connection. Each method ignores its Token argument. Most methods hand the remaining
 * arguments to the Command method of matching purpose and return its result unchanged. The two
 * ban-list XML methods do not reach the Command.
 */
using System.Net.Sockets;

using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server.Local
{
	/// <summary>
	/// Local implementation for the Player events.
	/// </summary>
	public class Player : IPlayer
	{
		/// <summary>
		/// Created once in the constructor and shared by the forwarding methods, so every command
		/// goes over the same Connection.
		/// </summary>
		Command _cmd;
		
		public Player(Connection con)
		{
			_cmd = new Command(con);
		}

		public dsdPlayerList GetPlayerList(string Token)
		{
			return _cmd.GetPlayerList();
		}

		public void KickPlayerByID(string Token, int PlayerID)
		{
			_cmd.KickPlayerByID(PlayerID);
		}
		
		/// <summary>
		/// Name, minutes, both reasons and the PBID are passed to the Command in the order they
		/// arrive.
		/// </summary>
		public void PBKickPlayer(string Token, string PlayerName, int Minutes, string Reason,string PrivateReason, int PBID)
		{
			_cmd.PBKickPlayer(PlayerName, Minutes, Reason, PrivateReason, PBID);
		}
		
		public void KickPlayerByName(string Token, string PlayerName)
		{
			_cmd.KickPlayerByName(PlayerName);
		}
		
		public void BanPlayerByID(string Token, int PlayerID, string BanTime, string Reason)
		{
			_cmd.BanPlayerByID(PlayerID, BanTime);
		}
		
		public void BanPlayerByKey(string Token, int PlayerID, string BanTime, string Reason)
		{
			_cmd.BanPlayerByKey(PlayerID, BanTime);
		}

		public string UnBanPlayer(string Token, string CDKeyHash)
		{
			return _cmd.UnBanPlayer(CDKeyHash);
		}
		
		public string[] GetBannedKeys(string Token)
		{
			return _cmd.GetBannedKeys();
		}

		public string[] GetBannedAddresses(string Token)
		{
			return _cmd.GetBannedAddresses();
		}

		public void ClearBanList(string Token)
		{
			_cmd.ClearBanList();
		}
		
		public void SwitchPlayer(string Token, int PlayerID)
		{
			_cmd.SwitchPlayer(PlayerID);
		}

		public void KillPlayer(string Token, int PlayerID)
		{
			_cmd.KillPlayer(PlayerID);
		}
		
		public void FlingPlayer(string Token, int PlayerID, int Height)
		{
			_cmd.FlingPlayer(PlayerID, Height);
		}

		/// <summary>
		/// Answers with the Command's ban list text, not a separately kept history.
		/// </summary>
		public string GetBanHistory(string Token)
		{
			return _cmd.GetBanList();
		}

		public void SaveBanListXMLFile(string Token, System.Data.DataSet ds)
		{
			// nothing here... just an implementation
		}

		public System.Data.DataSet GetBanListXMLFile(string Token)
		{
			return null;
		}

		/// <summary>
		/// Returns the Command's success flag as is. Every argument except Token is passed on in
		/// order.
		/// </summary>
		public bool MMAddBan(string Token, string Hash, string Name, string IP, string byAdmin, string Reason, string ProfileID, string Period, string BanMethod)
		{
            return _cmd.MMAddBan(Hash, Name, IP, byAdmin, Reason, ProfileID, Period, BanMethod);
		}

		public bool MMEditBan(string Token, string OrigHash, string newHash, string Name, string IP, string byAdmin, string Reason, string ProfileID, string Period, string BanMethod)
		{
            return _cmd.MMEditBan(OrigHash, newHash, Name, IP, byAdmin, Reason, ProfileID, Period, BanMethod);
        }
	}
}
