/*
 * Log access: fetch every entry or only those from a given ID, list and download log and chat
 * files as bytes, and append a text entry.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface ILog
    {
        dsdLog GetLogs(String Token);
        /// <summary>
        /// Taking a LastLogID lets a caller ask for entries from a point it already holds instead
        /// of the full set returned by GetLogs.
        /// </summary>
        dsdLog GetLogsFrom(String Token, int LastLogID);
        String[] GetListLogFiles(String Token);
        byte[] GetLogFile(String Token, String LogFileName);
        String[] GetListChatFiles(String Token);
        byte[] GetChatFile(String Token, String LogFileName);
        void WriteLogEntry(String Token, String LogText);
    }
}
