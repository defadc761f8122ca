/*
 * Player administration: list players, then kick, ban, switch, kill or fling one, mostly by
 * integer PlayerID with some name-based variants; bans can be read as keys or addresses, cleared,
 * or exchanged as a DataSet.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IPlayer
    {
        dsdPlayerList GetPlayerList(String Token);
        void KickPlayerByID(String Token, int PlayerID);
        /// <summary>
        /// PBKickPlayer takes both a PlayerName and a PBID, plus a duration in Minutes and separate
        /// Reason and PrivateReason strings.
        /// </summary>
        void PBKickPlayer(String Token, String PlayerName, int Minutes, String Reason, String PrivateReason, int PBID);
        void KickPlayerByName(String Token, String PlayerName);
        void BanPlayerByID(String Token, int PlayerID, String BanTime, String Reason);
        /// <summary>
        /// BanPlayerByKey still takes a PlayerID, and both ban methods take BanTime as a string.
        /// </summary>
        void BanPlayerByKey(String Token, int PlayerID, String BanTime, String Reason);
        /// <summary>
        /// UnBanPlayer selects the ban by CDKeyHash and returns a string result.
        /// </summary>
        String UnBanPlayer(String Token, String CDKeyHash);
        String[] GetBannedKeys(String Token);
        String[] GetBannedAddresses(String Token);
        void ClearBanList(String Token);
        void SwitchPlayer(String Token, int PlayerID);
        void KillPlayer(String Token, int PlayerID);
        void FlingPlayer(String Token, int PlayerID, int Height);
        String GetBanHistory(string Token);
        void SaveBanListXMLFile(String Token, System.Data.DataSet ds);                
        System.Data.DataSet GetBanListXMLFile(string Token);
        /// <summary>
        /// MMAddBan and MMEditBan report their outcome as a bool and take every field, ProfileID
        /// and Period included, as a string; MMEditBan receives both an OrigHash and a newHash.
        /// </summary>
        bool MMAddBan(String Token, String Hash, String Name, String IP, String byAdmin, String Reason, String ProfileID, String Period, String BanMethod);
        bool MMEditBan(String Token, String OrigHash, String newHash, String Name, String IP, String byAdmin, String Reason, String ProfileID, String Period, String BanMethod);
    }
}
