/*
 * Serves remote requests to read and save the auto-admin settings, and keeps the game server's own
 * team-kill punishment in line with the saved flag. A read loads a fresh copy from autoadmin.xml
 * on disk. A save converts the caller's untyped DataSet to the typed one, checks the caller's
 * session, and then pushes tk punishment commands over RCON if the server process is running.
 * Last, it hands the settings to Globals.AutoAdmin, which writes autoadmin.xml again, so the next
 * read sees them.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;
using System.Security.Permissions;

/// <summary>
/// Performs the actual functions for all of the remote AutoAdmin methods.
/// This code runs on the BF2 server.
/// </summary>
namespace LorlaLio.BF2.Server
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets remote clients hold a proxy, so these methods run in
    /// the server process that owns the settings and the RCON link.
    /// </summary>
    public class AutoAdmin : MarshalByRefObject, IAutoAdmin
    {
        /// <summary>
        /// Get Auto Admin info.
        /// </summary>
        public LorlaLio.BF2.Server.Data.dsdAA GetAutoAdminInfo(string Token)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            dsdAA dsAA = new dsdAA();
            // Each call reads the file into a new dsdAA, so the caller gets its own copy rather
            // than the shared instance in Globals.AutoAdmin.
            dsAA.ReadXml(Util.Path.RootPath + @"autoadmin.xml");
            return dsAA;
        }

        /// <summary>
        /// Save Auto Admin info.
        /// </summary>
        public void SetAutoAdminInfo(string Token, System.Data.DataSet dsAAUT)
        {
            LorlaLio.BF2.Server.Data.dsdAA dsAA = new LorlaLio.BF2.Server.Data.dsdAA();
            // Merging into a typed dsdAA lets the code below use typed tables; the AutoAdmin table
            // must have at least one row, because row 0 is read without a count check.
            dsAA.Merge(dsAAUT);
            Sessions.CheckSession(
                Token,
                "r_Administrator",
                "r_EditAutoAdminSettings");
            Globals.Log.WriteLog(Token, String.Format("Auto admin info saved"));

            // When enabled, the game's own punishment is switched on with a threshold of 50; if
            // the server is not running, only the banner is logged.
            if (Convert.ToBoolean(dsAA.AutoAdmin.Rows[0]["TKPunishEnabled"]))
            {
                Globals.Log.WriteLog("", "------------------------------------------------------------");
                Globals.Log.WriteLog("", "****** 2142cc's TK Punish is Enabled. 2142cc will set  ******");
                Globals.Log.WriteLog("", "****** BF2's TK Punish setting to Enabled and set the ******");
                Globals.Log.WriteLog("", "****** threshold to 50. This is done to prevent BF2142   ******");
                Globals.Log.WriteLog("", "****** from kicking/banning users and allow the 2142cc ******");
                Globals.Log.WriteLog("", "****** Daemon to perform the kicks/bans instead. This ******");
                Globals.Log.WriteLog("", "****** will also allow recording of extra ban info.   ******");
                Globals.Log.WriteLog("", "------------------------------------------------------------");
                if (Globals.ProcessManager.IsRunning())
                {
                    LorlaLio.BF2.Server.Globals.RCON.Cmd.ExecCommand("exec sv.tkPunishEnabled 1");
                    LorlaLio.BF2.Server.Globals.RCON.Cmd.ExecCommand("exec sv.tkNumPunishToKick 50");
                    LorlaLio.BF2.Server.Globals.Log.WriteLog("", "sv.tkPunishEnabled 1");
                    LorlaLio.BF2.Server.Globals.Log.WriteLog("", "sv.tkNumPunishToKick 50");
                }
            }
            else
            {
                DataSet dsProfile;
                bool TKPunishEnabled = false;
                string TKsToKick = "0";
                string TK2Int = "0";

                Globals.Log.WriteLog("", "------------------------------------------------------------");
                Globals.Log.WriteLog("", "****** 2142cc's TK Punish is Disabled. 2142cc will      ******");
                Globals.Log.WriteLog("", "****** attempt to restore BF2's TK Punish settings    ******");
                Globals.Log.WriteLog("", "****** from the profile the BF2142 server was started    ******");
                Globals.Log.WriteLog("", "****** with.                                          ******");
                Globals.Log.WriteLog("", "------------------------------------------------------------");
                if (Globals.ProcessManager.IsRunning())
                {
                    // The startup profile supplies the values to restore. For example,
                    // TKPunishEnabled true and TKsToKick 3 send "exec sv.tkPunishEnabled 1" and
                    // "exec sv.tkNumPunishToKick 3".
                    dsProfile = Util.Profile.GetProfile(Globals.Settings.StartupProfileName);

                    TKPunishEnabled = false;
                    TKsToKick = "0";
                    TKPunishEnabled = Convert.ToBoolean(dsProfile.Tables[0].Rows[0]["TKPunishEnabled"]);
                    TKsToKick = Convert.ToString(dsProfile.Tables[0].Rows[0]["TKsToKick"]);
                    TK2Int = "0";
                    if (TKPunishEnabled)
                        TK2Int = "1";
                    LorlaLio.BF2.Server.Globals.RCON.Cmd.ExecCommand("exec sv.tkPunishEnabled " + TK2Int);
                    LorlaLio.BF2.Server.Globals.RCON.Cmd.ExecCommand("exec sv.tkNumPunishToKick " + TKsToKick );
                    LorlaLio.BF2.Server.Globals.Log.WriteLog("", "sv.tkPunishEnabled " + TK2Int);
                    LorlaLio.BF2.Server.Globals.Log.WriteLog("", "sv.tkNumPunishToKick " + TKsToKick);
                }
            }
            // This runs on both branches, even when the server is down, so the settings are always
            // persisted.
            Globals.AutoAdmin.SetAutoAdmin(dsAA);
        }
    }
}
