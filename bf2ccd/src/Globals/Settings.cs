/*
 * Keeps the daemon's process-wide configuration in static fields and two typed datasets. One is
 * the daemon row read from and written to config.xml under the root path; the other is a copy of
 * the startup profile's server row, which feeds the RCON address, port and password. LoadSettings
 * has to run first: it reads config.xml or builds it through ConfigServer, then
 * LoadStartupServerInfo fills the startup row, and every accessor that indexes row 0 depends on
 * that order. WriteConFiles turns a profile dataset into the game's modmanager.con, server
 * settings, score and map list files, and ProcessManager calls it before each start and restart.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Threading;
using System.Data;
using System.Timers;
using System.Text.RegularExpressions;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using Path = System.IO.Path;

namespace LorlaLio.BF2.Server.Globals
{
    //=====================
    // Settings class
    //=====================	
    public class Settings
    {
        //Winconfig created object
        private static dsdSettings _dsSettings = new dsdSettings();
        /// <summary>
        /// Stays null unless InitWinCfg manages to construct a WinConfig. While it is null,
        /// LoadSettings prints its prompts to the log and ConfigServer asks on the console with
        /// Unix-style defaults. Once it is set, ConfigServer hands the row to WinConfigAbs and uses
        /// Windows default paths.
        /// </summary>
        private static WinConfig _winCfg = null;

        /// <summary>
        /// Holds one ServerInfo row, copied from the startup profile by LoadStartupServerInfo.
        /// RCONIP, RCONPort and RCONPassword index its row 0, so they throw until that copy has
        /// been made.
        /// </summary>
        private static dsdServerInfo _dsStartupServerInfo = new dsdServerInfo();
        /// <summary>
        /// Filled from config.xml by LoadSettings, and written back whole by WriteSettings. Its row
        /// 0 backs every daemon-level property below, and several setters lock on it.
        /// </summary>
        private static dsdDaemonInfo _dsDaemonInfo = new dsdDaemonInfo();
        private static string _currentServerName = "";
        /// <summary>
        /// DoUnpause compares this field, not RCON.LastGameStatus, with the playing state before
        /// each countdown message.
        /// </summary>
        public static int _LastGameStatus = 0;
        private static bool _rankedServer = false;
        /// <summary>
        /// Set to one hour before the class's static fields are initialised, so the stored time is
        /// already an hour old from the start.
        /// </summary>
        public static DateTime _lastPBScreenshot = DateTime.Now.Subtract(new TimeSpan(1, 0, 0));
        public static bool _debugIGA = false;
        public static string _currentRunningMod = "bf2142";
        public static int _timeoutPBScreenshot = 180;
        private static bool _TitanModeAllowed = true; //Titan Mode Allowed by License

        //Display Specific Variables
        private static dsdServerSnap _lastServerSnap;
        private static dsdPlayerList _lastPlayerSnap;
        private static bool _debugMode = false;
        private static bool _skipOpenPortChecks = false;
        private static string _altServerSettingsFile = "";
        private static string _altMapListFile = "";
        private static string _overlayPath = "";
        private static string _altModPath = "";
        private static string _altPBFolder = "";
        private static bool _punkBusterEnabled = false;

        // Properiities
        public static DateTime LastPBScreenshot
        {
            get { return _lastPBScreenshot; }
            set { _lastPBScreenshot = value; }
        }
        public static bool debugIGA
        {
            get { return _debugIGA; }
            set { _debugIGA = value; }
        }
        public static string CurrentRunningMod
        {
            get { return _currentRunningMod; }
            set { _currentRunningMod = value; }
        }
        public static int TimeoutPBScreenshot
        {
            get { return _timeoutPBScreenshot; }
            set { _timeoutPBScreenshot = value; }
        }

        /// <summary>
        /// With AltPBFolder set, one trailing separator is trimmed and svss is appended between
        /// separators. For example, on Unix "/srv/pb/" becomes "/srv/pb/svss/". With it empty, pb
        /// and svss are appended under BF2ServerFolder.
        /// </summary>
        public static string PBScreenshotFolder
        {
            get { return AltPBFolder != "" ? string.Format("{0}{1}svss{1}", AltPBFolder.TrimEnd(Path.DirectorySeparatorChar), Path.DirectorySeparatorChar) : string.Format("{0}{1}pb{1}svss{1}", BF2ServerFolder, Path.DirectorySeparatorChar); }
        }

        public static dsdServerSnap LastServerSnap
        {
            get { return _lastServerSnap; }
            set { _lastServerSnap = value; }
        }
        public static dsdPlayerList LastPlayerSnap
        {
            get { return _lastPlayerSnap; }
            set { _lastPlayerSnap = value; }
        }
        public static bool TitanModeAllowed
        {
            get { return _TitanModeAllowed; }
            set { _TitanModeAllowed = value; }
        }
        public static bool DebugMode
        {
            get { return _debugMode; }
            set { _debugMode = value; }
        }
        /// <summary>
        /// Does nothing unless DebugMode is true. The monitor loop in RCON calls this every second,
        /// so debug mode adds one log line per second.
        /// </summary>
        public static void WriteDebug(string DebugString)
        {
            if (!_debugMode) return;
            Log.WriteLog("", "DBG: "+DebugString);
        }
        public static bool SkipOpenPortChecks
        {
            get { return _skipOpenPortChecks; }
            set { _skipOpenPortChecks = value; }
        }
        public static string AltServerSettingsFile
        {
            get { return _altServerSettingsFile; }
            set { _altServerSettingsFile = value; }
        }
        public static string AltMapListFile
        {
            get { return _altMapListFile; }
            set { _altMapListFile = value; }
        }
        public static string OverlayPath
        {
            get { return _overlayPath; }
            set { _overlayPath = value; }
        }
        public static string AltModPath
        {
            get { return _altModPath; }
            set { _altModPath = value; }
        }
        public static string AltPBFolder
        {
            get { return _altPBFolder; }
            set { _altPBFolder = value; }
        }
        public static bool PunkBusterEnabled
        {
            get { return _punkBusterEnabled; }
            set { _punkBusterEnabled = value; }
        }

        private static DateTime _daemonStartTime = DateTime.Now;
        public static DateTime DaemonStartTime
        {
            get { return _daemonStartTime; }
        }

        private static bool _noPrompts = false;
        public static bool NoPrompts
        {
            get { return _noPrompts; }
            set { _noPrompts = value; }
        }

        /// <summary>
        /// The setter stores the name in row 0 under the dataset lock and persists config.xml at
        /// once. The getter returns the literal "bf2142", so every mods path that this class builds
        /// from CurrentModName points at that folder.
        /// </summary>
        public static string CurrentModName
        {
            set
            {
                lock (_dsDaemonInfo)
                {
                    _dsDaemonInfo.DaemonInfo[0].ModName = value;
                }
                WriteSettings();
            }
            get
            {
                return "bf2142";
            }
        }
        /// <summary>
        /// Removes "-masterserverpassword" plus one whitespace character and the following word
        /// characters before the value is stored. For example, "-port 4712 -masterserverpassword
        /// abc123 -x" is stored as "-port 4712  -x". Unlike the locked setters, it does not call
        /// WriteSettings, so the value reaches disk only with the next save.
        /// </summary>
        public static string DaemonArgsPassed
        {
            set
            {
                string args = Regex.Replace(value, @"-masterserverpassword\s\w+", "");
                _dsDaemonInfo.DaemonInfo[0].DaemonArgsPassed = args;
            }
            get
            {
                return _dsDaemonInfo.DaemonInfo[0].DaemonArgsPassed;
            }
        }
        /// <summary>
        /// Accepts 2 through 64 inclusive. Values 1 and 65 throw before anything is changed, and a
        /// valid value is saved at once. WriteConFiles lowers sv.maxPlayers to this limit, and it
        /// drops custom sv.maxplayers lines whenever the limit is below 64.
        /// </summary>
        public static int PlayerLimit
        {
            set
            {
                if (value > 64 || value < 2)
                    throw new ApplicationException("Player limit must be a minimum of 2 or a maximum of 64.");
                lock (_dsDaemonInfo)
                {
                    _dsDaemonInfo.DaemonInfo[0].PlayerLimit = value;
                }
                WriteSettings();
            }
            get
            {
                return _dsDaemonInfo.DaemonInfo[0].PlayerLimit;
            }
        }
        /// <summary>
        /// Saved to config.xml at once. While it is true, WriteConFiles drops any custom command
        /// line that contains sv.serverip, sv.internet or sv.serverport.
        /// </summary>
        public static bool NetSettingsLocked
        {
            set
            {
                lock (_dsDaemonInfo)
                {
                    _dsDaemonInfo.DaemonInfo[0].NetSettingsLocked = value;
                }
                WriteSettings();
            }
            get
            {
                return _dsDaemonInfo.DaemonInfo[0].NetSettingsLocked;
            }
        }
        /// <summary>
        /// Saved to config.xml at once. While it is true, WriteConFiles drops any custom command
        /// line that contains sv.autorecord.
        /// </summary>
        public static bool DemoRecordingLocked
        {
            set
            {
                lock (_dsDaemonInfo)
                {
                    _dsDaemonInfo.DaemonInfo[0].DemoRecordingLocked = value;
                }
                WriteSettings();
            }
            get
            {
                return _dsDaemonInfo.DaemonInfo[0].DemoRecordingLocked;
            }
        }
        /// <summary>
        /// Kept in memory only. While it is true, WriteConFiles drops custom sv.coop lines and
        /// throws if the map list holds a gpm_coop map.
        /// </summary>
        private static bool _CoopModeLocked = false;
        public static bool CoopModeLocked
        {
            set { _CoopModeLocked = value; }
            get { return _CoopModeLocked; }
        }
        /// <summary>
        /// The first condition WriteConFiles checks before it writes "sv.ranked 1". When this is
        /// false, the server is logged as non-ranked and no ranked line is written.
        /// </summary>
        public static bool RankedServer
        {
            set { _rankedServer = value; }
            get { return _rankedServer; }
        }
        /// <summary>
        /// All three provider strings must be non-empty for WriteConFiles to write the ranked line.
        /// If any one is empty, it logs the required startup parameters instead.
        /// </summary>
        private static string _ProviderIdentifier="";
        private static string _ProviderRegion="";
        private static string _ProviderSlotType="";
        public static string ProviderIdentifier
        {
            set { _ProviderIdentifier = value; }
            get { return _ProviderIdentifier; }
        }
        public static string ProviderRegion
        {
            set { _ProviderRegion = value; }
            get { return _ProviderRegion; }
        }
        public static string ProviderSlotType
        {
            set { _ProviderSlotType = value; }
            get { return _ProviderSlotType; }
        }
        public static string CurrentServerName
        {
            set
            {
                lock (_currentServerName)
                {
                    _currentServerName = value;
                }
            }
            get
            {
                return _currentServerName;
            }
        }
        public static string CurrentRunningMapName
        {
            set { _CurrentRunningMapName = value; }
            get { return _CurrentRunningMapName; }
        }
        private static string _CurrentRunningMapName;

        private static bool _termDaemon = false;
        public static bool TerminateDaemon
        {
            set { _termDaemon = value; }
            get { return _termDaemon; }
        }

        /// <summary>
        /// A failed construction is swallowed and leaves _winCfg null, which sends configuration
        /// down the console path.
        /// </summary>
        public static void InitWinCfg()
        {
            try
            {
                _winCfg = new WinConfig();
            }
            catch { }
        }

        private static string _masterServer = "";
        public static string MasterServer
        {
            get { return _masterServer; }
            set { _masterServer = value; }
        }

        private static string _masterServerUser = "";
        public static string MasterServerUser
        {
            get { return _masterServerUser; }
            set { _masterServerUser = value; }
        }

        private static string _masterServerPassword = "";
        public static string MasterServerPassword
        {
            get { return _masterServerPassword; }
            set { _masterServerPassword = value; }
        }

        private static string _masterServerToken = "";
        public static string MasterServerToken
        {
            get { return _masterServerToken; }
            set { _masterServerToken = value; }
        }
        private static IUser _masterServerUserObj;
        public static IUser MasterServerUserObj
        {
            get { return _masterServerUserObj; }
            set { _masterServerUserObj = value; }
        }
        private static ISession _masterServerSessionObj;
        public static ISession MasterServerSessionObj
        {
            get { return _masterServerSessionObj; }
            set { _masterServerSessionObj = value; }
        }

        public static WinConfig WinCfg
        {
            get { return _winCfg; }
        }

        /// <summary>
        /// The countdown thread that is running, if any. Because StartUnPauseTimer always stops the
        /// previous one first, at most one countdown runs at a time.
        /// </summary>
        private static Thread _unpauseTimer = null;
        /// <summary>
        /// Calling this again during a countdown aborts the old thread and restarts the full
        /// countdown from the beginning. The background flag keeps the thread from holding the
        /// process open, and any failure to start is swallowed.
        /// </summary>
        public static void StartUnPauseTimer()
        {
            StopUnPauseTimer();
            try
            {
                _unpauseTimer = new Thread(new ThreadStart(Settings.DoUnpause));
                _unpauseTimer.IsBackground = true;
                _unpauseTimer.Start();
            }
            catch { }
        }
        /// <summary>
        /// Aborts the countdown thread and clears the reference, so DoUnpause stops wherever it is
        /// sleeping and never sends Unpause. Errors from the abort are swallowed.
        /// </summary>
        public static void StopUnPauseTimer()
        {
            try
            {
                if (_unpauseTimer != null)
                {
                    _unpauseTimer.Abort();
                    _unpauseTimer = null;
                }
            }
            catch { }
        }
        /// <summary>
        /// Timed chat countdown. There are four 30-second waits (messages at 30, 60, 90 and 120
        /// seconds), five 10-second waits (through 170 seconds), one 5-second wait (175) and four
        /// 1-second waits (176 to 179 seconds). Unpause follows right after the last message, about
        /// 179 seconds in. Any exception, including the one Thread.Abort raises, lands in the empty
        /// catch.
        /// </summary>
        public static void DoUnpause()
        {
            try
            {
                string unpText = "*** SERVER PAUSED *** The Server will UNPAUSE in: ";
                Thread.Sleep(30000);
                // Every step checks the status before it speaks. As soon as _LastGameStatus is
                // anything other than playing, the method returns without unpausing, so a status
                // change cancels the countdown silently.
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "2 minutes and 30 seconds"); } else return;
                Thread.Sleep(30000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "2 minutes"); } else return;
                Thread.Sleep(30000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "1 minutes and 30 seconds"); } else return;
                Thread.Sleep(30000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "1 minute"); } else return;
                Thread.Sleep(10000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "50 seconds"); } else return;
                Thread.Sleep(10000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "40 seconds"); } else return;
                Thread.Sleep(10000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "30 seconds"); } else return;
                Thread.Sleep(10000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "20 seconds"); } else return;
                Thread.Sleep(10000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "10 seconds"); } else return;
                Thread.Sleep(5000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "5 seconds"); } else return;
                Thread.Sleep(1000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "4 seconds"); } else return;
                Thread.Sleep(1000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "3 seconds"); } else return;
                Thread.Sleep(1000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "2 seconds"); } else return;
                Thread.Sleep(1000);
                if (_LastGameStatus == (int)LorlaLio.BF2.Server.Query.Query.gamestates.GAMESTATUS_PLAYING) { RCON.Cmd.Say(unpText + "1 second"); } else return;
                // Reached only if all fourteen status checks found the game playing.
                RCON.Cmd.Unpause();
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Reads config.xml, or on any read failure collects a fresh configuration and saves it.
        /// When Reconfig is true, it then edits the loaded row. It finally loads the startup
        /// profile's server row. It returns false only when first-time configuration is cancelled,
        /// and in that case nothing is saved and the startup row stays empty.
        /// </summary>
        public static bool LoadSettings(bool Reconfig)
        {
            //Load Default Config
            dsdDaemonInfo.DaemonInfoRow drSettings = null;
            try
            {
                // ReadXml throws on a missing or malformed file, and indexing row 0 throws when
                // the file has no DaemonInfo row; both go to the catch. The three DBNull checks
                // fill columns that can be absent from the file, because the typed getters throw
                // on DBNull.
                _dsDaemonInfo.ReadXml(LorlaLio.BF2.Server.Util.Path.RootPath + @"config.xml");
                if (_dsDaemonInfo.DaemonInfo[0]["ModName"] == DBNull.Value) _dsDaemonInfo.DaemonInfo[0].ModName = "bf2142";
                if (_dsDaemonInfo.DaemonInfo[0]["NetSettingsLocked"] == DBNull.Value) _dsDaemonInfo.DaemonInfo[0].NetSettingsLocked = false;
                if (_dsDaemonInfo.DaemonInfo[0]["DemoRecordingLocked"] == DBNull.Value) _dsDaemonInfo.DaemonInfo[0].DemoRecordingLocked = false;
            }
            catch
            {
                // Only console mode prints these lines. With a WinConfig present, ConfigServer
                // shows its own form instead.
                if (_winCfg == null)
                {
                    Log.WriteLog("", "BF2CCD configuration file not found or is corrupted.");
                    Log.WriteLog("", "Please enter some key information.");
                    Log.WriteLog("", "");
                }
                // Cleared so that a configuration just typed in is not asked for a second time by
                // the Reconfig block below.
                Reconfig = false;
                drSettings = ConfigServer(null);
                lock (_dsDaemonInfo)
                {
                    // A null row means the Windows configuration form reported failure. Returning
                    // here skips WriteSettings and LoadStartupServerInfo.
                    if (drSettings == null) return false;
                    // Clear any existing settings
                    if (_dsDaemonInfo.DaemonInfo.Rows.Count > 0)
                    {
                        // A failed read can leave partial rows behind. Clearing them makes the new
                        // row row 0, which every accessor reads.
                        _dsDaemonInfo.DaemonInfo.Rows.Clear();
                        _dsDaemonInfo.AcceptChanges();
                    }
                    _dsDaemonInfo.DaemonInfo.AddDaemonInfoRow(drSettings);
                    _dsDaemonInfo.AcceptChanges();
                }
                WriteSettings();
            }
            // Edits the existing row 0 in place, because ConfigServer receives that row itself.
            // The changes are accepted and config.xml is rewritten.
            if (Reconfig)
            {
                if (_winCfg == null)
                {
                    Log.WriteLog("", "BF2CCD configuration.");
                    Log.WriteLog("", "Please enter some key information.");
                    Log.WriteLog("", "");
                }
                drSettings = ConfigServer(_dsDaemonInfo.DaemonInfo[0]);
                _dsDaemonInfo.AcceptChanges();
                WriteSettings();
            }
            // Load initial startup server settings
            LoadStartupServerInfo();
            // Also reached after a successful read with Reconfig false, in which case the only
            // work is loading the startup profile.
            return true;
        }
        /// <summary>
        /// A null argument builds a new, detached defaults row for the caller to add; otherwise the
        /// given row is edited in place. In console mode, each prompt accepts Enter for the
        /// bracketed default. When the input stream ends, it returns the row at once with the
        /// remaining fields unchanged.
        /// </summary>
        public static dsdDaemonInfo.DaemonInfoRow ConfigServer(dsdDaemonInfo.DaemonInfoRow drDaemonInfo)
        {
            dsdDaemonInfo.DaemonInfoRow drSettings;
            if (drDaemonInfo == null)
            {
                // Prepare some defaults
                drSettings = _dsDaemonInfo.DaemonInfo.NewDaemonInfoRow();
                // Defaults used only for a new row: ID 1, profile "default", auto restart on,
                // listen on all addresses at port 4712. Console mode proposes the current
                // directory and start.sh; Windows mode proposes a fixed install path and the
                // server executable.
                drSettings.DaemonInfoID = 1;
                drSettings.StartupProfile = "default";
                drSettings.AutoRestart = true;
                drSettings.DaemonIP = "0.0.0.0";
                drSettings.DaemonPort = "4712";
                if (_winCfg == null)
                {
                    drSettings.GameFolder = Environment.CurrentDirectory;
                    drSettings.GameExecArgs = "";
                    drSettings.GameExec = "start.sh";
                }
                else
                {
                    drSettings.GameFolder = @"C:\Program Files\Electronic Arts\Battlefield 2142 Server\";
                    drSettings.GameExecArgs = "";
                    drSettings.GameExec = "Bf2142_w32ded.exe";
                }
            }
            else
                drSettings = drDaemonInfo;

            // Operating System speicifc section
            if (_winCfg != null)
            {
                // Windows mode delegates all editing to WinConfigAbs, and a false result turns
                // into a null return, which LoadSettings treats as a cancel.
                WinConfigAbs cfg = new WinConfigAbs();
                if (!cfg.ConfigServer(drSettings))
                    return null;
            }
            else
            {
                // Game Folder
                string inputStr;
                // Loops until the folder exists. A separator is appended first, so typing
                // "/opt/game" is checked and stored as "/opt/game/". That trailing separator lets
                // the executable check below join the two strings directly.
                while (true)
                {
                    Log.WriteLog("", "");
                    Console.Write("Root Game Folder [" + drSettings.GameFolder + "]: ");
                    inputStr = Console.ReadLine();
                    // ReadLine returns null when console input is closed. The row is returned with
                    // whatever has been entered so far.
                    if (inputStr == null)
                        // Invalid responses pass entire thing
                        return drSettings;
                    if (inputStr == "") inputStr = drSettings.GameFolder;
                    if (!inputStr.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
                        inputStr = inputStr + Path.DirectorySeparatorChar;
                    if (!Directory.Exists(inputStr))
                        Log.WriteLog("", " * ERROR * Path " + inputStr + " does not exist.");
                    else
                        break;
                }
                drSettings.GameFolder = inputStr;

                // Game executable
                while (true)
                {
                    Log.WriteLog("", "");
                    Console.Write("Game executable [" + drSettings.GameExec + "]: ");
                    inputStr = Console.ReadLine();
                    if (inputStr == null)
                        // Invalid responses pass entire thing
                        return drSettings;
                    if (inputStr == "") inputStr = drSettings.GameExec;
                    // Checked as GameFolder plus the typed name. For example, "/opt/game/" plus
                    // "start.sh" must name an existing file, so a path relative to the folder is
                    // expected.
                    if (!File.Exists(drSettings.GameFolder + inputStr))
                        Log.WriteLog("", " * ERROR * file " + drSettings.GameFolder + inputStr + " does not exist.");
                    else
                        break;
                }
                drSettings.GameExec = inputStr;

                // Game executable argumetns
                drSettings.GameExecArgs = "";
                Log.WriteLog("", "");
                Console.Write("Game executable arguments: ");
                // Arguments are not validated. An empty line clears them, because there is no
                // bracketed default for this prompt.
                inputStr = Console.ReadLine();
                if (inputStr == null)
                    // Invalid responses pass entire thing
                    return drSettings;
                drSettings.GameExecArgs = inputStr;

                // Daemon listen ip
                while (true)
                {
                    Log.WriteLog("", "");
                    Console.Write("Daemon listen IP [" + drSettings.DaemonIP + "]: ");
                    inputStr = Console.ReadLine();
                    if (inputStr == null)
                        // Invalid responses pass entire thing
                        return drSettings;
                    if (inputStr == "") inputStr = drSettings.DaemonIP;
                    try
                    {
                        IPAddress.Parse(inputStr);
                    }
                    catch
                    {
                        Log.WriteLog("", " * ERROR * IP address " + inputStr + " is invalid.");
                        continue;
                    }
                    break;
                }
                drSettings.DaemonIP = inputStr;

                // Daemon listen port
                while (true)
                {
                    Log.WriteLog("", "");
                    Console.Write("Daemon listen port [" + Convert.ToString(drSettings.DaemonPort) + "]: ");
                    inputStr = Console.ReadLine();
                    if (inputStr == null)
                        // Invalid responses pass entire thing
                        return drSettings;
                    if (inputStr == "")
                        inputStr = drSettings.DaemonPort;
                    try
                    {
                        // Accepts 0 to 65535. "70000" overflows and "abc" fails to parse, and both
                        // re-prompt. The port is kept as a string in the row.
                        Convert.ToUInt16(inputStr);
                    }
                    catch
                    {
                        Log.WriteLog("", " * ERROR * Port " + inputStr + " is invalid.");
                        continue;
                    }
                    break;
                }
                drSettings.DaemonPort = inputStr;

                // Admin password
                while (true)
                {
                    Log.WriteLog("", "");
                    Console.Write("Admin Password [Blank to skip]: ");
                    // A blank line keeps the existing admin password. A mismatched confirmation
                    // re-prompts. On a match, the MD5 hash from GenerateMD5Hash replaces the
                    // password of the Users row named admin, and the change is accepted and merged
                    // back through Users.Merge.
                    string password = Console.ReadLine();

                    if (password == "")
                    {
                        break;
                    }
                    else
                    {
                        Console.Write("Confirm Password: ");
                        if (Console.ReadLine() != password)
                        {
                            Log.WriteLog("", "Passwords do not match");
                            continue;
                        }
                        else
                        {
                            string passwordHash = LorlaLio.BF2.Server.Util.Password.GenerateMD5Hash(password);
                            dsdUsers dsUsers = Users.GetUsers();
                            dsUsers.Tables["Users"].Select("Username='admin'")[0]["Password"] = passwordHash;
                            dsUsers.AcceptChanges();
                            Users.Merge(dsUsers);
                        }
                        break;
                    }
                }
            }

            return drSettings;
        }
        /// <summary>
        /// Decides only from the path separator: '/' means not Windows, and any other separator
        /// counts as Windows.
        /// </summary>
        public static bool IsWindows()
        {
            if (Path.DirectorySeparatorChar == '/')
                return false;
            else
                return true;
        }
        /// <summary>
        /// Overwrites config.xml with the whole daemon dataset. The setters that persist call this
        /// after each change, so every such set costs one file write.
        /// </summary>
        public static void WriteSettings()
        {
            _dsDaemonInfo.WriteXml(LorlaLio.BF2.Server.Util.Path.RootPath + @"config.xml");
        }
        /// <summary>
        /// Tries the configured startup profile, then the profile named default, and then
        /// regenerates default from the mod's settings folder. Whichever loads, its ServerInfo row
        /// 0 is copied into the startup dataset that the RCON accessors read.
        /// </summary>
        public static void LoadStartupServerInfo()
        {
            // Startup Server Info
            DataSet tmpDs = new DataSet();
            try
            {
                tmpDs = Util.Profile.GetProfile(Settings.StartupProfileName);
            }
            catch
            {
                try
                {
                    try
                    {
                        Log.WriteLog("", "Error loading the startup profile, attempting open of the default profile...");
                        tmpDs = Util.Profile.GetProfile("default");
                        Log.WriteLog("", "Default profile loaded!");
                    }
                    catch
                    {
                        Log.WriteLog("", "Error loading the default profile, re-generating...");
                        // The old default profile file is deleted so SaveProfile below writes the
                        // regenerated profile fresh. The RCON port and password are then taken
                        // from modmanager.con, if that file exists.
                        tmpDs = Util.Profile.GenerateDefaultProfile(string.Format("{0}mods{1}{2}{1}settings{1}", BF2ServerFolder, Path.DirectorySeparatorChar,CurrentModName));
                        if (File.Exists(Util.Profile.GetProfileFilename("default")))
                            File.Delete(Util.Profile.GetProfileFilename("default"));
                        string sBase = string.Format("{0}mods{1}{2}{1}settings{1}", Settings.BF2ServerFolder, Path.DirectorySeparatorChar,CurrentModName);
                        if (File.Exists(sBase + "modmanager.con"))
                        {
                            StreamReader sr = new StreamReader(sBase + "modmanager.con");
                            while (true)
                            {
                                string buffer = sr.ReadLine();
                                if (buffer == null)
                                    break;
                                string[] s = null;
                                string pwd;
                                // Splits on single spaces. For example, "mm_rcon.rconPort 4711"
                                // sets RCONPort to 4711, and a value that is not numeric throws
                                // out of this fallback.
                                if (buffer.ToLower().StartsWith("mm_rcon.rconport"))
                                {
                                    s = buffer.Split(' ');
                                    tmpDs.Tables["ServerInfo"].Rows[0]["RCONPort"] = Convert.ToUInt16(s[1]);
                                    Log.WriteLog("", "Successfully Imported R-Con Port from ModManager.con file to the default profile.");
                                }
                                else if (buffer.ToLower().StartsWith("mm_rcon.rconpassword"))
                                {
                                    // The surrounding quotes are removed, so "mm_rcon.rconPassword
                                    // \"abc\"" imports abc. A value equal to super123, ignoring
                                    // case, is replaced by a random password.
                                    s = buffer.Split(' ');
                                    pwd = s[1].Replace("\"", "");
                                    if (pwd.ToLower() == "super123")
                                    {
                                        Log.WriteLog("", "Generating Random R-Con Password.");
                                        pwd = Password.GenerateRandomPassword();
                                    }
                                    tmpDs.Tables["ServerInfo"].Rows[0]["RCONPassword"] = pwd;
                                    Log.WriteLog("", "Successfully Imported R-Con Password from ModManager.con file to the default profile.");
                                }
                            }
                            sr.Close();
                        }
                        // Only the regenerated profile is saved here. A default profile that
                        // loaded successfully is left untouched.
                        Util.Profile.SaveProfile("default", tmpDs);
                    }
                }
                finally
                {
                    // Runs whenever the startup profile failed to load, even if the fallback
                    // itself then throws. The setter saves config.xml, so later starts open
                    // default directly.
                    Settings.StartupProfileName = "default";
                }
            }
            // Replaces the single row with a copy built from the profile row's ItemArray. The
            // profile's ServerInfo columns must therefore line up with dsdServerInfo's column
            // order.
            _dsStartupServerInfo.ServerInfo.Clear();
            _dsStartupServerInfo.AcceptChanges();
            _dsStartupServerInfo.ServerInfo.Rows.Add(tmpDs.Tables["ServerInfo"].Rows[0].ItemArray);
            _dsStartupServerInfo.AcceptChanges();
        }

        /// <summary>
        /// The setters change only the in-memory startup row. The profile file and config.xml are
        /// not rewritten here.
        /// </summary>
        public static string RCONIP
        {
            get { return _dsStartupServerInfo.ServerInfo[0].RCONIP; }
            set 
            { 
                _dsStartupServerInfo.ServerInfo[0].RCONIP = value;
            }
        }
        public static int RCONPort
        {
            get { return _dsStartupServerInfo.ServerInfo[0].RCONPort; }
            set { _dsStartupServerInfo.ServerInfo[0].RCONPort = value; }
        }
        public static string RCONPassword
        {
            get { return _dsStartupServerInfo.ServerInfo[0].RCONPassword; }
        }
        public static string DaemonPort
        {
            get { return _dsDaemonInfo.DaemonInfo[0].DaemonPort; }
        }
        public static string DaemonIP
        {
            get { return _dsDaemonInfo.DaemonInfo[0].DaemonIP; }
        }
        public static string BF2ServerExec
        {
            get { return _dsDaemonInfo.DaemonInfo[0].GameExec; }
        }
        /// <summary>
        /// Each option that is set adds a flag with a quoted path, and the configured game
        /// arguments follow after one space. For example, with only AltMapListFile "/x/ml.con" and
        /// arguments "+dedicated 1", the result is +mapList "/x/ml.con" +dedicated 1. With no
        /// options set, the result starts with a space.
        /// </summary>
        public static string BF2ServerExecArgs
        {
            get
            {
                string ExecArgs = "";
                if (AltMapListFile != "")
                {
                    ExecArgs += string.Format("+mapList \"{0}\" ", AltMapListFile);
                }
                if (AltServerSettingsFile != "")
                {
                    ExecArgs += string.Format("+config \"{0}\" ", AltServerSettingsFile);
                }
                if (AltPBFolder != "")
                {
                    ExecArgs += string.Format("+pbpath \"{0}\" ", AltPBFolder);
                }

                return ExecArgs.TrimEnd() + " " + _dsDaemonInfo.DaemonInfo[0].GameExecArgs;
            }
        }
        /// <summary>
        /// Always ends in the platform separator. For example, "C:\Game" returns "C:\Game\", while
        /// a value that already ends in one is returned as stored.
        /// </summary>
        public static string BF2ServerFolder
        {
            get {
                string r = _dsDaemonInfo.DaemonInfo[0].GameFolder;
                if (!r.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
                    return r + Convert.ToString(Path.DirectorySeparatorChar);
                else
                    return r;
            }
        }
        /// <summary>
        /// Read from config.xml. There is no setter, so it changes only through ConfigServer.
        /// </summary>
        public static bool AutoRestart
        {
            get { return _dsDaemonInfo.DaemonInfo[0].AutoRestart; }
        }
        /// <summary>
        /// The setter saves config.xml at once. LoadStartupServerInfo relies on this to remember
        /// the fallback to default.
        /// </summary>
        public static string StartupProfileName
        {
            get
            {
                return _dsDaemonInfo.DaemonInfo[0].StartupProfile;
            }
            set
            {
                _dsDaemonInfo.DaemonInfo[0].StartupProfile = value;
                WriteSettings();
            }
        }

        /// <summary>
        /// Builds a new table on every call. Each r_ right is added with true, and p_MaxBanTime is
        /// added with false.
        /// </summary>
        public static dsdProperties GetAvailProperties()
        {
            dsdProperties p = new dsdProperties();
            p.Properties.AddPropertiesRow("r_Administrator", true, "Administrator", "Allows all actions");
            p.Properties.AddPropertiesRow("r_CreateProfiles", true, "Create profiles", "Allows the user to create profiles (all settings allowed).");
            p.Properties.AddPropertiesRow("r_EditProfiles", true, "Edit profiles", "Allows editing and saving of profiles.");
            p.Properties.AddPropertiesRow("r_EditBF2Settings", true, "Edit game settings.", "Allows changing specific server settings.");
            p.Properties.AddPropertiesRow("r_EditMapList", true, "Edit Map List", "Allows editing of the running map list.");
            p.Properties.AddPropertiesRow("r_EditVOIPSettings", true, "Edit VOIP", "Allows editing of VOIP settings.");
            p.Properties.AddPropertiesRow("r_EditScoreSettings", true, "Edit Score Settings", "Allows editing of score settings.");
            p.Properties.AddPropertiesRow("r_EditAutoAdminSettings", true, "Edit Auto Admin Settings", "Allows editing of all auto admin settings.");
            p.Properties.AddPropertiesRow("r_EditAutoMessages", true, "Edit Auto Message", "Allows editing of the automatic message text and rate.");
            p.Properties.AddPropertiesRow("r_LoadProfiles", true, "Load profiles.", "Allows loading of profiles.");
            p.Properties.AddPropertiesRow("r_ShutdownServer", true, "Shutdown Server", "Allows shutting down of the server.");
            p.Properties.AddPropertiesRow("r_RestartServer", true, "Restart Server", "Allows restarting of the server only.");
            p.Properties.AddPropertiesRow("r_Ban", true, "Ban", "Allows banning of online players.");
            p.Properties.AddPropertiesRow("p_MaxBanTime", false, "Maximum Ban Time", "Maximum ban time the admin can ban any player.");
            p.Properties.AddPropertiesRow("r_ManageBanList", true, "Manage Ban List", "Allows removing of bans.");
            p.Properties.AddPropertiesRow("r_Kick", true, "Kick", "Allows kicking of online players.");
            p.Properties.AddPropertiesRow("r_ChangeMap", true, "Change, restart or set next map.", "Allows changing, restarting or setting next map.");
            p.Properties.AddPropertiesRow("r_CustomCommands", true, "Run custom RCON commands.", "Allows running of custom RCON commands.");
            p.Properties.AddPropertiesRow("r_DaemonOptions", true, "Daemon Configuration", "Allows configuration of the core daemon options.");

            return p;
        }
        /// <summary>
        /// Needs row 0 of GameInfo, ServerInfo, ScoreInfo and VOIPInfo, plus the RunningMaps table,
        /// in the profile. It rewrites modmanager.con, then writes the server settings, score
        /// manager and map list files. It throws when modmanager.con cannot be found or copied,
        /// when a map's mode is not permitted, or when no map exists at all.
        /// </summary>
        public static void WriteConFiles(DataSet dsProfile)
        {
            string sourcebase = string.Format("{0}mods{1}{2}{1}settings{1}", BF2ServerFolder, Path.DirectorySeparatorChar,CurrentModName);
            string sBase = sourcebase;
            dsdGameInfo dsGameInfo = new dsdGameInfo();
            // The GameInfo row is copied into a local typed table, so changes such as the Titan
            // player cap stay out of the caller's profile.
            dsGameInfo.GameInfo.Rows.Add(dsProfile.Tables["GameInfo"].Rows[0].ItemArray);
            dsdGameInfo.GameInfoRow drGameInfo = dsGameInfo.GameInfo[0];

            // With an alternate settings file, modmanager.con is looked for in that file's
            // directory, with a separator added. For example, "/cfg/ss.con" gives "/cfg/".
            if (AltServerSettingsFile != "")
            {
                sBase = Path.GetDirectoryName(AltServerSettingsFile);
                if (!sBase.EndsWith(Convert.ToString(Path.DirectorySeparatorChar)))
                {
                    sBase += Convert.ToString(Path.DirectorySeparatorChar);
                }
            }

            // A modmanager.con missing from the target directory is copied from the mod's settings
            // folder. If it is missing there as well, the method logs and throws before anything
            // else is written.
            if (!File.Exists(sBase + "modmanager.con"))
            {
                // Only MM1
                if (File.Exists(sourcebase + "modmanager.con"))
                {
                    File.Copy(sourcebase + "modmanager.con",sBase + "modmanager.con", true);
                }
                else
                {
                    Log.WriteLog("", "modmanager.con file not found, please check your python script installation.", 102);
                    throw new ApplicationException(sBase + "modmanager.con file not found.  Be sure the ModManager scripts are installed correctly.");
                }
            }

            StreamReader sr = new StreamReader(sBase + "modmanager.con");
            StringBuilder MMConData = new StringBuilder();
            // Written as 2 when the profile leaves ShowTKPunishAnnouncements null.
            string ShowTKPunishAnnouncements = "2";
            if (!drGameInfo.IsShowTKPunishAnnouncementsNull()) { ShowTKPunishAnnouncements = drGameInfo.ShowTKPunishAnnouncements.ToString(); }
            while (true)
            {
                string s = sr.ReadLine();
                if (s == null)
                    break;
                // Each line is matched by a lower-cased prefix and replaced with a fixed setting
                // or the current RCON value; unmatched lines are copied unchanged. For example,
                // "mm_rcon.rconPort 4711" becomes "mm_rcon.rconPort" followed by RCONPort. The
                // RCON values come from the startup row, not from dsProfile.
                if (s.ToLower().StartsWith("mm_rcon.allowbatching"))
                    MMConData.Append("mm_rcon.allowBatching 1");
                else if (s.ToLower().StartsWith("mm_rcon.rconip"))
                    MMConData.Append(string.Format("mm_rcon.rconIp \"{0}\"", RCONIP));
                else if (s.ToLower().StartsWith("mm_rcon.rconpassword"))
                    MMConData.Append(string.Format("mm_rcon.rconPassword \"{0}\"", RCONPassword));
                else if (s.ToLower().StartsWith("mm_rcon.rconport"))
                    MMConData.Append(string.Format("mm_rcon.rconPort {0}", RCONPort));
                else if (s.ToLower().StartsWith("mm_kicker.idlelimit"))
                    MMConData.Append("mm_kicker.idleLimit 0");
                else if (s.ToLower().StartsWith("mm_kicker.maxping"))
                    MMConData.Append("mm_kicker.maxPing 0");
                else if (s.ToLower().StartsWith("mm_kicker.negscorekick"))
                    MMConData.Append("mm_kicker.negScoreKick 0");
                else if (s.ToLower().StartsWith("mm_kicker.enablechatchecks"))
                    MMConData.Append("mm_kicker.enableChatChecks 0");
                else if (s.ToLower().StartsWith("mm_clanmatch.roundswitch"))
                    MMConData.Append("mm_clanmatch.roundSwitch 0");
                else if (s.ToLower().StartsWith("mm_announcer.addtimedmessage \"30:300:server rules:"))
                    MMConData.Append("#" + s);
                else if (s.ToLower().StartsWith("mm_banmanager.defaultbandelay"))
                    MMConData.Append("mm_banmanager.defaultBanDelay 0");
                else if (s.ToLower().StartsWith("mm_banmanager.datetimeformat"))
                    MMConData.Append("mm_banmanager.dateTimeFormat \"%a %b %d %H:%M:%S %Y\"");
                else if (s.ToLower().StartsWith("mm_rcon.rconbasicpassword"))
                    MMConData.Append("mm_rcon.rconBasicPassword");
                else if (s.ToLower().StartsWith("mm_tk_punish.announcepunishments"))
                    MMConData.Append("mm_tk_punish.announcePunishments " + ShowTKPunishAnnouncements);
                else if (s.ToLower().StartsWith("mm_announcer.addjoinmessage \"welcome to a modmanager enabled server!\""))
                    MMConData.Append("#mm_announcer.addJoinMessage \"Welcome to a ModManager enabled server!\"");
                else
                    MMConData.Append(s);
                // Every rewritten line ends in CR LF, whatever the platform.
                MMConData.Append("\r\n");
            }

            sr.Close();
            // The reader is closed before the delete, and the file is written again in full from
            // the buffer.
            File.Delete(sBase + "modmanager.con");
            StreamWriter sw = new StreamWriter(sBase + "modmanager.con", false);
            sw.Write(MMConData.ToString());
            sw.Close();

            // The sv.* address, port and related settings come from the passed profile's
            // ServerInfo row, while the RCON lines above came from the startup row.
            dsdServerInfo dsServerInfo = new dsdServerInfo();
            dsServerInfo.ServerInfo.Rows.Add(dsProfile.Tables["ServerInfo"].Rows[0].ItemArray);
            dsdServerInfo.ServerInfoRow drServerInfo = dsServerInfo.ServerInfo[0];

            dsdScoreInfo dsScoreInfo = new dsdScoreInfo();
            dsScoreInfo.ScoreInfo.Rows.Add(dsProfile.Tables["ScoreInfo"].Rows[0].ItemArray);
            dsdScoreInfo.ScoreInfoRow drScoreInfo = dsScoreInfo.ScoreInfo[0];

            dsdVOIP dsVOIP = new dsdVOIP();
            dsVOIP.VOIPInfo.Rows.Add(dsProfile.Tables["VOIPInfo"].Rows[0].ItemArray);
            dsdVOIP.VOIPInfoRow drVOIP = dsVOIP.VOIPInfo[0];

            // Only its TKPunishEnabled value is used, to override the profile's team-kill
            // settings.
            dsdAA.AutoAdminRow drAA = AutoAdmin.AutoAdminSettings;

            // Settings

            FileStream fs;

            // FileMode.Create truncates any existing file, and FileShare.None makes the open fail
            // if another handle holds the file.
            if (AltServerSettingsFile == "")
                fs = File.Open(sourcebase + "serversettings.con", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            else
                fs = File.Open(AltServerSettingsFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            sw = new StreamWriter(fs);

            sw.WriteLine("sv.serverName \"{0}\"", drGameInfo.ServerName);
            // Records the name just written in a static on RCON.Command.
            LorlaLio.BF2.Server.RCON.Command.LastLoadedServerName = drGameInfo.ServerName;
            sw.WriteLine("sv.password \"{0}\"", drGameInfo.ServerPassword);
            sw.WriteLine("sv.internet {0}", Convert.ToInt32(drServerInfo.IsInternet));
            sw.WriteLine("sv.serverIP \"{0}\"", drServerInfo.GameIP);
            sw.WriteLine("sv.serverPort {0}", drServerInfo.GamePort);
            // Carriage returns become '|' and line feeds are dropped. For example, "Hi\r\nAll" is
            // written as "Hi|All".
            sw.WriteLine("sv.welcomeMessage \"{0}\"", drGameInfo.WelcomeMessage.Replace("\r", "|").Replace("\n", ""));
            sw.WriteLine("sv.punkBuster {0}", Convert.ToInt32(drServerInfo.PunkbusterEnabled));
            // Updates the static PunkBusterEnabled flag as a side effect of writing the file.
            PunkBusterEnabled = drServerInfo.PunkbusterEnabled;
            sw.WriteLine("sv.allowFreeCam {0}", Convert.ToInt32(drGameInfo.AllowFreeCam));
            sw.WriteLine("sv.allowExternalViews {0}", Convert.ToInt32(drGameInfo.AllowExternalViews));
            sw.WriteLine("sv.allowNoseCam {0}", Convert.ToInt32(drGameInfo.AllowNoseCam));
            sw.WriteLine("sv.hitIndicator {0}", Convert.ToInt32(drGameInfo.ShowHitIndicator));

            // A single gpm_ti map anywhere in the running list is enough to apply the 48-player
            // cap to the whole server.
            bool CheckForTitan = false;
            foreach (DataRow dr in dsProfile.Tables["RunningMaps"].Rows)
            {
                dsdMapInfo.RunningMapsRow drMap = (dsdMapInfo.RunningMapsRow)dr;
                if (drMap.GameMode.ToLower() == "gpm_ti")
                {
                    CheckForTitan = true;
                    break;
                }
            }
            if (CheckForTitan)
            {
                if (drGameInfo.MaxPlayers > 48)
                {
                    Log.WriteLog("", "MaxPlayers has been changed to 48! Titan Mode has a Max Player limit of 48");
                    drGameInfo.MaxPlayers = 48;
                }
            }
            // Applied after the Titan cap. For example, MaxPlayers 64 with a gpm_ti map drops to
            // 48, and with PlayerLimit 32 the line written is "sv.maxPlayers 32". The profile
            // value is not changed by the PlayerLimit cap.
            if (drGameInfo.MaxPlayers > PlayerLimit)
            {
                Log.WriteLog("", "Maximum players specified is greater than the allowed maximum players.  Setting to maximum allowed.");
                sw.WriteLine("sv.maxPlayers {0}", PlayerLimit);
            }
            else
                sw.WriteLine("sv.maxPlayers {0}", drGameInfo.MaxPlayers);
            sw.WriteLine("sv.numPlayersNeededToStart {0}", drGameInfo.PlayersToStart);
            sw.WriteLine("sv.notEnoughPlayersRestartDelay {0}", drGameInfo.NotEnoughPlayersRestartDelay);
            sw.WriteLine("sv.startDelay {0}", drGameInfo.StartDelay);
            sw.WriteLine("sv.endDelay {0}", drGameInfo.EndDelay);
            sw.WriteLine("sv.spawnTime {0}", drGameInfo.SpawnTime);
            sw.WriteLine("sv.manDownTime {0}", drGameInfo.ManDownTime);
            sw.WriteLine("sv.endOfRoundDelay {0}", drGameInfo.EndOfRoundDelay);
            sw.WriteLine("sv.ticketRatio {0}", drGameInfo.TicketRatio);
            sw.WriteLine("sv.roundsPerMap {0}", drGameInfo.RoundsPerMap);
            // The profile stores minutes and the file takes seconds. For example, 30 is written as
            // 1800.
            sw.WriteLine("sv.timeLimit {0}", drGameInfo.TimeLimit * 60);
            sw.WriteLine("sv.scoreLimit {0}", drGameInfo.ScoreLimit);
            sw.WriteLine("sv.soldierFriendlyFire {0}", drGameInfo.SoldierFF);
            sw.WriteLine("sv.vehicleFriendlyFire {0}", drGameInfo.VehicleFF);
            sw.WriteLine("sv.soldierSplashFriendlyFire {0}", drGameInfo.SoldierFFSplash);
            sw.WriteLine("sv.vehicleSplashFriendlyFire {0}", drGameInfo.VehicleFFSplash);
            // When the auto-admin row has TK punishment on, the punishment flag is forced to 1 and
            // the kick count to 50. When it is off or null, the profile's own values are written.
            if (!drAA.IsTKPunishEnabledNull())
            {
                if (drAA.TKPunishEnabled)
                {
                    sw.WriteLine("sv.tkPunishEnabled 1");
                    sw.WriteLine("sv.tkNumPunishToKick 50");
                }
                else
                {
                    sw.WriteLine("sv.tkPunishEnabled {0}", Convert.ToInt32(drGameInfo.TKPunishEnabled));
                    sw.WriteLine("sv.tkNumPunishToKick {0}", drGameInfo.TKsToKick);
                }
            }
            else
            {
                sw.WriteLine("sv.tkPunishEnabled {0}", Convert.ToInt32(drGameInfo.TKPunishEnabled));
                sw.WriteLine("sv.tkNumPunishToKick {0}", drGameInfo.TKsToKick);
            }
            sw.WriteLine("sv.tkPunishByDefault {0}", Convert.ToInt32(drGameInfo.TKPunishByDefault));
            sw.WriteLine("sv.votingEnabled {0}", Convert.ToInt32(drGameInfo.VotingEnabled));
            sw.WriteLine("sv.voteTime {0}", drGameInfo.VoteTime);
            sw.WriteLine("sv.minPlayersForVoting {0}", drGameInfo.MinPlayersVote);
            sw.WriteLine("sv.gameSpyPort {0}", drServerInfo.GamespyPort);
            sw.WriteLine("sv.allowNATNegotiation {0}", Convert.ToInt32(drServerInfo.AllowNATNegotiate));
            sw.WriteLine("sv.interfaceIP \"{0}\"", drServerInfo.GameIP);
            sw.WriteLine("sv.autoRecord {0}", Convert.ToInt32(drGameInfo.AutoRecordDemo));
            sw.WriteLine("sv.demoIndexURL {0}", drGameInfo.DemoIndexURL);
            sw.WriteLine("sv.demoDownloadURL {0}", drGameInfo.DemoDownloadURL);
            sw.WriteLine("sv.autoDemoHook \"{0}\"", drGameInfo.AutoDemoHook);
            sw.WriteLine("sv.demoQuality {0}", drGameInfo.DemoQuality);
            sw.WriteLine("sv.adminScript \"modmanager\"");
            sw.WriteLine("sv.timeBeforeRestartMap {0}", drGameInfo.RestartMapDelay);
            sw.WriteLine("sv.autoBalanceTeam {0}", Convert.ToInt32(drGameInfo.AutoBalanceEnabled));
            sw.WriteLine("sv.teamRatioPercent {0}", drGameInfo.TeamRatioPercent);
            sw.WriteLine("sv.voipEnabled {0}", Convert.ToInt32(drVOIP.IsEnabled));
            sw.WriteLine("sv.voipQuality {0}", drVOIP.Quality);
            sw.WriteLine("sv.voipServerRemote {0}", Convert.ToInt32(drVOIP.IsRemote));
            sw.WriteLine("sv.voipServerRemoteIP \"{0}\"", drVOIP.ServerRemoteIP);
            sw.WriteLine("sv.voipServerPort {0}", drVOIP.ServerPort);
            sw.WriteLine("sv.voipBFClientPort {0}", drVOIP.BFClientPort);
            sw.WriteLine("sv.voipBFServerPort {0}", drVOIP.BFServerPort);
            sw.WriteLine("sv.voipSharedPassword \"{0}\"", drVOIP.SharedPassword);
            sw.WriteLine("sv.useGlobalRank {0}", Convert.ToInt32(drGameInfo.UseGlobalRank));
            sw.WriteLine("sv.useGlobalUnlocks {0}", Convert.ToInt32(drGameInfo.UseGlobalUnlocks));
            sw.WriteLine("sv.sponsorText \"{0}\"", drGameInfo.SponsorText);
            sw.WriteLine("sv.sponsorLogoURL \"{0}\"", drGameInfo.SponsorLogoURL);
            sw.WriteLine("sv.communityLogoURL \"{0}\"", drGameInfo.CommunityLogoURL);
            sw.WriteLine("sv.radioSpamInterval {0}", drGameInfo.RadioSpamInterval);
            sw.WriteLine("sv.radioMaxSpamFlagCount {0}", drGameInfo.RadioMaxSpamFlagCount);
            sw.WriteLine("sv.radioBlockedDurationTime {0}", drGameInfo.RadioBlockedDurationTime);
            // Each optional GameInfo column that is null gets a fixed fallback: 0 for reserved
            // slots, mines, team vote, rank and unlock levels, 16 for the coop bot count, and 50
            // for difficulty and ratio.
            if (drGameInfo.IsReservedSlotsNull())
                sw.WriteLine("sv.numReservedSlots 0");
            else
                sw.WriteLine("sv.numReservedSlots {0}", drGameInfo.ReservedSlots);
            if (drGameInfo.IsMinesFFNull())
                sw.WriteLine("sv.friendlyFireWithMines 0");
            else
                sw.WriteLine("sv.friendlyFireWithMines {0}", drGameInfo.MinesFF);
            if (drGameInfo.IsCoopBotCountNull())
                sw.WriteLine("sv.coopBotCount 16");
            else
                sw.WriteLine("sv.coopBotCount {0}", drGameInfo.CoopBotCount);
            if (drGameInfo.IsCoopBotDifficultyNull())
                sw.WriteLine("sv.coopBotDifficulty 50");
            else
                sw.WriteLine("sv.coopBotDifficulty {0}", drGameInfo.CoopBotDifficulty);
            if (drGameInfo.IsCoopBotRatioNull())
                sw.WriteLine("sv.coopBotRatio 50");
            else
                sw.WriteLine("sv.coopBotRatio {0}", drGameInfo.CoopBotRatio);
            if (drGameInfo.IsVotingEnableTeamOnlyNull())
                sw.WriteLine("sv.teamVoteOnly 0");
            else
                sw.WriteLine("sv.teamVoteOnly {0}", Convert.ToInt32(drGameInfo.VotingEnableTeamOnly));
            if (drGameInfo.IsMaxRankNull())
                sw.WriteLine("sv.maxRank 0");
            else
                sw.WriteLine("sv.maxRank {0}", Convert.ToUInt32(drGameInfo.MaxRank));
            if (drGameInfo.IsUnlockLevelMaxNull())
                sw.WriteLine("sv.MaxUnlockLevel 0");
            else
                sw.WriteLine("sv.MaxUnlockLevel {0}", drGameInfo.UnlockLevelMax);
            if (drGameInfo.IsUnlockLevelMinNull())
                sw.WriteLine("sv.MinUnlockLevel 0");
            else
                sw.WriteLine("sv.MinUnlockLevel {0}", Convert.ToInt32(drGameInfo.UnlockLevelMin));
            
            // "sv.ranked 1" is written only when RankedServer is true, the profile's Ranked value
            // is true (null counts as true), the server password is blank after trimming trailing
            // spaces, and all three provider values are set. Every other case writes no sv.ranked
            // line and only logs why.
            if (RankedServer)
            {
                if (drGameInfo.IsRankedNull()) drGameInfo.Ranked = true;
                if (!drGameInfo.Ranked)
                {
                    Log.WriteLog("", "Server is starting in NON RANKED based on the 'ranked' setting passed.");
                }
                else if (drGameInfo.ServerPassword.TrimEnd() == "")
                {
                    if (ProviderIdentifier != "" && ProviderRegion != "" && ProviderSlotType != "")
                    {
                        Log.WriteLog("", "Server is starting in RANKED mode.");
                        sw.WriteLine("sv.ranked 1");
                    }
                    else
                    {
                        Log.WriteLog("", "WARNING!! This server will NOT be able to start in RANKED Mode");
                        Log.WriteLog("", "because it is missing Ranked Provider Parameters. The 2142cc");
                        Log.WriteLog("", "Daemon must be started with \"+provider <ID> +region <ID> +type <1/0>\"");
                    }
                }
                else
                {
                    Log.WriteLog("", "Server is starting in NON RANKED mode because the password has been set.");
                }
            }
            else
            {
                Log.WriteLog("", "Server is starting in NON RANKED mode.");
            }

            // Custom command text is split into lines. Each line is tested lower-cased against the
            // active locks and written after the generated settings, so a kept line can override
            // an earlier sv.* value.
            if (!drGameInfo.IsCustomCommandsNull())
            {
                string ccV;
                string[] cccmds = null;
                string ccbuff = "";
                if (drGameInfo.CustomCommands.Length > 0)
                {
                    ccV = drGameInfo.CustomCommands;
                    // CR LF pairs are first collapsed to CR, so splitting on CR and LF gives one
                    // entry per line rather than an extra empty entry between each pair.
                    ccV = ccV.Replace("\r\n", "\r");
                    cccmds = ccV.Split('\r', '\n');
                    foreach (string s in cccmds)
                    {
                        string line = s.ToLower();
                        // True means the line is kept. Each lock that matches sets it to false and
                        // logs the ignored line.
                        bool skip = true;
                        if (NetSettingsLocked)
                        {
                            if (line.IndexOf("sv.serverip")>-1 || line.IndexOf("sv.internet")>-1 || line.IndexOf("sv.serverport")>-1)
                            {
                                Log.WriteLog("", "Network Settings are Locked! Ignoring Custom Command: " + line);
                                skip = false;
                            }
                        }
                        if (CoopModeLocked)
                        {
                            if (line.IndexOf("sv.coop") > -1)
                            {
                                Log.WriteLog("", "Coop Mode is Locked! Ignoring Custom Command: " + line);
                                skip = false;
                            }
                        }
                        if (DemoRecordingLocked)
                        {
                            if (line.IndexOf("sv.autorecord") > -1)
                            {
                                Log.WriteLog("", "Demo Recording is Locked! Ignoring Custom Command: " + line);
                                skip = false;
                            }
                        }
                        // Any limit below 64 drops custom maxplayers lines, so the PlayerLimit cap
                        // cannot be bypassed. At exactly 64, those lines are kept.
                        if (PlayerLimit < 64)
                        {
                            if (line.IndexOf("sv.maxplayers") > -1)
                            {
                                Log.WriteLog("", "PlayerLimit is Specified! Ignoring Custom Command: " + line);
                                skip = false;
                            }
                        }
                        if (skip)
                            ccbuff = ccbuff + s + "\r";
                    }
                    // Kept lines are joined with CR and converted to CR LF. For example, kept "a"
                    // and "b" are written as "a\r\nb\r\n", followed by the extra line end from
                    // WriteLine.
                    ccbuff = ccbuff.Replace("\r", "\r\n");
                    if (ccbuff.Length > 0)
                        sw.WriteLine(ccbuff);
                }
            }
            // The writer is flushed before the underlying stream is closed, so buffered text
            // reaches the file.
            sw.Flush();
            fs.Close();

            // ScoreManager Setup
            fs = File.Open(sourcebase + "scoremanagersetup.con", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            sw = new StreamWriter(fs);

            // Always written to the mod's settings folder, even when an alternate server settings
            // file is in use.
            sw.WriteLine("rem *** Use this file to tweak scores set from scoreManager ***");
            sw.WriteLine("");
            sw.WriteLine("rem *** Points given ***");
            sw.WriteLine("scoreManager.setDeath {0}", drScoreInfo.Death);
            sw.WriteLine("scoreManager.setKill {0}", drScoreInfo.Kill);
            sw.WriteLine("scoreManager.setAssistKill {0}", drScoreInfo.AssistKill);
            sw.WriteLine("scoreManager.setInDirectKill {0}", drScoreInfo.InDirectKill);
            sw.WriteLine("scoreManager.setTk {0}", drScoreInfo.Tk);
            sw.WriteLine("scoreManager.setHeal {0}", drScoreInfo.Heal);
            sw.WriteLine("scoreManager.setSoldierRevive {0}", drScoreInfo.SoldierRevive);
            sw.WriteLine("scoreManager.setRepair {0}", drScoreInfo.Repair);
            sw.WriteLine("scoreManager.setVehicleRevive {0}", drScoreInfo.VehicleRevive);
            sw.WriteLine("scoreManager.setAmmo {0}", drScoreInfo.Ammo);
            sw.WriteLine("scoreManager.setFlagCapture {0}", drScoreInfo.FlagCapture);
            sw.WriteLine("scoreManager.setFlagReturn {0}", drScoreInfo.FlagReturn);
            sw.WriteLine("scoreManager.setControlPointCapture {0}", drScoreInfo.ControlPointCapture);
            sw.WriteLine("scoreManager.setObjective {0}", drScoreInfo.Objective);
            sw.WriteLine("scoreManager.setDriverPassenger {0}", drScoreInfo.DriverPassenger);
            sw.WriteLine("scoreManager.setTeamDamage {0}", drScoreInfo.TeamDamage);
            sw.WriteLine("scoreManager.setTeamVehicleDamage {0}", drScoreInfo.TeamVehicleDamage);
            sw.WriteLine("");
            sw.WriteLine("");
            sw.WriteLine("rem *** Limits ***");
            sw.WriteLine("scoreManager.setHealScoreLimit {0}", drScoreInfo.HealScoreLimit);
            sw.WriteLine("scoreManager.setRepairScoreLimit {0}", drScoreInfo.RepairScoreLimit);
            sw.WriteLine("scoreManager.setAmmoScoreLimit {0}", drScoreInfo.AmmoScoreLimit);
            sw.WriteLine("");
            sw.WriteLine("rem The below ones are in percent");
            sw.WriteLine("scoreManager.setTeamDamageLimit {0}", drScoreInfo.TeamDamageLimit);
            sw.WriteLine("scoreManager.setTeamVehicleDamageLimit {0}", drScoreInfo.TeamVehicleDamageLimit);
            sw.Flush();
            fs.Close();

            // Map Configurations

            if (AltMapListFile != "")
                fs = File.Open(AltMapListFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            else
                fs = File.Open(sourcebase + "maplist.con", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            sw = new StreamWriter(fs);

            dsdMapInfo dsCMapInfo = new dsdMapInfo();
            // The profile's Mod picks the levels folder for checking each map, with "bf2142" used
            // when Mod is null. The fallback below lists levels under CurrentModName instead.
            string defMod = "bf2142";
            if (!drGameInfo.IsModNull())
            {
                defMod = drGameInfo.Mod;
            }
            foreach (DataRow dr in dsProfile.Tables["RunningMaps"].Rows)
            {
                dsdMapInfo.RunningMapsRow drMap = (dsdMapInfo.RunningMapsRow)dr;
                // Thrown while the map list file is already open and truncated, so this error
                // leaves that file empty.
                if ((drMap.GameMode.ToLower() == "gpm_coop") && CoopModeLocked)
                {
                    string MSG = "ERROR! You do NOT have Permission to run this server in Coop Mode. Please edit your Map List and remove the \"gpm_coop\" mode.";
                    Log.WriteLog("", MSG, 108);
                    fs.Close();
                    throw new ApplicationException(MSG);
                }
                if ((drMap.GameMode.ToLower() == "gpm_ti") && !TitanModeAllowed)
                {
                    string MSG = "ERROR! You do NOT have Permission to run this server in Titan Mode. Please edit your Map List and remove the \"gpm_ti\" mode.";
                    Log.WriteLog("", MSG, 109);
                    fs.Close();
                    throw new ApplicationException(MSG);
                }
                //Fix these maps due to the handling of Spaces in the original BF2 server
                if (drMap.MapName.ToLower() == "great wall")
                {
                    // These renames change the caller's dataset row and accept the change, so the
                    // corrected name stays in dsProfile after this method returns.
                    drMap.MapName = "Greatwall";
                    dsProfile.Tables["RunningMaps"].AcceptChanges();
                }
                if (drMap.MapName.ToLower() == "operation smoke screen")
                {
                    drMap.MapName = "OperationSmokeScreen";
                    dsProfile.Tables["RunningMaps"].AcceptChanges();
                }
                if (drMap.MapName.ToLower() == "operation road rage")
                {
                    drMap.MapName = "OperationRoadRage";
                    dsProfile.Tables["RunningMaps"].AcceptChanges();
                }
                if (drMap.MapName.ToLower() == "operation harvest")
                {
                    drMap.MapName = "OperationHarvest";
                    dsProfile.Tables["RunningMaps"].AcceptChanges();
                }
                
                // The map name is turned into a folder name by replacing spaces with underscores
                // and lower-casing it. For example, "Suez Canal" under mod bf2142 is checked as
                // mods/bf2142/levels/suez_canal under the server folder. Maps without a folder are
                // logged and left out.
                if (Directory.Exists(string.Format("{0}mods{1}{2}{1}levels{1}{3}", BF2ServerFolder, Path.DirectorySeparatorChar, defMod, drMap.MapName.Replace(" ", "_").ToLower())))
                {
                    dsCMapInfo.RunningMaps.Rows.Add(drMap.ItemArray);
                }
                else
                {
                    Log.WriteLog("", string.Format("Unable to add Map \"{0}\" because it does NOT Exist in the Mod \"{1}\"", drMap.MapName.Replace("_", " "), defMod), 0);
                }
            }

            // With no valid map, the first levels subdirectory is used. For example, "some_map"
            // becomes "some map" and is added with mode GPM_CQ, which is written lower-cased
            // below. It throws if the levels folder has no subdirectories.
            if (dsCMapInfo.RunningMaps.Count == 0)
            {
                // No valid maps specified find one that exists
                string[] l = Directory.GetDirectories(string.Format("{0}mods{1}{2}{1}levels",BF2ServerFolder, Path.DirectorySeparatorChar,CurrentModName));
                if (l.Length == 0)
                    throw new ApplicationException("No maps found while trying to create a maplist.");
                string mName = Path.GetFileNameWithoutExtension(l[0]).Replace("_", " ");
                Log.WriteLog("", string.Format("Adding the Map \"{0}\" to the Maplist.con because no valid maps were specified.", mName));
                dsCMapInfo.RunningMaps.AddRunningMapsRow(1, 1, mName, "GPM_CQ", 32);
            }

            // The map list is written in ascending Order, not in the order the rows appear in the
            // profile.
            DataView dtMap = new DataView(dsCMapInfo.RunningMaps);
            dtMap.Sort = "Order ASC";
            foreach (DataRowView r in dtMap)
            {
                dsdMapInfo.RunningMapsRow drMap = (dsdMapInfo.RunningMapsRow)r.Row;
                // A null MaxPlayers becomes 0 and a null or empty mode becomes gpm_cq before
                // writing.
                if (drMap["MaxPlayers"] == DBNull.Value) drMap["MaxPlayers"] = 0;
                if (drMap["GameMode"]==DBNull.Value || drMap.GameMode=="") drMap.GameMode = "gpm_cq";
                // A positive player count is appended to the line, for example "maplist.append
                // suez_canal gpm_cq 32". With 0, the line ends after the mode.
                if (drMap.MaxPlayers > 0)
                    sw.WriteLine("maplist.append {0} {1} {2}", drMap.MapName.Replace(" ", "_").ToLower(), drMap.GameMode.ToLower(), drMap.MaxPlayers);
                else
                    sw.WriteLine("maplist.append {0} {1}", drMap.MapName.Replace(" ", "_").ToLower(), drMap.GameMode.ToLower()); 
            }

            sw.Flush();
            fs.Close();
        }
    }
}
