/*
 * Boots the server daemon and also serves as its "-kill" tool. Main either kills the processes
 * recorded in PID files, hands off to a Windows configuration dialog, or runs RunInit on a
 * background thread and then polls Settings.TerminateDaemon. RunInit runs a fixed sequence: it
 * applies command-line switches, loads users, config, IGA and auto-admin data, optionally joins a
 * master server, probes ports, starts worker threads, opens a .NET Remoting TCP channel exposing
 * the service types, and configures the process manager. Every step reports failure through
 * PrintFE, which logs the stack and sets TerminateDaemon, so Main's wait loop ends and the process
 * exits.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Diagnostics;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Data;

using LorlaLio.BF2.Server.CLIUtil;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.AA;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// Static entry point. All state is shared through the static Settings and Globals classes, and
	/// each stage of RunInit relies on values written by earlier stages.
	/// </summary>
	public class Init
	{
		/// <summary>
		/// Parsed command-line switches, set once in Main and read by RunInit and
		/// SetupMasterServer; a lookup returns null when the switch was not passed.
		/// </summary>
		private static LorlaLio.BF2.Server.CLIUtil.Arguments _args;

		/// <summary>
		/// Single-threaded apartment for the main thread, which may show a Windows configuration
		/// dialog.
		/// </summary>
		[STAThread]
		public static void Main( string[] args )
		{
			// Create arg list generator
			_args = new LorlaLio.BF2.Server.CLIUtil.Arguments(args);

			// Check to see if we want to kill the daemon, if not (this is where the config actually starts)
			if (_args["kill"]!=null)
				KillSisterProcess();
			else
			{
				// Init the WINCFG if we have a supported platform
				if(Settings.IsWindows())
					Settings.InitWinCfg();

				// Show the configuration dialog if we have set up the WINCFG
				if(Settings.WinCfg != null)
					Settings.WinCfg.ShowProcessDialog();

				// If the WINCFG is not defined, though, initalize the configuration automatically
				else
				{
					// Start init
					Thread tInit = new Thread(new ThreadStart(RunInit));
					// A background thread does not keep the process alive; the polling loop below
					// is what keeps Main, and therefore the daemon, running.
					tInit.IsBackground = true;
					tInit.Start();
					// Waits at most two seconds so early init log output can appear before the
					// polling loop takes over; init keeps running after this returns.
					tInit.Join(2000);

					// The process exits only once some code sets TerminateDaemon, such as PrintFE,
					// the help/bad-argument paths in RunInit, or the port check.
					while(!Settings.TerminateDaemon) {
						Thread.Sleep(1000);
					}
				}
			}
		}

		/// <summary>
		/// Performs the full daemon startup in order. Any failing stage logs through PrintFE and
		/// returns early, so later stages such as the remoting channel never start. It expects
		/// _args to be set by Main beforehand.
		/// </summary>
		public static void RunInit() {
			// On Windows the log is always echoed to the screen; elsewhere this only happens with
			// -showlog.
			if(Settings.IsWindows())
				Globals.Log.LogToScreen = true;

			Globals.Log.WriteLog("","============================================================");
			Globals.Log.WriteLog("","===== INIT SETTINGS  Use -help for command line options ====");
			Globals.Log.WriteLog("","");

			// Check the command line parameters vs what we do in here.
			Arguments ag = _args;
			// Collects any switches not in this allowed list. An empty string means all switches
			// were recognised. The result is only checked inside the help/no-config branch below,
			// so unknown switches stop startup only in that case.
			string badArgs = ag.GetListUnknown(new string[]{"debugmode","dontpassthru",
															   "maplist","config",
															   "configdaemon","ranked","showlog",
															   "lockdemorec","locknetsettings","noquitprompts",
															   "autostart","playerlimit","skipportchecks","kill",
															   "pbscreentimeout","provider","region","type",
															   "notitan","overlaypath","help","nocoop",
															   "masterserver","masterserveruser","masterserverpassword",
															   "pbpath","debugiga","doquickgc"});

			// Entered when help is requested or config.xml does not exist yet. With no config file
			// and no bad switches, init falls through and continues, so LoadSettings runs later.
			if(_args["help"]!=null || !File.Exists(Util.Path.RootPath + "config.xml"))
			{
				// The same help text goes through the logger on Windows and straight to the
				// console on other platforms.
				if(Settings.IsWindows())
				{
					// Show the commandline options here!
					Globals.Log.WriteLog("","Optional command line switches:");
					Globals.Log.WriteLog("","  -configdaemon        Goes through the reconfiguration section");
					Globals.Log.WriteLog("","  -ranked              Runs the server in ranked mode");
					Globals.Log.WriteLog("","  -showlog             Shows log to screen");
					Globals.Log.WriteLog("","  -lockdemorec         Locks down demo recording (nobody can change)");
					Globals.Log.WriteLog("","  -locknetsettings     Locks down BF2142 network settings (nobody can change)");
					Globals.Log.WriteLog("","\t-notitan\t\t\t Does not allow the user to play Titan Mode maps");
					Globals.Log.WriteLog("","  -nocoop              Prevents any user from being able to run a Coop (gpm_coop) server");
					Globals.Log.WriteLog("","  -noquitprompts       No 'confirm' prompts when closing.");
					Globals.Log.WriteLog("","  -autostart [profile] Immediatly starts the server.");
					Globals.Log.WriteLog("","  -playerlimit         Nobody can exceed maximum player limit.");
					Globals.Log.WriteLog("","  -skipportchecks      Skips open port checking for RCON and Daemon.");
					Globals.Log.WriteLog("","  -dontpassthru        Dont pass + commands through to the executable.");
					Globals.Log.WriteLog("","  -debugmode\t         Shows debug output for diagnostics.");
					Globals.Log.WriteLog("","  -kill                Kills the daemon process started from this dir.");
					Globals.Log.WriteLog("","  -masterserver        Specify the Master Daemon Server IP:Port");
					Globals.Log.WriteLog("","  -masterserveruser    Specify the Master Daemon Server Username");
					Globals.Log.WriteLog("","  -masterserverpassword Specified the Master Daemon Server Password");
					Globals.Log.WriteLog("","  +config              BF2142 serversettings.con (full path and file)");
					Globals.Log.WriteLog("","  +maplist             BF2142 maplist.con (full path and file)");
					Globals.Log.WriteLog("","  +pbpath              BF2142 redirect of the punkbuster path");
					Globals.Log.WriteLog("","\t+overlaypath\t\t BF2142 uses a custom path for configuration files");
					Globals.Log.WriteLog("","  +provider            Ranked Provider Identifier");
					Globals.Log.WriteLog("","  +region              Ranked Provider Region");
					Globals.Log.WriteLog("","  +type                Ranked Provider Slot Type 0=Free 1=Commercial");


					Globals.Log.WriteLog("","");

					// An unrecognised switch stops the daemon before any state is loaded.
					if(badArgs != "") {
						Settings.TerminateDaemon = true;
						Globals.Log.WriteLog("","Unsupported command line parameters passed: " + badArgs);
						return;
					}

					// When config.xml exists, this branch was reached only through -help, so the
					// daemon prints help and stops instead of starting.
					if(File.Exists(Util.Path.RootPath + "config.xml")) {
						Settings.TerminateDaemon = true;
						return;
					}
				}
				else
				{
					// Outside Windows the help is written directly to the console, because
					// LogToScreen may not be on yet.
					System.Console.WriteLine("Optional command line switches:");
					System.Console.WriteLine("  -configdaemon        Goes through the reconfiguration section");
					System.Console.WriteLine("  -ranked              Runs the server in ranked mode");
					System.Console.WriteLine("  -showlog             Shows log to screen");
					System.Console.WriteLine("  -lockdemorec         Locks down demo recording (nobody can change)");
					System.Console.WriteLine("  -locknetsettings     Locks down BF2142 network settings (nobody can change)");
					System.Console.WriteLine("  -nocoop              Prevents any user from being able to run a Coop (gpm_coop) server");
					System.Console.WriteLine("\t -notitan\t\t\t  Does not allow the user to play Titan Mode maps");
					System.Console.WriteLine("  -noquitprompts       No 'confirm' prompts when closing.");
					System.Console.WriteLine("  -autostart [profile] Immediatly starts the server.");
					System.Console.WriteLine("  -playerlimit         Nobody can exceed maximum player limit.");
					System.Console.WriteLine("  -skipportchecks      Skips open port checking for RCON and Daemon.");
					System.Console.WriteLine("  -dontpassthru\t      Dont pass + commands through to the executable.");
					System.Console.WriteLine("  -debugmode\t          Shows debug output for diagnostics.");
					System.Console.WriteLine("  -kill                Kills the daemon process started from this dir.");
					System.Console.WriteLine("  -masterserver        Specify the Master Daemon Server IP:Port");
					System.Console.WriteLine("  -masterserveruser    Specify the Master Daemon Server Username");
					System.Console.WriteLine("  -masterserverpassword Specified the Master Daemon Server Password");
					System.Console.WriteLine("  +config              BF2142 serversettings.con (full path and file)");
					System.Console.WriteLine("  +mapList             BF2142 maplist.con (full path and file)");
					System.Console.WriteLine("  +pbpath              BF2142 redirect of the punkbuster path");
					System.Console.WriteLine("\t +overlaypath\t\t  BF2142 uses a custom path for configuration files");
					System.Console.WriteLine("  +provider            Ranked Provider Identifier");
					System.Console.WriteLine("  +region              Ranked Provider Region");
					System.Console.WriteLine("  +type                Ranked Provider Slot Type 0=Free 1=Commercial");

					// Same bad-switch rule as the Windows branch.
					if(badArgs != "") {
						Settings.TerminateDaemon = true;
						System.Console.WriteLine("Unsupported command line parameters passed: " + badArgs);
						return;
					}

					// -help with an existing config exits here, matching the Windows branch.
					if(File.Exists(Util.Path.RootPath + "config.xml")) {
						Settings.TerminateDaemon = true;
						return;
					}
				}
			}

			// The PID file is written before any settings are loaded, so even an init that fails
			// later leaves it behind for -kill.
			WriteBF2CCDPIDFile();

			if (_args["debugmode"]!=null) { LorlaLio.BF2.Server.Globals.Settings.DebugMode = true; }
			// An empty value leaves the default file in place. The same empty-value rule applies
			// to config and pbpath below, but overlaypath is taken even when empty.
			if (_args["mapList"]!=null) { if (_args["mapList"]!="") LorlaLio.BF2.Server.Globals.Settings.AltMapListFile = _args["mapList"]; }
			if (_args["notitan"]!=null) {LorlaLio.BF2.Server.Globals.Settings.TitanModeAllowed=false;}

			if (_args["config"]!=null) { if (_args["config"]!="") LorlaLio.BF2.Server.Globals.Settings.AltServerSettingsFile = _args["config"]; }
			if (_args["pbpath"]!=null) { if (_args["pbpath"]!="") LorlaLio.BF2.Server.Globals.Settings.AltPBFolder= _args["pbpath"]; }
			if (_args["overlaypath"]!=null) {  LorlaLio.BF2.Server.Globals.Settings.OverlayPath= _args["overlaypath"]; }

			// A non-numeric timeout is silently ignored and the existing value is kept.
			if (_args["pbscreentimeout"]!=null) { try {LorlaLio.BF2.Server.Globals.Settings.TimeoutPBScreenshot=Convert.ToInt32(_args["pbscreentimeout"]);} catch {} }
			if (_args["debugiga"]!=null) {LorlaLio.BF2.Server.Globals.Settings.debugIGA = true;}

			if (_args["noquitprompts"]!=null) Settings.NoPrompts =true;
			if (_args["skipportchecks"]!=null) Settings.SkipOpenPortChecks = true;

			bool ShowSettings = false;
			// Passed to LoadSettings so the reconfiguration section is shown.
			if (_args["configdaemon"]!=null) ShowSettings=true;

			// Ranked mode needs all three provider values. The check below only warns; it does not
			// stop startup.
			if(_args["ranked"] != null)	Settings.RankedServer = true;

			if(_args["provider"] != null) Settings.ProviderIdentifier = _args["provider"];
			if(_args["region"] != null) Settings.ProviderRegion = _args["region"];
			if(_args["type"] != null) Settings.ProviderSlotType = _args["type"];

			// Example: with "-ranked +provider 5 +region 2" and no +type, ProviderSlotType stays
			// "" and the warning is logged.
			if(Settings.RankedServer)
				if(Settings.ProviderIdentifier == "" || Settings.ProviderRegion == "" || Settings.ProviderSlotType == "")
				{
					LorlaLio.BF2.Server.Globals.Log.WriteLog("","WARNING!! This server will NOT be able to start in RANKED Mode");
					LorlaLio.BF2.Server.Globals.Log.WriteLog("","because it is missing Ranked Provider Parameters. The 2142cc");
					LorlaLio.BF2.Server.Globals.Log.WriteLog("","Daemon must be started with \"+provider <ID> +region <ID> +type <1/0>\"");
				}
				else
				{
					if(Settings.ProviderIdentifier != "" && Settings.ProviderRegion != "" && Settings.ProviderSlotType != "")
						LorlaLio.BF2.Server.Globals.Log.WriteLog("","Ranked Provider ID looks valid. Ranked mode will be Enabled.");
				}

			// Applied after the user-list and config loads have not yet run, so their progress
			// messages are also echoed to the screen.
			if (_args["showlog"]!=null) LorlaLio.BF2.Server.Globals.Log.LogToScreen=true;

			if (_args["doquickgc"]!=null)
			{
				// Forces a full garbage collection every second for the life of the process.
				Thread QuickGC =  new Thread(new ThreadStart(DoGC));
				QuickGC.IsBackground=true;
				QuickGC.Start();
			}

			if (_args["nocoop"]!=null)
			{
				Settings.CoopModeLocked=true;
			}

			// Load User Database
			Globals.Log.WriteLog("","");
			// Users are loaded before config.xml. A failure at this point ends init.
			try {
				Globals.Log.WriteLog("", "Loading: users.xml... ");
				Users.LoadUsers(Util.Path.RootPath + "users.xml");
				Globals.Log.WriteLog("", "Load of users.xml Complete");
			} catch(Exception eLoadUser) {
				PrintFE(eLoadUser,"Loading users.xml");
				return;
			}

			// Load settings
			try {
				Globals.Log.WriteLog("","");
				Globals.Log.WriteLog("","Loading: config.xml...");
				// LoadSettings returning false ends init quietly, without PrintFE, so
				// TerminateDaemon is not set here.
				if(!Settings.LoadSettings(ShowSettings))
					return;
				Globals.Log.WriteLog("","Loaded: config.xml");
			}catch(Exception eLS) {
				PrintFE(eLS,"Loading config.xml");
				return;
			}

			// Load IGA
			try {
				Globals.Log.WriteLog("","");
				Globals.Log.WriteLog("","Loading: iga.xml...");
				Globals.IGA.Load();
				Globals.Log.WriteLog("","Loaded: iga.xml");
			}catch(Exception eLIGA) {
				PrintFE(eLIGA,"Loading iga.xml");
				return;
			}

			// Load Auto Admin
			try {
				Globals.Log.WriteLog("","Loading auto-admin settings...");
				Globals.AutoAdmin.LoadAutoAdmin();
				Globals.Log.WriteLog("","Auto admin settings loaded.");
			}catch(Exception eLAA) {
				PrintFE(eLAA,"Loading auto-admin settings");
				return;
			}

			// Load Master Server
			SetupMasterServer();

			// These are reset to defaults here, after config.xml has loaded, so the locks and the
			// 64-player limit depend only on the switches that follow.
			Settings.DaemonArgsPassed  = _args.ToString();
			Settings.NetSettingsLocked = false;
			Settings.DemoRecordingLocked = false;
			Settings.PlayerLimit=64;

			bool AutoStart=false;
			// -autostart with no value keeps the startup profile name already in Settings.
			if (_args["autostart"]!=null)
			{
				AutoStart=true;
				if (_args["autostart"]!="")LorlaLio.BF2.Server.Globals.Settings.StartupProfileName=_args["autostart"];
			}

			if (_args["lockdemorec"]!=null) Settings.DemoRecordingLocked =true;
			if (_args["locknetsettings"]!=null) Settings.NetSettingsLocked = true;
			if (_args["playerlimit"]!=null)
				if (_args["playerlimit"]!="") { try {Settings.PlayerLimit=Convert.ToInt32(_args["playerlimit"]);} catch {} }

			try {
			// The startup profile must load and contain a GameInfo table with at least one row.
			// Otherwise the indexer throws and init is treated as fatal.
			DataSet ds = Util.Profile.GetProfile(LorlaLio.BF2.Server.Globals.Settings.StartupProfileName);
				RCON.Command.LastLoadedServerName=Convert.ToString(ds.Tables["GameInfo"].Rows[0]["ServerName"]);
			}catch(Exception eCP){
				PrintFE(eCP,String.Format("Error loading startup profile {0}.",Settings.StartupProfileName));
				return;
			}

			// -skipportchecks bypasses both probes below.
			if (Settings.SkipOpenPortChecks==true)
			{
				Globals.Log.WriteLog("","Skipping open port checks.");
			}
			else
			{
				/// Check the ports we're going to use to see if theyre free
				try {
					Globals.Log.WriteLog("","Checking for in-use daemon port...  ");

					// A successful connect means something is already listening on the daemon
					// endpoint, which is fatal. A failed connect throws, lands in the inner catch,
					// and counts as a pass.
					try {
						TcpClient connTest = new TcpClient();

						// DaemonIP can be 0.0.0.0 - then check over the loopback
						if(Settings.DaemonIP == "0.0.0.0")
							connTest.Connect("127.0.0.1",Convert.ToInt32(Settings.DaemonPort));
						else
							connTest.Connect(Settings.DaemonIP,Convert.ToInt32(Settings.DaemonPort));

						// The probe connection is closed right away; it only tests whether the
						// port is open.
						connTest.Close();

						Globals.Log.WriteLog("","");
						Globals.Log.WriteLog("",">>>>> FATAL ERROR: Daemon IP and port combination in use. (Shutting down)");
						// Unlike the RCON check, a busy daemon port stops the daemon, because the
						// remoting channel must bind to it later.
						Settings.TerminateDaemon = true;
						return;
					} catch {
						Globals.Log.WriteLog("","(Passed)");
					}

				}catch(Exception eD){
					PrintFE(eD,String.Format("Daemon port {0} in use.",Settings.DaemonPort));
					return;
				}

				/// Check the ports we're going to use to see if theyre free
				try {
					Globals.Log.WriteLog("","Checking RCON port: " + Settings.RCONPort.ToString());

					// Same probe as the daemon port, but a busy RCON port only produces warnings
					// and init continues.
					try {
						TcpClient connTest = new TcpClient();

						// RCONIP can be 0.0.0.0 - then check over the loopback
						if(Settings.RCONIP == "0.0.0.0")
							connTest.Connect("127.0.0.1",Convert.ToInt32(Settings.RCONPort));
						else
							connTest.Connect(Settings.RCONIP,Convert.ToInt32(Settings.RCONPort));

						connTest.Close();

						Globals.Log.WriteLog("","");
						Globals.Log.WriteLog("",">>>>> WARNING: RCON IP and port combination in use.");
						Globals.Log.WriteLog("",">>>>> WARNING: Configure an unused port before starting the server.");
					} catch {
						Globals.Log.WriteLog("","(Passed)");
					}
				}catch(Exception eCC){
					PrintFE(eCC,String.Format("RCON port {0} in use",eCC.ToString()));
					return;
				}
			}

			// Config Remoting
			 try {
				// Windows only. Reflection sets the remoting runtime's internal _errorMode field
				// to CustomErrorsModes.Off, so exceptions thrown by the served objects reach
				// remote callers with full details instead of a generic error.
				if(Settings.IsWindows())
				{
					Assembly system = System.Reflection.Assembly.GetAssembly(typeof(RemotingConfiguration));
						System.Type RemotingConfigHandler = system.GetType("System.Runtime.Remoting.RemotingConfigHandler");
						System.Type CustomErrorsModes = system.GetType("System.Runtime.Remoting.CustomErrorsModes");

					// Use the reflector to modify the remotingConfigHandler and enable exceptions.
					FieldInfo errorMode = RemotingConfigHandler.GetField("_errorMode", BindingFlags.NonPublic | BindingFlags.Static);
					// Off is an enum member, read as a static field with a null target.
					FieldInfo off = CustomErrorsModes.GetField("Off");
					errorMode.SetValue(null,off.GetValue(null));
				}
			} catch(Exception eConfigRemote) {
				PrintFE(eConfigRemote,"Setting remoting objects.");
				return;
			}

			// Start some background threads
			try {
				Globals.Log.WriteLog("","Starting background threads.");
				// The two numeric arguments are passed through unchanged; their meaning lives in
				// Sessions and Security.
				Sessions.StartCleanupThread(10,30);
				Security.StartCleanupThread(2,5);
				Globals.RCON.StartGameStatusMonitorThread();
				AutoMessage a = new AutoMessage();
				Thread OurAutoMessage = new Thread(new ThreadStart(a.StartAutoMessage));
				OurAutoMessage.IsBackground=true;
				OurAutoMessage.Start();

				// Every 20 minutes (1,200,000 ms) it posts an in-game message while the game
				// status is above zero.
				Thread OurSpam = new Thread(new ThreadStart(DoSpam));
				OurSpam.IsBackground=true;
				OurSpam.Start();
			}catch(Exception eBG) {
				PrintFE(eBG,"Starting background threads");
				return;
			}

			// Start remoting
			try {
				Globals.Log.WriteLog("","Starting remoting channels.");

				// The TCP server channel listens on DaemonIP:DaemonPort and uses the binary
				// formatter, whatever the ".soap" suffix of the URIs suggests.
				Hashtable properties =  new Hashtable();
				properties.Add("name","BF2CC");
				properties.Add("port",Convert.ToInt32(Settings.DaemonPort));
				properties.Add("bindTo",Settings.DaemonIP);  // this binds the daemon. not the rcon.
				TcpServerChannel channel = new TcpServerChannel(properties, new BinaryServerFormatterSinkProvider());
				// The second argument turns channel security off for this channel.
				ChannelServices.RegisterChannel(channel , false);
				// Each type below is SingleCall, so the remoting runtime builds a new instance for
				// every incoming call. Any state that must last between calls has to live in
				// static or global storage.
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Session),  // class type to serve
					"BF2/Session.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Game),  // class type to serve
					"BF2/Game.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Map),  // class type to serve
					"BF2/Map.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Player),  // class type to serve
					"BF2/Player.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Process),  // class type to serve
					"BF2/Process.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Scoring),  // class type to serve
					"BF2/Scoring.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Server),  // class type to serve
					"BF2/Server.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.VOIP),  // class type to serve
					"BF2/VOIP.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Custom),  // class type to serve
					"BF2/Custom.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.User),  // class type to serve
					"BF2/User.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Chat),  // class type to serve
					"BF2/Chat.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Profile),  // class type to serve
					"BF2/Profile.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Log),  // class type to serve
					"BF2/Log.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Daemon),  // class type to serve
					"BF2/Daemon.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.AutoAdmin),  // class type to serve
					"BF2/AutoAdmin.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.Punkbuster),  // class type to serve
					"BF2/Punkbuster.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.ReservedSlots),  // class type to serve
					"BF2/ReservedSlots.soap",
					WellKnownObjectMode.SingleCall );
				RemotingConfiguration.RegisterWellKnownServiceType(
					typeof(LorlaLio.BF2.Server.IGA),  // class type to serve
					"BF2/IGA.soap",
					WellKnownObjectMode.SingleCall );
			}catch(Exception eRem) {
				PrintFE(eRem,"Setting remoting channels");
				return;
			}

			// Process Manager Integrated
			try {
				// Only stores launch parameters; the game process itself is started later, through
				// AutoStart or a client request.
				Globals.ProcessManager.Arguments = Settings.BF2ServerExecArgs;
				Globals.ProcessManager.Filename = Settings.BF2ServerExec;
				Globals.ProcessManager.WorkingFolder = Settings.BF2ServerFolder;
				// AutoRestart is only ever switched on here, never turned off.
				if(Settings.AutoRestart) {
					Globals.ProcessManager.AutoRestart = Settings.AutoRestart;
				}
			}catch(Exception ePM) {
				PrintFE(ePM,"Setting process parameters");
				return;
			}

			// Print it all out first..wait...are you sure?
			Globals.Log.WriteLog("","");
			// Outside Windows nothing is launched from this console, so the operator is told to
			// use a client.
			if(!Settings.IsWindows())
				Globals.Log.WriteLog("","******     SERVER MUST BE STARTED FROM THE CLIENT     ******");
			Globals.Log.WriteLog("","------------------------------------------------------------");
			Globals.Log.WriteLog("","****** VERIFY THE FOLLOWING SETTINGS BEFORE LAUNCHING ******");
			Globals.Log.WriteLog("","------------------------------------------------------------");
			Globals.Log.WriteLog("","");
			Globals.Log.WriteLog("",String.Format("   Daemon On:  {0}:{1}",Settings.DaemonIP,Settings.DaemonPort));
			Globals.Log.WriteLog("",String.Format("   RCON On: {0}:{1}",Settings.RCONIP,Settings.RCONPort));

			// Process Watchdog
			if(Settings.IsWindows()) {
				try {
					// Throws if WinCfg was never created. That exception is caught and treated as
					// a fatal init error.
					Settings.WinCfg.StartupWatcher();
				}catch(Exception eWD) {
					PrintFE(eWD,"Starting process watcher");
					return;
				}
			}

			// Start player check thread
			PlayerChecks playerCheckThread = new PlayerChecks();
			// Player checks start last, after remoting and the process manager are configured.
			Thread OurPlayerChecks = new Thread(new ThreadStart(playerCheckThread.StartChecks));
			OurPlayerChecks.IsBackground = true;
			OurPlayerChecks.Start();

			Globals.Log.WriteLog("","");
			Globals.Log.WriteLog("","===== DAEMON SETTINGS LOADED WITHOUT PROBLEMS ==============");
			Globals.Log.WriteLog("","============================================================");
			if(!Settings.IsWindows()) {
				Console.WriteLine("BF2CCD Initalized.  Use 'mono bf2ccd.exe -help' for additional options.");
			}
			// A failed autostart is only logged. The daemon keeps running so a client can start
			// the server later.
			if(AutoStart)
			{
				try {
					Globals.ProcessManager.Start();
				} catch(Exception eAS) {
					Globals.Log.WriteLog("","Could not start the game server: " + eAS.Message);
				}
			}
		}

		/// <summary>
		/// Common fatal-error handler. It logs where and why init failed, then sets TerminateDaemon
		/// so Main's polling loop exits. Callers must still return themselves to stop further init
		/// steps.
		/// </summary>
		private static void PrintFE(Exception ex, string Location)
		{
			Globals.Log.WriteLog("","");
			Globals.Log.WriteLog("",String.Format(">>>>> FATAL ERROR: {0}",Location));
			Globals.Log.WriteLog("",String.Format(">>>>> STACK: {0}",ex.ToString()));
			Globals.Log.WriteLog("","");
			Globals.Log.WriteLog("",">>>>> Daemon init has terminated.");
			Globals.Log.WriteLog("",">>>>> Please fix the error and restart.");
			Settings.TerminateDaemon = true;
		}

		/// <summary>
		/// Runs on a background thread until the process exits. It forces GC.Collect once per
		/// second and logs any exception without stopping the loop.
		/// </summary>
		private static void DoGC()
		{
			while(true)
			{
				Settings.WriteDebug("DoGC()-0 Loop");

				Thread.Sleep(1000);
				try {
					GC.Collect();
				} catch (Exception e) {
					LorlaLio.BF2.Server.Globals.Log.WriteLog("","Error in DoGC: " + e.ToString());
				}
			}
		}

		/// <summary>
		/// Runs forever on a background thread. It sleeps 20 minutes before each attempt, so the
		/// first message goes out 20 minutes after startup, and only while RCON reports a game
		/// status above zero.
		/// </summary>
		private static void DoSpam()
		{
			while(true)
			{
				Settings.WriteDebug("DoSpam()-0 Loop");

				Thread.Sleep(1200000);
				try {
					if(LorlaLio.BF2.Server.Globals.RCON.LastGameStatus > 0)
						LorlaLio.BF2.Server.Globals.RCON.Cmd.Say("*** Server Powered By 2142cc Daemon - www.serverdaemon.example ***");
				} catch(Exception e) {
					LorlaLio.BF2.Server.Globals.Log.WriteLog("","Error in DoSpam: " + e.ToString());
				}
			}
		}

		/// <summary>
		/// Records this process's ID in bf2ccd.pid under the root path. FileMode.Create truncates
		/// any old file, and KillSisterProcess later reads this file.
		/// </summary>
		private static void WriteBF2CCDPIDFile() {
			System.Diagnostics.Process currentProc = System.Diagnostics.Process.GetCurrentProcess();
			string PID = currentProc.Id.ToString();

			// ReadWrite sharing lets another process, such as a -kill instance, read the file
			// while it is open.
			FileStream file = System.IO.File.Open(Util.Path.RootPath + "bf2ccd.pid", FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
			StreamWriter writer = new StreamWriter(file);
			writer.WriteLine(PID);
			// Flushes the writer before closing the underlying stream so the PID is written out.
			writer.Flush();
			file.Close();
		}

		/// <summary>
		/// Handles -kill. It first kills the process listed in bf2.pid, then the daemon listed in
		/// bf2ccd.pid, deleting each file only after a successful Kill. Missing files, unreadable
		/// IDs and processes that have already exited are all silently ignored.
		/// </summary>
		private static void KillSisterProcess() {
			try {
				if(File.Exists(LorlaLio.BF2.Server.Util.Path.RootPath + "bf2.pid")) {
					StreamReader rdr = new StreamReader(LorlaLio.BF2.Server.Util.Path.RootPath + "bf2.pid");
					// Only the first line is read, with trailing whitespace trimmed, so "1234\r\n"
					// gives 1234.
					Int32 processToKill = Convert.ToInt32(rdr.ReadLine().TrimEnd());
					rdr.Close();
					try {
						// If Kill fails, the PID file is left in place, because Delete is skipped.
						System.Diagnostics.Process.GetProcessById(processToKill).Kill();
						File.Delete(LorlaLio.BF2.Server.Util.Path.RootPath + "bf2.pid");
					} catch {}
				}
			} catch {}

			try {
				if(File.Exists(LorlaLio.BF2.Server.Util.Path.RootPath + "bf2ccd.pid")) {
					StreamReader rdr = new StreamReader(LorlaLio.BF2.Server.Util.Path.RootPath + "bf2ccd.pid");
					Int32 processToKill = Convert.ToInt32(rdr.ReadLine().TrimEnd());
					rdr.Close();
					try {
						System.Diagnostics.Process.GetProcessById(processToKill).Kill();
						File.Delete(LorlaLio.BF2.Server.Util.Path.RootPath + "bf2ccd.pid");
					} catch {}
				}
			} catch {}
		}

		/// <summary>
		/// Enabled by -masterserver, which also needs -masterserveruser and -masterserverpassword;
		/// if either is missing the sync is skipped. It builds client proxies for the master's User
		/// and Session services at the same URIs this daemon registers, then starts the sync
		/// thread.
		/// </summary>
		private static void SetupMasterServer() {
			if(_args["masterserver"] != null) {
				Globals.Log.WriteLog("","Setting up master server sync service");

				if(_args["masterserveruser"] == null) {
					Globals.Log.WriteLog("","Master server user was not specified, aborting sync service.");
					return;
				} else
					Settings.MasterServerUser = _args["masterserveruser"];

				if(_args["masterserverpassword"] == null) {
					Globals.Log.WriteLog("","Master server password was not specified, aborting sync service.");
					return;
				} else
					Settings.MasterServerPassword = _args["masterserverpassword"];

				Settings.MasterServer = _args["masterserver"];

				// Use the server address to setup the objs
				try {
					// A client channel is needed before Activator.GetObject proxies can make
					// outgoing TCP calls.
					ChannelServices.RegisterChannel(new TcpClientChannel(), false);
					// GetObject only creates proxies; no network call happens until the first
					// method call, so an unreachable master is first noticed in MasterServerCheck.
					Settings.MasterServerUserObj = (IUser)Activator.GetObject(typeof(IUser), String.Format("tcp://{0}/BF2/User.soap",Settings.MasterServer));
					Settings.MasterServerSessionObj = (ISession)Activator.GetObject(typeof(ISession), String.Format("tcp://{0}/BF2/Session.soap",Settings.MasterServer));
				} catch(Exception ex) {
					Globals.Log.WriteLog("","Error setting remoting channels to master server: " + ex.Message);
					return;
				}

				// Start the thread for the server sync
				Globals.Log.WriteLog("","Starting master server sync thread");
				Thread masterSync = new Thread(new ThreadStart(MasterServerCheck));
				masterSync.IsBackground = true;
				masterSync.Start();
			}
		}

		/// <summary>
		/// Every 60 seconds it logs into the master server with a challenge-response hash, replaces
		/// the local user list with the master's users, and logs out again. A failed login waits
		/// one interval and retries.
		/// </summary>
		private static void MasterServerCheck() {
			int threadSleepTime = 60 * 1000;

			try {
				while(true) {
					try {
						// The challenge is combined with the password locally, so only the hash is
						// sent to Login.
						string challenge = Settings.MasterServerSessionObj.GetChallengeHash(Settings.MasterServerUser);
						string ourHashedPassword = Password.GeneratePasswordHash(challenge,Settings.MasterServerPassword);

						// A local Session instance is used only to report this daemon's version
						// during login.
						Session SObj = new Session();
						Settings.MasterServerToken = Settings.MasterServerSessionObj.Login(Settings.MasterServerUser,ourHashedPassword,SObj.GetDaemonVersion());

					} catch(Exception e) {
						Globals.Log.WriteLog("","Could not connect to the master server: " + e.Message);
						Thread.Sleep(threadSleepTime);
						continue;
					}

					try {
						dsdUsers users = Settings.MasterServerUserObj.GetUsers(Settings.MasterServerToken);
						// On success the master's user set replaces the in-memory users; on
						// failure the local users stay as they were.
						Users.SetUsers(users);

						Globals.Log.WriteLog("","Users syncronized with master server");
					} catch(Exception e) {
						Globals.Log.WriteLog("","Could not get the users from the master server: " + e.Message);
					} finally {
						try {
							// Logout runs whether or not the user fetch worked, and its own errors
							// are ignored, so the session token is released on every pass.
							Settings.MasterServerSessionObj.Logout(Settings.MasterServerToken);
						} catch {}
					}

					Thread.Sleep(threadSleepTime);
				}
			} catch(ThreadAbortException) {

			} catch(Exception ex) {
				// Any other escaping error is logged and ends the thread, which stops syncing
				// until the daemon restarts.
				Globals.Log.WriteLog("","Error in MasterServerCheck thread: " + ex.ToString());
			}
		}

	} // class

} // namespace
