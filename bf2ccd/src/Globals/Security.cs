/*
 * Keeps per-user login hashes in a shared static DataSet, with every access locked on it. AddHash
 * stores a hash with its creation time. IsValidPassword accepts a reply equal to the MD5 of any
 * stored hash for that user followed by the user's stored password hash. A background loop started
 * by StartCleanupThread deletes hashes older than the timeout.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server.Globals
{
    public class Security
    {
        private static dsdSecurity _dsSecurity = new dsdSecurity();
        private static int _checkSeconds = 2;
        private static int _timeoutSeconds = 5;

        public static void AddHash(string Username, string Hash)
        {
            lock (_dsSecurity)
            {
                // Usernames are lowercased here and in the lookup, so matching ignores case.
                _dsSecurity.ActiveHashs.AddActiveHashsRow(Username.ToLower(), Hash, DateTime.Now);
            }
        }

        public static bool IsValidPassword(string Username, string PasswordHash)
        {
            string upw = Users.GetUserPasswordHash(Username);

            DataRow[] rows;
            dsdSecurity.ActiveHashsRow row;

            lock (_dsSecurity)
            {

                // Single quotes are doubled so the name stays one string literal inside the Select
                // filter.
                rows = _dsSecurity.ActiveHashs.Select("Username='" + Username.ToLower().Replace("'", "''") + "'");

                foreach (DataRow drow in rows)
                {
                    row = (dsdSecurity.ActiveHashsRow)drow;

                    if (Password.GenerateMD5Hash(row.Hash + upw) == PasswordHash) return true;
                }
            }

            return false;
        }

        public static void StartCleanupThread(int CheckSeconds, int TimeoutSeconds)
        {
            _checkSeconds = CheckSeconds;
            _timeoutSeconds = TimeoutSeconds;
            System.Threading.Thread tmpDoCleanupThread = new System.Threading.Thread(new System.Threading.ThreadStart(CleanupOldHashs));
            tmpDoCleanupThread.IsBackground = true;
            tmpDoCleanupThread.Start();
        }

        public static void CleanupOldHashs()
        {
            while (true)
            {

                Settings.WriteDebug("CleanupOldHashs() loop");

                System.Threading.Thread.Sleep(_checkSeconds * 1000);

                lock (_dsSecurity)
                {
                    foreach (dsdSecurity.ActiveHashsRow row in _dsSecurity.ActiveHashs)
                    {
                        // With the default timeout of 5 seconds and check interval of 2 seconds, a
                        // hash can remain for up to about 7 seconds before removal.
                        if (row.CreatedOn < DateTime.Now.Subtract(new TimeSpan(0, 0, 0, _timeoutSeconds, 0))) row.Delete();
                    }

                    // AcceptChanges commits the deletions, taking the rows out of the table.
                    _dsSecurity.AcceptChanges();
                }
            }
        }
    }
}
