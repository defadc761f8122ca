using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Data;
using System;
using System.Security.Permissions;

namespace LorlaLio.BF2.Server
{
    /// <summary>
    /// Class that implements the Audit Log
    /// </summary>
    public class Log : MarshalByRefObject, ILog
    {
        /// <summary>
        /// Returns the current audit log
        /// </summary>
        /// <param name="Token">Token</param>
        /// <returns>Audit Log</returns>
        public dsdLog GetLogs(string Token)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            return Globals.Log.GetLogs();
        }

        /// <summary>
        /// Returns the current audit log
        /// </summary>
        /// <param name="Token">Token</param>
        /// <returns>Audit Log</returns>
        public dsdLog GetLogsFrom(string Token, int LastLogID)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            return Globals.Log.GetLogsFrom(LastLogID);
        }

        /// <summary>
        /// Gets the lists of files of log files
        /// </summary>
        /// <param name="Token">Token</param>
        /// <returns>Array of log filenames</returns>
        public string[] GetListLogFiles(string Token)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            return Globals.Log.GetListLogFiles();
        }

        /// <summary>
        /// Get the Log file
        /// </summary>
        /// <param name="Token">Token</param>
        /// <param name="LogFileName">Filename of Log File</param>
        /// <returns>Log file</returns>
        public byte[] GetLogFile(string Token, string LogFileName)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            CheckListedFile(Globals.Log.GetListLogFiles(), LogFileName);
            return Globals.Log.GetLogFile(LogFileName);
        }

        /// <summary>
        /// Gets the lists of files of Chat Log files
        /// </summary>
        /// <param name="Token">Token</param>
        /// <returns>Array of Chat log filenames</returns>
        public string[] GetListChatFiles(string Token)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            return Globals.Log.GetListChatFiles();
        }

        /// <summary>
        /// Get the Chat Log file
        /// </summary>
        /// <param name="Token">Token</param>
        /// <param name="LogFileName">Filename of Chat Log File</param>
        /// <returns>Chat Log file</returns>
        public byte[] GetChatFile(string Token, string LogFileName)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            CheckListedFile(Globals.Log.GetListChatFiles(), LogFileName);
            return Globals.Log.GetChatFile(LogFileName);
        }

        /// <summary>
        /// Ensures the requested file name is one of the listed files
        /// </summary>
        /// <param name="Files">Listed file names</param>
        /// <param name="FileName">Requested file name</param>
        private static void CheckListedFile(string[] Files, string FileName)
        {
            if (FileName == null || Files == null ||
                Array.FindIndex(Files, f => string.Equals(f, FileName, StringComparison.OrdinalIgnoreCase)) < 0)
            {
                throw new ArgumentException("Unknown file name", "LogFileName");
            }
        }

        /// <summary>
        /// Writes a log entry
        /// </summary>
        /// <param name="Token">Token</param>
        /// <param name="LogText">Log text</param>
        public void WriteLogEntry(string Token, string LogText)
        {
            Globals.Sessions.CheckSession(Token, "r_Everyone");
            Globals.Log.WriteLog(Token, LogText);
        }
    }
}
