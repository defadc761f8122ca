/*
 * Keeps a rolling in-memory list of the newest log entries and appends every entry to a daily text
 * file under Util.Path.RootPath, optionally echoing it to a window or the console. Each WriteLog
 * overload ends in the four-argument version. That version adds the row to _dsLogs and opens the
 * file writer on first use. On a change of day it switches to a new file and deletes the one from
 * thirty days before. GetLogs and GetLogsFrom expose the buffered rows, the latter incrementally
 * by ID, while the remaining methods list past log and chat files and return one as raw bytes
 * after checking its name against the directory listing.
 */
using System;
using System.IO;
using System.Data;

using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.Globals
{
    public class Log
    {
        /// <summary>
        /// Shared writer for the current day's file; null until the first WriteLog call opens it,
        /// then replaced at each day change.
        /// </summary>
        static private StreamWriter _fileOut = null;
        /// <summary>
        /// In-memory buffer of the newest entries, capped at 100 rows by WriteLog; it is also the
        /// lock object guarding the buffer, the ID counter and the first opening of the file.
        /// </summary>
        static private dsdLog _dsLogs = new dsdLog();
        /// <summary>
        /// Last ID handed out; it grows by one per entry and is never reset, so GetLogsFrom can ask
        /// for everything after an ID a caller has already seen.
        /// </summary>
        static private int _currentLogID = 0;
        /// <summary>
        /// Only the Day field of this value is compared with the current date to decide when to
        /// start a new file.
        /// </summary>
        static public DateTime _lastWriteLogDate = DateTime.Now;
        /// <summary>
        /// When true, each entry is also echoed to Settings.WinCfg if that is set, otherwise to the
        /// console.
        /// </summary>
        static private bool _logToScreen = false;

        static public bool LogToScreen
        {
            get
            {
                return _logToScreen;
            }
            set
            {
                _logToScreen = value;

            }
        }

        static public void WriteLog(string Token, string username, string LogText, int LogTypeID)
        {
            lock (_dsLogs)
            {
                // At 100 rows the oldest is deleted before adding, so the buffer stays at 100: 100
                // rows, delete one, add one, still 100.
                if (_dsLogs.Logs.Rows.Count >= 100)
                {
                    _dsLogs.Logs[0].Delete();
                }

                _currentLogID++;

                _dsLogs.Logs.AddLogsRow(_currentLogID, DateTime.Now, LogText, username, LogTypeID);
                // AcceptChanges commits the delete, actually removing the row from the table.
                _dsLogs.AcceptChanges();

                if (_fileOut == null)
                {
                    // The name is RootPath plus bf2d_YYYY_MM_DD.log with month and day padded to
                    // two digits; Append keeps earlier entries from the same day and ReadWrite
                    // sharing lets other readers open the file meanwhile.
                    FileStream logFile = File.Open(string.Format("{0}bf2d_{1}_{2}_{3}.log", Util.Path.RootPath, DateTime.Now.Year, string.Format("{0:00}", DateTime.Now.Month), string.Format("{0:00}", DateTime.Now.Day)), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    _fileOut = new StreamWriter(logFile);
                    _fileOut.AutoFlush = true;
                }
            }

            string sTime = DateTime.Now.ToString();

            lock (_fileOut)
            {
                // On a new day the writer is closed and reopened on the new day's file, then the
                // file dated thirty days earlier is removed if present, so about a month of daily
                // files is kept.
                if (_lastWriteLogDate.Day != DateTime.Now.Day)
                {
                    _lastWriteLogDate = DateTime.Now;
                    _fileOut.Close();
                    FileStream logFile = File.Open(string.Format("{0}bf2d_{1}_{2}_{3}.log", Util.Path.RootPath, DateTime.Now.Year, string.Format("{0:00}", DateTime.Now.Month), string.Format("{0:00}", DateTime.Now.Day)), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    _fileOut = new StreamWriter(logFile);

                    DateTime oldDate = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0));
                    string oldFile = string.Format("{0}bf2d_{1}_{2}_{3}.log", Util.Path.RootPath, oldDate.Year, string.Format("{0:00}", oldDate.Month), string.Format("{0:00}", oldDate.Day));
                    if (File.Exists(oldFile))
                    {
                        try
                        {
                            File.Delete(oldFile);
                        }
                        catch
                        {
                            // A failed delete is itself recorded through the two-argument overload
                            // as a SYSTEM entry.
                            WriteLog("","Could not delete log file because it was locked: "+oldFile);
                        }
                    }

                    _fileOut.WriteLine("[{0}]\t{1}\tDate change detected, new log file started.", sTime, username);
                }

                // Each line is tab separated: bracketed time, user name, then the text.
                _fileOut.WriteLine("[{0}]\t{1}\t{2}", sTime, username, LogText);
                _fileOut.Flush();
            }

            if (_logToScreen)
            {
                if (Settings.WinCfg != null)
                {
                    Settings.WinCfg.WriteLine(string.Format("{0} {1}: {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), LogText));
                }
                else
                {
                    Console.WriteLine(string.Format("{0} {1}: {2}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), LogText));
                }
            }
        }

        static public void WriteLog(string Token, string LogText, int LogTypeID)
        {
            // An empty token logs as SYSTEM; otherwise the name is read from the session row for
            // that token.
            string UserName = "SYSTEM";

            if (Token != "")
                UserName = Convert.ToString(Sessions.GetSessionRow(Token)["Username"]);

            WriteLog(Token, UserName, LogText, LogTypeID);
        }

        static public void WriteLog(string Token, string username, string LogText)
        {
            // -1 marks an entry with no specific log type.
            WriteLog(Token, username, LogText, -1);
        }

        static public void WriteLog(string Token, string LogText)
        {
            WriteLog(Token, LogText, -1);
        }

        static public void WriteIOExceptionLog(string Token)
        {
            WriteLog(Token, "ERROR: Unable to connect to the BF2142 server's RCON. The BF2142 server has either crashed or been stopped.");
        }

        static public dsdLog GetLogs()
        {
            // A copy is returned so callers never hold the live buffer that other threads keep
            // changing.
            lock (_dsLogs)
                return (dsdLog)_dsLogs.Copy();
        }

        static public dsdLog GetLogsFrom(int LastLogID)
        {
            dsdLog dsLogs = new dsdLog();
            lock (_dsLogs)
                dsLogs.Merge(_dsLogs.Logs.Select(string.Format("LogID > {0}", LastLogID)));
            return dsLogs;
        }

        static public string[] GetListLogFiles()
        {
            System.Collections.ArrayList a = new System.Collections.ArrayList();
            // Only bare file names are returned, not full paths.
            string[] files = Directory.GetFiles(Util.Path.RootPath, "bf2d_*.log");
            string today = string.Format("bf2d_{0}_{1}_{2}.log", DateTime.Now.Year, string.Format("{0:00}", DateTime.Now.Month), string.Format("{0:00}", DateTime.Now.Day));

            foreach (string f in files)
            {
                if (Path.GetFileName(f) != today) // Do not give out todays log file
                {
                    a.Add(Path.GetFileName(f));
                }
            }

            return (string[])a.ToArray(typeof(string));
        }
        static public byte[] GetLogFile(string LogFileName)
        {
            string[] files = GetListLogFiles();

            // The name must exactly match one from GetListLogFiles, so today's file and any name
            // not listed in RootPath are rejected.
            if (Array.IndexOf(files, LogFileName) < 0 )
            {
                throw new ApplicationException("Log file not found.");
            }

            FileInfo f = new FileInfo(Util.Path.RootPath + LogFileName);

            // The buffer is sized from the file length and filled by a single Read call.
            byte[] b = new byte[f.Length];

            FileStream fs = File.OpenRead(Util.Path.RootPath + LogFileName);
            fs.Read(b, 0, Convert.ToInt32(f.Length));
            fs.Close();

            return b;
        }

        static public string[] GetListChatFiles()
        {
            System.Collections.ArrayList a = new System.Collections.ArrayList();
            // Unlike the log list, today's chat file is included here.
            string[] files = Directory.GetFiles(Util.Path.RootPath, "bf2dchat_*.log");

            foreach (string f in files)
            {
                a.Add(Path.GetFileName(f));
            }

            return (string[])a.ToArray(typeof(string));
        }

        static public byte[] GetChatFile(string LogFileName)
        {
            string[] files = GetListChatFiles();

            if (Array.IndexOf(files, LogFileName) < 0)
            {
                throw new ApplicationException("Chat file not found.");
            }

            // Today's chat file name is built with the same padded pattern to spot the file that
            // is still held open for writing.
            string today = string.Format("bf2dchat_{0}_{1}_{2}.log", DateTime.Now.Year, string.Format("{0:00}", DateTime.Now.Month), string.Format("{0:00}", DateTime.Now.Day));

            FileInfo f;

            if (LogFileName == today)
            {
                /* _fileChatOut holding on to todays log file, making it unable to read, so we copy it
                * and read it from tempXXXXX-XXXXX-XX-XX.log */
                File.Copy(Util.Path.RootPath + LogFileName, Util.Path.RootPath + "temp" + LogFileName, true);
                f = new FileInfo(Util.Path.RootPath + "temp" + LogFileName);
            }
            else
            {
                f = new FileInfo(Util.Path.RootPath + LogFileName);
            }

            byte[] b = new byte[f.Length];

            FileStream fs = File.OpenRead(f.FullName);
            fs.Read(b, 0, Convert.ToInt32(f.Length));
            fs.Close();

            return b;
        }
    }
}
