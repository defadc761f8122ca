/*
 * Keeps one shared users dataset in memory for the whole process, holding users, groups and
 * per-user and per-group properties, and mirrors it to users.xml under the root path. LoadUsers
 * reads it at startup: a file that fails to parse is moved aside and a new default file is
 * created, and the Administrators group is then given every available role. Lookups run DataTable
 * filter expressions, with single quotes doubled inside quoted values. Every change (Merge,
 * SetUsers, ChangePassword, CreateDefault) ends with WriteUsersFile, which accepts pending changes
 * and rewrites the file.
 */
using System;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using System.IO;
using System.Data;

namespace LorlaLio.BF2.Server.Globals
{
    /// <summary>
    /// Deals with the users and their user roles, passwords and profiles.
    /// </summary>
    public class Users
    {
        /// <summary>
        /// Holds the path last passed to LoadUsers.
        /// </summary>
        static string _filename = "";
        public static string GetUserPasswordHash(string Username)
        {
            // Throws the SecurityException from GetUserRow for an unknown name, so callers cannot
            // tell a missing user from a wrong password.
            return Convert.ToString(GetUserRow(Username)["Password"]);
        }

        /// <summary>
        /// Replaces the global _dsUsers with the given dsdUsers and saves it.
        /// </summary>
        /// <param name="ds"></param>
        public static void Merge(dsdUsers ds)
        {
            lock (typeof(Users))
            {
                // Only the reference swap is locked; the file is written after the lock is
                // released.
                _dsUsers = ds;
            }
            WriteUsersFile();
        }

        /// <summary>
        /// Gets all the users.
        /// </summary>
        /// <returns></returns>
        public static dsdUsers GetUsers()
        {
            return _dsUsers;
        }

        /// <summary>
        /// The single dataset that every method reads and writes; it starts empty until LoadUsers,
        /// Merge or SetUsers fills or replaces it.
        /// </summary>
        static dsdUsers _dsUsers = new dsdUsers();

        /// <summary>
        /// Loads the users file from the specified file name.
        /// </summary>
        /// <param name="Filename"></param>
        public static void LoadUsers(string Filename)
        {
            if (File.Exists(Filename))
            {
                lock (typeof(Users))
                {
                    try
                    {
                        // Rows are read into the existing dataset rather than a new one, so
                        // anything already in it stays.
                        _dsUsers.ReadXml(Filename);
                    }
                    catch (Exception ex)
                    {
                        //File is corrupt, rename it, and generate a new one.
                        string BackupFile = Util.Path.RootPath + "users.xml.bad." 
                            + DateTime.Now.Year
                            + DateTime.Now.Month
                            + DateTime.Now.Day
                            + DateTime.Now.Hour
                            + DateTime.Now.Minute
                            + DateTime.Now.Second;
                        Log.WriteLog("", "");
                        Log.WriteLog("", "Users file corrupt, generating a new file and moving the old one to: " + BackupFile + " Exception: " + ex.ToString());
                        Log.WriteLog("", "");
                        // Moving the bad file away makes the File.Exists check below fail, so a
                        // fresh default file with password "admin" is created.
                        File.Move(Filename, BackupFile);
                    }
                }
			}
			
            if (!File.Exists(Filename))
            {
                Log.WriteLog("", "ERROR: Missing users file at " + Filename);
                CreateDefault(Filename, "admin");
            }
            else
            {
                // Ensures an existing file gains any roles added since it was written; it is
                // rewritten only if this or the load left changes.
                CheckAdminRoles();
                if (_dsUsers.HasChanges())
                    WriteUsersFile();
            }
            lock (_filename)
            {
                _filename = Filename;
            }
        }

        /// <summary>
        /// Creates a default users file.
        /// </summary>
        /// <param name="Filename"></param>
        public static void CreateDefault(string Filename, string AdminPassword)
        {
            lock (typeof(Users))
            {

                Log.WriteLog("", "");
                Log.WriteLog("", "********* New users.xml file generated.");
                Log.WriteLog("", "********* Admin account password set to admin, please change ASAP");

                // The group row is added before CheckAdminRoles so that its property rows refer to
                // a group that already exists.
                _dsUsers.Groups.AddGroupsRow("Administrators");
                CheckAdminRoles();

                // The password is stored as the MD5 hash of AdminPassword, the form
                // GetUserPasswordHash returns.
                _dsUsers.Users.AddUsersRow(
                    "admin",
                    Password.GenerateMD5Hash(AdminPassword),
                    true,
                    "Administrator account",
                    "Administrators");

                WriteUsersFile();
            }
        }

        /// <summary>
        /// Ensures all the roles in the Settings.GetAvailProperties class have been added into
        /// the Administrators group as enabled roles.
        /// </summary>
        public static void CheckAdminRoles()
        {
            dsdProperties dsProperties = Settings.GetAvailProperties();
            DataRow[] adminRows;
            DataRow adminRow;

            foreach (dsdProperties.PropertiesRow property in dsProperties.Properties)
            {
                // Looks up the Administrators row for this property; quotes in the name are
                // doubled so the filter stays valid.
                adminRows = _dsUsers.GroupProperties.Select(String.Format("GroupName='Administrators' AND PropName='{0}'", property.PropName.Replace("'", "''")));
                if (adminRows.Length > 0)
                {
                    adminRow = adminRows[0];
                }
                else
                {
                    adminRow = _dsUsers.GroupProperties.AddGroupPropertiesRow("Administrators", property.PropName, "");
                }

                // Role properties are forced to "1". Any other case, including a role already at
                // "1", falls to the next check, so p_MaxBanTime is set to "0" unless it is a role
                // still needing the "1".
                if (property.IsRole && 
                    Convert.ToString(adminRow["PropValue"]) != "1")
                {
                    adminRow["PropValue"] = "1";
                }
                else if (property.PropName == "p_MaxBanTime")
                {
                    adminRow["PropValue"] = "0";
                }
            }
        }

        /// <summary>
        /// Changes the password for the specified username
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="NewPassword"></param>
        public static void ChangePassword(string Username, string NewPassword)
        {
            // Fetched before taking the lock, so an unknown user throws before anything is changed
            // or written.
            DataRow dr = GetUserRow(Username);
            lock (typeof(Users))
            {
                // Stores NewPassword as given; unlike CreateDefault, no hashing happens here.
                dr["Password"] = NewPassword;
                _dsUsers.AcceptChanges();
                WriteUsersFile();
            }
        }

        /// <summary>
        /// Gets the row for the specified username. Throws a security exception if the username is invalid.
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public static DataRow GetUserRow(string Username)
        {
            // The name is lowercased before matching, so lookups expect stored usernames in
            // lowercase; the first match wins if several exist.
            DataRow[] rows = _dsUsers.Users.Select("Username='" + Username.ToLower().Replace("'", "''") + "'");
            if (rows.Length == 0)
                throw new System.Security.SecurityException("Username or password invalid.");
            return rows[0];
        }

        private static void WriteUsersFile()
        {
            // Accepting changes first clears HasChanges, so LoadUsers will not write again until
            // something new changes.
            _dsUsers.AcceptChanges();
            // Always writes to users.xml under the root path, whatever file name LoadUsers was
            // given.
            if (File.Exists(Util.Path.RootPath + "users.xml"))
                File.Delete(Util.Path.RootPath + "users.xml");
            _dsUsers.WriteXml(Util.Path.RootPath + "users.xml");
        }

        /// <summary>
        /// Gets a list of properties for the specified username.
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public static DataRow[] GetProperties(string Username)
        {
            // Returns an empty array when the user has no properties; unlike GetGroupProperties
            // this does not throw for an unknown user.
            return _dsUsers.UserProperties.Select("Username='" + Username.ToLower().Replace("'", "''") + "'");
        }

        /// <summary>
        /// Gets the group properties for the given username. Returns a blank array if no group.
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public static DataRow[] GetGroupProperties(string Username)
        {
            DataRow dr = GetUserRow(Username);
            // A user with no group gets an empty array rather than an error.
            if (dr["GroupName"] == DBNull.Value)
                return new dsdUsers.GroupPropertiesRow[0];
            else
            {
                string groupName = Convert.ToString(dr["GroupName"]);
                DataRow[] rows = _dsUsers.GroupProperties.Select("GroupName='" + groupName.Replace("'", "''") + "'");
                return rows;
            }
        }

        public static string GetUserPropertyByHash(string PlayerHash, string PropertyName)
        {
            // The first user whose Hash property equals PlayerHash is used; the hash is matched
            // exactly, without lowercasing.
            DataRow[] dr = _dsUsers.UserProperties.Select("PropName='Hash' AND PropValue ='"+ EscapeFilterValue(PlayerHash) +"'");
            if (dr.Length == 0) 
                return "";

            // Second lookup: the named property for that user, or "" if the user lacks it.
            dr = _dsUsers.UserProperties.Select(String.Format("PropName='{0}' AND Username='{1}'", EscapeFilterValue(PropertyName), EscapeFilterValue(dr[0]["Username"])));
            if (dr.Length == 0)
                return "";

            return dr[0]["PropValue"].ToString();
        }

        public static string GetUsernameByHash(string PlayerHash)
        {
            DataRow[] dr = _dsUsers.UserProperties.Select("PropName='Hash' AND PropValue ='" + EscapeFilterValue(PlayerHash) + "'");
            if (dr.Length == 0)
                return "";

            return dr[0]["Username"].ToString();
        }

        public static bool CheckUserRolesByHash(string PlayerHash, params string[] RequiredRoles)
        {
            // Returns false when no user owns this hash.
            DataRow[] dr = _dsUsers.UserProperties.Select("PropName='Hash' AND PropValue ='" + EscapeFilterValue(PlayerHash) + "'");
            if (dr.Length == 0)
                return false;
            string User = dr[0]["Username"].ToString();

            // check user roles
            dr = _dsUsers.UserProperties.Select(String.Format("Username='{0}'", EscapeFilterValue(User)));
            // User-level properties are checked first; any required role set to "1" grants access.
            // A user-level "0" does not block the group check below.
            foreach (DataRow r in dr)
            {
                if (Array.IndexOf(RequiredRoles, r["PropName"]) >= 0)
                {
                    if (r["PropValue"].ToString() == "1")
                        return true;
                }
            }

            // get group
            dr = _dsUsers.Users.Select(String.Format("Username='{0}'", EscapeFilterValue(User)));
            // Example: RequiredRoles {"x","y"}, user has x="0", the user's group has y="1"; the
            // user loop finds nothing, the group loop returns true.
            string Group = dr[0]["GroupName"].ToString();

            // get group roles
            dr = _dsUsers.GroupProperties.Select(String.Format("GroupName='{0}'", EscapeFilterValue(Group)));
            foreach (DataRow r in dr)
            {
                if (Array.IndexOf(RequiredRoles, r["PropName"]) >= 0)
                {
                    if (r["PropValue"].ToString() == "1")
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted DataTable filter expression.
        /// </summary>
        private static string EscapeFilterValue(object value)
        {
            // Doubles single quotes, so a'b becomes a''b, which the filter parser reads back as
            // a'b; null becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        #region Users privates

        internal static void SetUsers(dsdUsers dsUsers)
        {
            // Replaces the dataset reference and persists it at once.
            _dsUsers = dsUsers;
            WriteUsersFile();
        }

        #endregion
    }
}
