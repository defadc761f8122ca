/*
 * Map rotation control: maps are mostly addressed by an integer MapIndex to pick, change, remove
 * or read the next and current map, while AppendMap, ClearMaplist, SaveMaplist and LoadMaplist
 * edit and persist the list.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IMap
    {
        dsdMapInfo GetMapList(String Token);
        void SetNextMap(String Token, int MapIndex);
        int GetNextMap(String Token);
        int GetCurrentMap(String Token);
        void RunNextLevel(String Token);
        void RestartMap(String Token);
        void AppendMap(String Token, String MapName, String GameMode, int MaxPlayers);
        void ClearMaplist(String Token);
        void SaveMaplist(String Token);
        void LoadMaplist(String Token);
        void RemoveMap(String Token, int MapIndex);
        void ChangeMap(String Token, int MapIndex);
        /// <summary>
        /// ChangeMapByName takes MaxPlayers as a string, whereas AppendMap takes it as an int.
        /// </summary>
        void ChangeMapByName(String Token, String MapName, String GPM, String MaxPlayers);
    }
}
