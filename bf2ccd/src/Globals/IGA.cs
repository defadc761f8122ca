/*
 * Handles in-game admin commands typed in chat and stores the reason aliases they use in iga.xml.
 * Load fills the shared alias dataset from the file, or seeds defaults; GetIGA and Save expose and
 * replace it. ActOnChat takes a chat line from a player whose key hash maps to a registered user,
 * splits it on spaces and dispatches on the first word. Actions go through RCON.Cmd, and the
 * helpers resolve player filters, pick reasons and cap ban times. Both ActOnChat and GetPlayers
 * refresh the cached player list before name lookups read it, so GetPlayerName depends on one of
 * them having run first.
 */
namespace LorlaLio.BF2.Server.Globals
{
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Threading;
    using LorlaLio.BF2.Server.Data;
    using Path = LorlaLio.BF2.Server.Util.Path;

    /// <summary>
    /// All state and members are static, so every caller shares one alias set and one cached player
    /// list.
    /// </summary>
    public class IGA
    {
        /// <summary>
        /// The dataset is replaced wholesale by Save(ds) and starts empty. Without Load, !help
        /// lists no shortcuts and alias lookups fall back to the typed word.
        /// </summary>
        private static dsdIGA _dsIGA = new dsdIGA();
        /// <summary>
        /// This holds the roster from the last RCON player list call and stays null until ActOnChat
        /// or GetPlayers fetches it.
        /// </summary>
        private static dsdPlayerList _dsPlayerList = null;

        /// <summary>
        /// This returns the live shared instance, so changes made by the caller affect later alias
        /// lookups even before Save.
        /// </summary>
        public static dsdIGA GetIGA()
        {
            return _dsIGA;
        }

        /// <summary>
        /// An existing file is read into the shared dataset. Otherwise seven default aliases are
        /// seeded and written, so the file exists on later starts.
        /// </summary>
        public static void Load()
        {
            if (File.Exists(Path.RootPath + "iga.xml"))
            {
                _dsIGA.ReadXml(Path.RootPath + "iga.xml");
            }
            else
            {
                dsdIGA.IGARow ir = _dsIGA.IGA.NewIGARow();
                // The messages use <Action> and <Player> placeholders, which FormatReason fills
                // in. It replaces both the capitalised and the lower-case spellings.
                _dsIGA.Aliases.AddAliasesRow("tk", "<Action> <Player> for Team Killing!");
                _dsIGA.Aliases.AddAliasesRow("language", "<Action> <Player> Please Watch Your Language!");
                _dsIGA.Aliases.AddAliasesRow("vwhore", "<Action> <Player> for Stealing/Shooting Teammates Vehicles!");
                _dsIGA.Aliases.AddAliasesRow("spam", "<Action> <Player> Stop Spamming Messages!");
                _dsIGA.Aliases.AddAliasesRow("padding", "<Action> <Player> for CHEATING --> Padding Stats");
                _dsIGA.Aliases.AddAliasesRow("member", "<Action> <Player> to make room for an Admin/Member");
                _dsIGA.Aliases.AddAliasesRow("smack", "<Action> <Player> for being a SMACKTARD! Knock it OFF!");
                _dsIGA.WriteXml(Path.RootPath + "iga.xml");
            }
        }

        public static void Save()
        {
            // The old file is deleted first, so the written file holds only the current dataset's
            // contents.
            if (File.Exists(Path.RootPath + "iga.xml"))
            {
                File.Delete(Path.RootPath + "iga.xml");
            }
            _dsIGA.WriteXml(Path.RootPath + "iga.xml");
        }

        public static void Save(dsdIGA ds)
        {
            // The dataset passed in becomes the shared instance before it is written, so lookups
            // use it at once.
            _dsIGA = ds;
            Save();
        }

        /// <summary>
        /// A PlayerID below zero, chat without a leading "!", an empty key hash or a hash with no
        /// registered user all end the call with no reply.
        /// </summary>
        public static void ActOnChat(int PlayerID, string ChatText)
        {
            bool debug = Settings.debugIGA;
            if (PlayerID >= 0)
            {
                // The roster is refreshed up front so that GetPlayerName, which reads only the
                // cache, resolves names for this command.
                _dsPlayerList = RCON.Cmd.GetPlayerList();
                string PlayerName = GetPlayerName(PlayerID);
                ChatText = ChatText.Trim();
                if (ChatText.StartsWith("!"))
                {
                    // The line is split on single spaces, so doubled spaces give empty words. For
                    // example, "!k  bob" has an empty Command[1].
                    string[] Command = ChatText.Split(' ');
                    if (Command.Length != 0)
                    {
                        string PlayerHash = RCON.Cmd.GetPlayerHash(PlayerID).TrimEnd();
                        if (PlayerHash != "")
                        {
                            // Registration alone is enough for !ab, !help, !s, !shownext, !w,
                            // !pause and !unpause. The map, kick and ban commands also check roles
                            // below.
                            string UserName = Users.GetUsernameByHash(PlayerHash);
                            if (UserName != "")
                            {
                                int[] players = null;
                                // Lower-casing the command word makes "!KICK" and "!kick"
                                // equivalent; arguments keep their case.
                                switch (Command[0].ToLower())
                                {
                                    case "!ab":
                                        // With no argument the current setting is announced.
                                        // Arguments ON/1 or OFF/0 change it, and any other
                                        // argument does nothing with no reply.
                                        if (Command.Length == 1)
                                        {
                                            string Setting = "";
                                            if (RCON.Cmd.GetAutoBalanceTeam()) Setting = "ON"; else Setting = "OFF";
                                            RCON.Cmd.Say("AutoBalance = " + Setting);
                                        }
                                        else if (Command[1].ToUpper() == "ON" || Command[1].ToUpper() == "1") 
                                        { RCON.Cmd.SetAutoBalanceTeam(true); RCON.Cmd.Say("AutoBalance = ON"); }
                                        else if (Command[1].ToUpper() == "OFF" || Command[1].ToUpper() == "0") 
                                        { RCON.Cmd.SetAutoBalanceTeam(false); RCON.Cmd.Say("AutoBalance = OFF"); }
                                        break;
                                    case "!help":
                                        // Alias names are joined in table order with ", " so the
                                        // second chat line lists every reason shortcut.
                                        StringBuilder aliases = new StringBuilder();
                                        foreach (dsdIGA.AliasesRow r in _dsIGA.Aliases)
                                        {
                                            
                                            if (aliases.Length > 0) aliases.Append(", ");
                                            aliases.Append(r.Alias);
                                        }

                                        RCON.Cmd.Say("COMMANDS: WARN = !w or !warn, KICK = !k or !kick, BAN = !b or !ban, CHANGE MAP = !change, SET NEXT Map = !setnext, SHOW NEXT MAP = !shownext RESTART MAP = !restart, AUTOBALANCE = !ab, PAUSE = !pause, SAY = !s or !say");
                                        RCON.Cmd.Say("REASON SHORTCUTS: " + aliases.ToString());
                                        break;
                                    case "!s":
                                    case "!say":
                                        // If Command[1] prefix-matches an alias, that alias
                                        // message is said as stored, with placeholders unreplaced;
                                        // otherwise all words after the command are said.
                                        if (Command.Length > 1) RCON.Cmd.Say(GetSayWords(Command[1], Command));
                                        break;
                                    case "!setnext":
                                    case "!change":


                                        // Any one of the four roles is enough; a failed check
                                        // answers in chat and does nothing else.
                                        if (!Users.CheckUserRolesByHash(PlayerHash, new string[] { "r_Administrator", "r_EditMapList", "r_ChangeMap", "r_EditProfiles" }))
                                        {
                                            RCON.Cmd.Say(string.Format("{0} not authorized for command {1}", UserName, Command[0].ToLower()));
                                        }
                                        else if (Command.Length == 2)
                                        {
                                            if (Command[1].TrimEnd() == "")
                                            {
                                                RCON.Cmd.Say(string.Format("ERROR: Command {0} syntax {0} [Map Name] (Can be partial match)", Command[0].ToLower()));
                                                break;
                                            }
                                            int iMatchCount = 0;
                                            string strMatch = "";
                                            dsdMapInfo ds = RCON.Cmd.GetMapList();
                                            // An all-digit argument is a zero-based index into
                                            // RunningMaps. With 5 maps, "!change 4" is accepted
                                            // and "!change 5" is rejected.
                                            if (IsStringNumber(Command[1]))
                                            {
                                                if (Convert.ToInt16(Command[1]) > (ds.RunningMaps.Rows.Count - 1))
                                                {
                                                    RCON.Cmd.Say("ERROR: No Map Exists at Index " + Command[1]);
                                                    break;
                                                }
                                                strMatch = Command[1];
                                            }
                                            else
                                            {
                                                // A name argument is matched as a case-insensitive
                                                // substring. With maps alpha_one and alpha_two,
                                                // "alpha" counts 2 and aborts, while "one" counts 1.
                                                foreach (dsdMapInfo.RunningMapsRow row in ds.RunningMaps)
                                                {
                                                    if (row.MapName.ToUpper().IndexOf(Command[1].ToUpper()) > -1)
                                                    {
                                                        iMatchCount++;
                                                    }
                                                }
                                                if (iMatchCount > 1)
                                                {
                                                    RCON.Cmd.Say("ERROR: Unable to Change Maps. More than 1 Map Matches your Query. Try Again and be more Specific.");
                                                    break;
                                                }                                                                                                       
                                            }

                                            // strMatch is set only on the numeric path, so a name
                                            // search always skips to the else branch.
                                            if (strMatch != "")
                                            {
                                                RCON.Cmd.SetNextMap(Convert.ToInt16(Command[1]));
                                                if (Command[0].ToLower() == "!change")
                                                {
                                                    RCON.Cmd.Say(string.Format("**** Changing Map to: {0}", GetMapName(ds.RunningMaps.Rows[Convert.ToInt16(Command[1])]["MapName"].ToString())));
                                                    Log.WriteLog("", UserName, "Changed Map to: " + GetMapName(ds.RunningMaps.Rows[Convert.ToInt16(Command[1])]["MapName"].ToString()));
                                                    // The 3-second pause gives players time to read the
                                                    // announcement before the level changes.
                                                    System.Threading.Thread.Sleep(3000);
                                                    RCON.Cmd.RunNextLevel();
                                                }
                                                else
                                                {
                                                    // The !setnext log call passes an extra argument of
                                                    // 6; its meaning is set by Log.WriteLog.
                                                    Log.WriteLog("", UserName, "Set Next Map to: " + GetMapName(ds.RunningMaps.Rows[Convert.ToInt16(Command[1])]["MapName"].ToString()), 6);
                                                    RCON.Cmd.Say(string.Format("**** Next map set to changed to {0}", GetMapName(ds.RunningMaps.Rows[Convert.ToInt16(Command[1])]["MapName"].ToString())));
                                                }
                                            }
                                            else
                                            {

                                                // This walks the same substring test again.
                                                // Ambiguity was already rejected, so the first hit
                                                // is the only one and the method returns after
                                                // acting on it.
                                                foreach (dsdMapInfo.RunningMapsRow row in ds.RunningMaps)
                                                {
                                                    if (row.MapName.ToUpper().IndexOf(Command[1].ToUpper()) > -1)
                                                    {
                                                        // RunningMapID is one higher than the index
                                                        // SetNextMap takes on the numeric path, so a row
                                                        // with RunningMapID 3 selects index 2.
                                                        RCON.Cmd.SetNextMap(row.RunningMapID - 1);
                                                        if (Command[0].ToLower() == "!change")
                                                        {
                                                            Log.WriteLog("", UserName, "Changed Next Map to: " + GetMapName(row.MapName), 0);
                                                            RCON.Cmd.Say(string.Format("**** Changing Map to: {0}", GetMapName(row.MapName)));
                                                            System.Threading.Thread.Sleep(3000);
                                                            RCON.Cmd.RunNextLevel();
                                                        }
                                                        else
                                                        {
                                                            Log.WriteLog("", UserName, "Set Next Map to: " + GetMapName(row.MapName), 6);
                                                            RCON.Cmd.Say(string.Format("**** Next map set to changed to {0}", GetMapName(row.MapName)));
                                                        }
                                                        return;
                                                    }
                                                }
                                                // This is reached only when no map name contains the
                                                // argument.
                                                RCON.Cmd.Say(string.Format("ERROR: Match to requested map \"{0}\" not found.", Command[1]));
                                                break;
                                            }
                                            return;
                                        }
                                        else
                                        {
                                            RCON.Cmd.Say(string.Format("ERROR: Command {0} syntax {0} [Map Name] (Can be partial match)", Command[0].ToLower()));
                                        }
                                        break;

                                    case "!runnext":

                                        // The same four roles as !change guard skipping straight
                                        // to the next map in rotation.
                                        if (!Users.CheckUserRolesByHash(PlayerHash, new string[] { "r_Administrator", "r_EditMapList", "r_ChangeMap", "r_EditProfiles" }))
                                        {
                                            RCON.Cmd.Say(string.Format("{0} not authorized for command {1}", UserName, Command[0].ToLower()));
                                        }
                                        else
                                        {
                                            Log.WriteLog("", UserName, "Run Next Level");
                                            RCON.Cmd.RunNextLevel();
                                            RCON.Cmd.Say("Running next map.");
                                        }
                                        break;

                                    case "!shownext":

                                        try
                                        {
                                            dsdMapInfo mapList = RCON.Cmd.GetMapList();
                                            // The index from GetNextMap is used directly against
                                            // RunningMaps. Any failure, such as an index out of
                                            // range or an RCON error, makes the reply UNKNOWN.
                                            int iNextMapIndex = RCON.Cmd.GetNextMap();
                                            RCON.Cmd.Say(string.Format("**** Next map in rotation is: {0}", GetMapName(mapList.RunningMaps[iNextMapIndex].MapName)));
                                        }
                                        catch
                                        {
                                            RCON.Cmd.Say("**** Next map in rotation is: UNKNOWN");
                                        }                                            
                                        break;
                                    
                                    case "!restart":

                                        // The same four roles guard restarting the current map.
                                        if (!Users.CheckUserRolesByHash(PlayerHash, new string[] { "r_Administrator", "r_EditMapList", "r_ChangeMap", "r_EditProfiles" }))
                                        {
                                            RCON.Cmd.Say(string.Format("{0} not authorized for command {1}", UserName, Command[0].ToLower()));
                                        }
                                        else
                                        {
                                            Log.WriteLog("", UserName, "Restart Map");
                                            RCON.Cmd.Say("Restarting current map.");
                                            RCON.Cmd.RestartMap();
                                        }
                                        break;

                                    case "!w":
                                    case "!warn":

                                        // With no target word an empty array is used, so "!w"
                                        // alone reaches the missing-reason message. A null from
                                        // GetPlayers means it has already said an error.
                                        players = Command.Length > 1 ? GetPlayers(Command[1]) : new int[0];

                                        if (players != null)
                                        {
                                            if (Command.Length <= 2)
                                            {
                                                RCON.Cmd.Say("ERROR: You Must Specify a Reason when Issuing a Warning to a Player!");
                                            }
                                            else
                                            {
                                                foreach (int id in players)
                                                {
                                                    string playerInfo = GetPlayerName(id);
                                                    // Each matched player gets a separate chat warning
                                                    // and log line, built from the same reason.
                                                    RCON.Cmd.Say(FormatReason(GetReason(Command[2], Command), playerInfo, "warn"));
                                                    Log.WriteLog("", UserName, FormatReason(GetReason(Command[2], Command), playerInfo, "warn"));
                                                }
                                            }
                                        }
                                        break;

                                    case "!k":
                                    case "!kick":

                                        // Either r_Administrator or r_Kick allows kicking. At
                                        // least three words are needed: command, target and
                                        // reason.
                                        if (!Users.CheckUserRolesByHash(PlayerHash, new string[] { "r_Administrator", "r_Kick" }))
                                        {
                                            RCON.Cmd.Say(string.Format("{0} not authorized for command {1}", UserName, Command[0].ToLower()));
                                        }
                                        else if (Command.Length < 3)
                                        {
                                            RCON.Cmd.Say(string.Format("ERROR: Command {0} syntax {0} [.PlayerID or Player Name] [Reason] (Use '*' for multiples.)", Command[0].ToLower()));
                                        }
                                        else
                                        {
                                            players = GetPlayers(Command[1]);
                                            if (players != null)
                                            {
                                                bool SaySent = false;
                                                foreach (int id in players)
                                                {
                                                    string playerInfo = GetPlayerName(id);
                                                    // The kick is announced once, naming the first
                                                    // matched player, followed by a 3.5-second wait. The
                                                    // other players are only logged and kicked.
                                                    if (!SaySent)
                                                    {
                                                        RCON.Cmd.Say(FormatReason(GetReason(Command[2], Command), playerInfo, "kick"));
                                                        Thread.Sleep(3500);
                                                    }
                                                    Log.WriteLog("", UserName, FormatReason(GetReason(Command[2], Command), playerInfo, "kick"));
                                                    SaySent = true;
                                                    if (Settings.PunkBusterEnabled)
                                                    {
                                                        // When PunkBusterEnabled is set, the kick goes
                                                        // through PBKickPlayer with id + 1, so player 4 is
                                                        // sent as 5; otherwise KickPlayerByID takes the ID
                                                        // as is.
                                                        RCON.Cmd.PBKickPlayer("", 0, GetReason(Command[2], Command), "", id + 1);
                                                    }
                                                    else
                                                    {
                                                        RCON.Cmd.KickPlayerByID(id);
                                                    }
                                                }
                                            }
                                        }
                                        break;

                                    case "!b":
                                    case "!ban":

                                        // Either r_Administrator or r_Ban allows banning. The last
                                        // word may set the duration, and without one the ban is
                                        // permanent, subject to the cap below.
                                        if (!Users.CheckUserRolesByHash(PlayerHash, new string[] { "r_Administrator", "r_Ban" }))
                                        {
                                            RCON.Cmd.Say(string.Format("{0} not authorized for command {1}", UserName, Command[0].ToLower()));
                                        }
                                        else if (Command.Length < 3)
                                        {
                                            RCON.Cmd.Say(string.Format("ERROR: Command {0} syntax {0} [.PlayerID or Player Name] [Reason] (Use '*' for multiples.)", Command[0].ToLower()));
                                        }
                                        else
                                        {
                                            players = GetPlayers(Command[1]);
                                            if (players != null)
                                            {
                                                string mmBanTime = "";
                                                string mmBanText = "PERM";
                                                bool isTimedBan = false;

                                                if (IsStringNumber(Command[Command.GetUpperBound(0)]))
                                                {
                                                    // An all-digit last word is minutes converted to
                                                    // seconds before capping. "!b bob tk 30" gives
                                                    // "1800" and the text "30 Minutes".
                                                    mmBanTime = Convert.ToString(Convert.ToInt32(Command[Command.GetUpperBound(0)]) * 60);
                                                    mmBanTime = GetMaxBanTime(mmBanTime, UserName);
                                                    mmBanText = Command[Command.GetUpperBound(0)] + " Minutes";
                                                    isTimedBan = true;
                                                }
                                                else
                                                {
                                                    switch (Command[Command.GetUpperBound(0)].ToUpper())
                                                    {
                                                        // "round" is passed to the ban call as is and never
                                                        // goes through GetMaxBanTime.
                                                        case "ROUND":
                                                            mmBanTime = "round";
                                                            mmBanText = "ROUND";
                                                            isTimedBan = true;
                                                            break;

                                                        case "DAY":
                                                            // DAY (86400 s) and WEEK (604800 s) are reduced to
                                                            // the user's group cap when one is set.
                                                            mmBanTime = GetMaxBanTime("86400", UserName);
                                                            mmBanText = "DAY";
                                                            isTimedBan = true;
                                                            break;

                                                        case "WEEK":
                                                            mmBanTime = GetMaxBanTime("604800", UserName);
                                                            mmBanText = "WEEK";
                                                            isTimedBan = true;
                                                            break;
                                                    }
                                                }
                                                if (isTimedBan)
                                                {
                                                    // The duration word is cut from the end of the
                                                    // trimmed chat text and the text is split again, so
                                                    // it does not appear in the reason. "!b bob 30" then
                                                    // has two words and gets the syntax error.
                                                    string lastitem = Command[Command.GetUpperBound(0)];
                                                    ChatText = ChatText.Substring(0, ChatText.LastIndexOf(lastitem));
                                                    ChatText = ChatText.Trim();
                                                    Command = ChatText.Split(' ');
                                                    if (Command.Length < 3)
                                                    {
                                                        RCON.Cmd.Say(string.Format("ERROR: Command {0} syntax {0} [.PlayerID or Player Name] [Reason] (Use '*' for multiples.)", Command[0].ToLower()));
                                                        break;
                                                    }
                                                }
        
                                                // As with kicks, only the first matched player is
                                                // announced, followed by a 3.5-second wait; every
                                                // player is logged and banned.
                                                bool SaySent = false;

                                                foreach (int id in players)
                                                {
                                                    string playerInfo = GetPlayerName(id);
                                                    if (!SaySent)
                                                    {
                                                        RCON.Cmd.Say(FormatReason(GetReason(Command[2], Command), playerInfo, "ban"));
                                                        Thread.Sleep(3500);
                                                    }
                                                    SaySent = true;
                                                    // The log line has no placeholders, so FormatReason
                                                    // adds them in front. "BANNED: tk [PERM]" for Bob
                                                    // becomes "BANNING!!! Bob BANNED: tk [PERM]".
                                                    string logMsg = FormatReason("BANNED: " + GetReason(Command[2], Command) + " [" + mmBanText + "]", playerInfo, "ban");
                                                    
                                                    Log.WriteLog("", UserName, logMsg);
                                                    string banReason = GetReason(Command[2], Command);

                                                    if (!isTimedBan)
                                                    {
                                                        // For a ban with no duration word, a group cap
                                                        // replaces the permanent ban. With p_MaxBanTime 60
                                                        // the ban lasts "3600" seconds; with no cap the
                                                        // value is "0" and becomes "perm".
                                                        mmBanTime = GetMaxBanTime("0", UserName);
                                                        if (mmBanTime == "0") mmBanTime = "perm";
                                                    }

                                                    RCON.Cmd.MMBanPlayerByKey(id, UserName, mmBanTime, banReason);

                                                }
                                            }                                               
                                        }
                                        break;                                       

                                    case "!pause":

                                        Log.WriteLog("", UserName, "Paused the Game");

                                        // The "3 minutes" in this text is fixed; the real delay
                                        // comes from the timer that Settings starts.
                                        string srvMsg = "*** SERVER PAUSED *** The server will automatically UnPause in 3 minutes -or- an Admin will Unpause it.";
                                        RCON.Cmd.Say(srvMsg);
                                        RCON.Cmd.Pause();

                                        // The timer started here is stopped by !unpause, so an
                                        // admin can resume before it fires.
                                        Settings.StartUnPauseTimer();
                                        
                                        Log.WriteLog("", srvMsg);                                                                                      
                                        break;

                                    case "!unpause":

                                        Log.WriteLog("", UserName, "Unpaused the Game");
                                        RCON.Cmd.Unpause();
                                        Settings.StopUnPauseTimer();

                                        break;

                                    default:
                                        // Any other word that starts with "!" gets this reply,
                                        // including typos of real commands.
                                        RCON.Cmd.Say("ERROR: Unrecognized Command! Type !help for a list of commands");
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matching is tried in order: ".N" ID, exact name, "*" wildcards, a unique prefix, then a
        /// unique substring. Every failure is announced in chat and returns null.
        /// </summary>
        private static int[] GetPlayers(string Filter)
        {
            _dsPlayerList = RCON.Cmd.GetPlayerList();
            int id;
            if (Filter.StartsWith("."))
            {
                // All dots are removed, so ".1.2" becomes 12. An ID not in the roster falls
                // through to name matching with the dot-less text.
                Filter = Filter.Replace(".", "");
                try
                {
                    id = Convert.ToInt32(Filter);
                }
                catch
                {
                    RCON.Cmd.Say("ERROR: Player ID: " + Filter.Replace(".", "") + " is INVALID.");
                    return null;
                }

                if (_dsPlayerList.PlayerList.Select("PlayerID=" + id).Length > 0)
                {
                    return new int[] { id };
                }

            }
            
            foreach (dsdPlayerList.PlayerListRow row in _dsPlayerList.PlayerList)
            {
                // An exact case-insensitive name match wins over everything below, so "bob" picks
                // "Bob" even if "Bobby" is also present.
                if (row.Name.ToUpper() == Filter.ToUpper())
                {
                    return new int[] { row.PlayerID };
                }
            }

            ArrayList ar = new ArrayList();
            // Trim('*') strips every leading and trailing star. "*bob*" matches names containing
            // bob, "bob*" matches prefixes and "*bob" matches suffixes, and all hits are returned,
            // which is how several players are targeted.
            if (Filter.EndsWith("*") && Filter.StartsWith("*"))
            {
                foreach (dsdPlayerList.PlayerListRow row in _dsPlayerList.PlayerList)
                {
                    if (row.Name.ToUpper().IndexOf(Filter.ToUpper().Trim('*')) > -1)
                    {
                        ar.Add(row.PlayerID);
                    }
                }
            }
            else if (Filter.EndsWith("*"))
            {
                foreach (dsdPlayerList.PlayerListRow row in _dsPlayerList.PlayerList)
                {
                    if (row.Name.ToUpper().StartsWith(Filter.ToUpper().Trim('*')))
                    {
                        ar.Add(row.PlayerID);
                    }
                }
            }
            else if (Filter.StartsWith("*"))
            {
                foreach (dsdPlayerList.PlayerListRow row in _dsPlayerList.PlayerList)
                {
                    if (row.Name.ToUpper().EndsWith(Filter.ToUpper().Trim('*')))
                    {
                        ar.Add(row.PlayerID);
                    }
                }
            }

            if (ar.Count > 0)
            {
                return (int[])ar.ToArray(typeof(int));
            }
            else
            {
                // Without wildcard hits, a plain prefix must match exactly one name. With "Bob"
                // and "Bobby" online, "bo" is reported as ambiguous.
                foreach (dsdPlayerList.PlayerListRow row in _dsPlayerList.PlayerList)
                {
                    if (row.Name.ToUpper().StartsWith(Filter.ToUpper()))
                    {
                        ar.Add(row.PlayerID);
                    }
                }

                if (ar.Count == 1)
                {
                    return (int[])ar.ToArray(typeof(int));
                }
                else if (ar.Count > 1)
                {
                    RCON.Cmd.Say(string.Format("ERROR: Filter ''{0}'' matches with multiple players.  Use the \"*\" character as a wildcard.", Filter));
                    return null;
                }
                else
                {
                    foreach (dsdPlayerList.PlayerListRow row in _dsPlayerList.PlayerList)
                    {
                        // As a last resort a case-insensitive substring must match exactly one
                        // name; otherwise the no-match help text explains the ".ID" form.
                        if (row.Name.ToUpper().IndexOf(Filter.ToUpper()) > -1)
                        {
                            ar.Add(row.PlayerID);
                        }
                    }
                    if (ar.Count == 1)
                    {
                        return (int[])ar.ToArray(typeof(int));
                    }
                    else if (ar.Count > 1)
                    {
                        RCON.Cmd.Say(string.Format("ERROR: Filter [{0}] matches with multiple players.  Use the \"*\" character as a wildcard.", Filter));
                        return null;
                    }
                    else
                    {
                        RCON.Cmd.Say(string.Format("ERROR: Filter [{0}] does not match any player names or ID's. To specify an ID you must precede the ID with a period. For Example: ''!k .12 Team Killing'' will Kick Player 12.", Filter));
                        return null;
                    }
                }
            }
        }

        private static string GetReason(string Alias, string[] Command)
        {
            // With four or more words, every word from index 2 on is the reason and aliases are
            // not consulted. With three words, the third word is looked up as an alias prefix.
            if (Command.Length > 3)
            {
                string Reason = "";
                for (int i = 2; i <= Command.GetUpperBound(0); i++)
                {
                    Reason = Reason + Command[i] + " ";
                }
                return Reason.Trim();

            }
            else
            {
                string str = Alias;

                foreach (dsdIGA.AliasesRow r in _dsIGA.Aliases)
                {
                    // The first alias in table order whose name starts with the word wins. With
                    // the seeded list "t" picks "tk", and a word matching nothing is used as the
                    // reason itself.
                    if (r.Alias.ToUpper().StartsWith(Alias.ToUpper()))
                    {
                        str = r.Message;
                        break;
                    }
                }
                return str;
            }
        }

        private static string GetSayWords(string Alias, string[] Command)
        {
            bool exists = false;
            string msg = Alias;
            // Same prefix rule as GetReason, but the alias check runs whatever the word count. "!s
            // tk hello" says the tk message and drops "hello".
            foreach (dsdIGA.AliasesRow r in _dsIGA.Aliases)
            {
                if (r.Alias.ToUpper().StartsWith(Alias.ToUpper()))
                {
                    msg = r.Message;
                    exists = true;
                    break;
                }
            }

            if (exists)
            {
                return msg;
            }
            else
            {
                msg = "";
                int UpperBound = Command.GetUpperBound(0);
                // The words are joined from index 1 with single spaces, so empty words from
                // doubled spaces become extra spaces inside the message.
                for (int i = 1; i <= UpperBound; i++)
                {
                    msg = msg + Command[i] + " ";
                }
                return msg.Trim();
            }
        }

        private static string FormatReason(string msg, string playerName, string action)
        {
            string Reason = msg;
            // Known actions become upper-case labels; any other action string is inserted
            // unchanged.
            switch (action)
            {
                case "warn":
                    action = "WARNING!!!";
                    break;

                case "kick":
                    action = "KICKING!!!";
                    break;

                case "ban":
                    action = "BANNING!!!";
                    break;
            }

            // The presence check is case-insensitive, but only the <action>/<Action> and
            // <player>/<Player> spellings are replaced. "tk" for a kick of Bob becomes "KICKING!!!
            // Bob tk".
            if (Reason.ToLower().IndexOf("<action>") == -1)
            {
                Reason = "<action> <player> " + Reason;
            }
            if (Reason.ToLower().IndexOf("<player>") == -1)
            {
                Reason = "<action> <player> " + Reason;
            }
            Reason = Reason.Replace("<action>", action);
            Reason = Reason.Replace("<Action>", action);
            Reason = Reason.Replace("<Player>", playerName);
            Reason = Reason.Replace("<player>", playerName);

            return Reason;
        }

        private static string GetPlayerName(int ID)
        {
            // This reads only the cached roster, so a player who has left since the last refresh
            // gives "".
            DataRow[] drPL = _dsPlayerList.PlayerList.Select(string.Format("PlayerID = '{0}'", ID));
            if (drPL.Length > 0) return drPL[0]["Name"].ToString(); else return "";
        }

        private static bool IsStringNumber(string str)
        {
            // char.IsNumber accepts any Unicode numeric character, and an empty string returns
            // true, so callers check for empty arguments first.
            foreach (char c in str)
            {
                if (!char.IsNumber(c))
                {
                    return false;
                }
            }
            return true;
        }

        private static string GetMapName(string name)
        {
            // Underscores become spaces and each word's first letter is upper-cased, so
            // "my_big_map" becomes "My Big Map".
            name = name.Replace("_", " ");
            string[] parts = name.Split(' ');
            string final = "";

            foreach (string item in parts)
            {
                string first = item.Substring(0, 1);
                first = first.ToUpper();
                final = final + ' ' + first + item.Substring(1, item.Length - 1);
            }

            return final.Trim();
        }

        /// <summary>
        /// Times are strings of seconds, and p_MaxBanTime is taken as minutes; if the user's groups
        /// list it more than once, the last value wins.
        /// </summary>
        private static string GetMaxBanTime(string bantime, string username)
        {
            string MaxBanTime = "";
            DataRow[] groupProperties = Users.GetGroupProperties(username);

            foreach (dsdUsers.GroupPropertiesRow item in groupProperties)
            {
                if (item.PropName == "p_MaxBanTime")
                    MaxBanTime = Convert.ToString(Convert.ToInt32(item.PropValue.Trim()) * 60);
            }

            // With no cap, or a cap of 0, the requested time passes through, including "0".
            if (MaxBanTime == "0" || MaxBanTime == "")
            {
                return bantime;    
            } 

            // With a cap of 1440 minutes (86400 s), WEEK 604800 becomes 86400, DAY 86400 stays
            // 86400 and "0" also becomes 86400.
            if (Convert.ToInt32(bantime) > Convert.ToInt32(MaxBanTime))
            {
                return MaxBanTime;
            }
            else
            {
                if(bantime == "0") return MaxBanTime; else return bantime;
            }
        }
    }
}
