/*
 * Remote interface for managing user accounts: reading them, reading the available property
 * definitions, and saving edits sent by a client. GetUsers and SaveUsers require the
 * r_Administrator role, GetAvailProperties only r_Everyone. Saving is refused on a slave server,
 * and before the edited data is merged into the stored users, Hash properties whose user no longer
 * exists are pruned.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public class User : MarshalByRefObject, IUser
    {
        public dsdUsers GetUsers(string Token)
        {
            Sessions.CheckSession(Token, "r_Administrator");
            return Users.GetUsers();
        }

        public void SaveUsers(String Token, DataSet dsUsersUT)
        {
            // A non-empty MasterServer marks this as a slave; the refusal is logged with type 110
            // before throwing.
            if (Settings.MasterServer != "")
            {
                Globals.Log.WriteLog(Token, "This is a slave server, you must login to the master server to save user accounts.", 110);
                throw new ApplicationException("This is a slave server, you must login to the master server to save user accounts.");
            }
            dsdUsers dsUsers = new dsdUsers();
            // The untyped dataset from the client is merged into a typed dsdUsers so its tables
            // and rows can be used by name.
            dsUsers.Merge(dsUsersUT);
            Sessions.CheckSession(Token, "r_Administrator");
            Globals.Log.WriteLog(Token, string.Format("User Record(s) Changed"), 106);
            // Logged as type 106 once per save, however many rows changed.
            Users.Merge(DeleteOrphanedUserHashes(dsUsers));

        }
        
        public dsdProperties GetAvailProperties(string Token)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            return Settings.GetAvailProperties();
        }

        /// <summary>
        /// Removes one orphaned Hash row per pass, then calls itself to rescan, since the row
        /// collection can't change while it is being enumerated; it stops after a pass finds none,
        /// so three orphans take four passes.
        /// </summary>
        dsdUsers DeleteOrphanedUserHashes(dsdUsers dsUsers)
        {
            bool found = false;
            foreach (dsdUsers.UserPropertiesRow drProperties in dsUsers.UserProperties.Rows)
            {
                if (drProperties.PropName == "Hash")
                {
                    // Apostrophes are doubled for the Select filter, so a name like O'Neil becomes
                    // 'O''Neil'.
                    DataRow[] drUsers = dsUsers.Users.Select("Username = '" + drProperties.Username.Replace("'", "''") + "'");
                    if (drUsers.Length == 0)
                    {
                        Globals.Log.WriteLog("", "Deleting Orphaned Hash Found for Username: '" + drProperties.Username + "'");
                        dsUsers.UserProperties.Rows.Remove(drProperties);
                        dsUsers.AcceptChanges();
                        found = true;
                        break;
                    }
                }
            }
            if (found)
                DeleteOrphanedUserHashes(dsUsers);
            
            return dsUsers;
        }
    }
}
