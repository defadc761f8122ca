using System;
using System.Data;
using System.Threading;

using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;

namespace LorlaLio.BF2.Server.RCON
{
	/// <summary>
	/// This class is a small wrapper for the connection object.
	/// It handles all of the common things you need, such as connecting, getting version, etc...
	/// This is not a complete, and may never be complete implementation of Remote Admin in .NET
	/// Not all features of Remote admin are complete either, but common game functions are in this
	/// class(For the most part).
	/// </summary>
	public class Command
	{
		/// <summary>
		/// This Enum defines how a player should be swiched to.
		/// </summary>
		public enum SwitchTypes
		{
			/// <summary>
			/// The player will be switched to the other team, after their next death.
			/// </summary>
			NextDeath = 1,
			/// <summary>
			/// The player will be switched to the other team, and respawned on an vehicle slot.
			/// </summary>
			NowAndMove = 2,
			/// <summary>
			/// The player will only be switched, but respawned in the same spot, so they will not keep their vehicle.
			/// </summary>
			NowNoMove = 3
		}

		private evtHandleException _handleException;

		public event evtHandleException HandleException
		{
			add{_handleException += value;}
			remove{_handleException -= value;}
		}

		/// <summary>
		/// Member Variables
		/// </summary>
		private string _adminName = "Admin";
		/// <summary>Connection object</summary>
		private Connection _rc;
		private string _host;
		private string _password;
		private int _port;
		private bool _connectRet;

        private static string _lastLoadedServerName = "";

        public static string LastLoadedServerName
        {
            get
            {
                return _lastLoadedServerName;
            }
            set
            {
                lock (_lastLoadedServerName)
                {
                    _lastLoadedServerName = value;
                }
            }
        }
	
		/// <summary>
		/// Default Constructor
		/// </summary>
		public Command()
		{}

		/// <summary>
		/// This constructor takes a connection object.
		/// </summary>
		/// <param name="cn">Connection Object</param>
		public Command(Connection cn)
		{
			_rc = cn;
		}
	
		/// <summary>
		/// Connects to the game server.
		/// </summary>
		/// <param name="Host">IP to Connect to.</param>
		/// <param name="Port">TCP Port to Connect to.</param>
		/// <param name="Password">Password to Connect to the game server.</param>
		/// <param name="MSTimeout">Timeout Milliseconds</param>
		/// <returns>True if it succeeded, False if login failed.</returns>
		public bool Connect(string Host, int Port, string Password, int MSTimeout)
		{
			if(Host == "0.0.0.0")
			{
				_host = "127.0.0.1";
			}
			else
			{
				_host = Host;
			}
			
			_port = Port;
			_password = Password;

			System.Threading.Thread t = new System.Threading.Thread(new ThreadStart(this.ConnectThread));
			t.IsBackground = false;
			t.Start();

			if(t.Join(MSTimeout))
			{
				return _connectRet;
			}
			else
			{
				t.Abort();
				return false;
			}
		}

		private void ConnectThread()
		{
			_connectRet = false;
			
			_rc = new Connection(_host, _port, _password);
			_rc.AdminName = _adminName;
			_connectRet = _rc.Connect();

			if(_connectRet)
			{
				//only set if connection was made.
				_rc.HandleException += new evtHandleException(this._rc_HandleException);
			}
		}

		private void _rc_HandleException(Exception e, ref bool RetryCommand)
		{
			if(_handleException != null)
			{
				_handleException(e, ref RetryCommand);
			}
		}
	
		/// <summary>
		/// Disconnects from the Game Server
		/// </summary>
		public void Disconnect()
		{
			_rc.Disconnect();
		}
	
		/// <summary>
		/// Connection Object
		/// </summary>
		public Connection Connection
		{
			get
			{
				return _rc;
			}
		}
	
		/// <summary>
		/// True if the connection has been sucessfully connected.
		/// </summary>
		public bool WasConnected
		{
			get
			{
				return _rc.WasConnected;
			}
		}
	
		/// <summary>
		/// Default admin name, which will appear in game.
		/// </summary>
		public string AdminName
		{
			get
			{
				return _adminName;
			}
			set
			{
				_adminName = value;
			}
		}

        public string ExecCommand(string Command)
        {
            return _rc.SendCommand(Command);
        }

        public string[] ExecCommand(string[] Commands)
        {
            return _rc.SendCommand(Commands);
        }
	
		/// <summary>
		/// Checks that the version of the game is compatable with the commands you
		/// are using.  That is, it will check your current version, to make sure
		/// it is compatible with the commands used in RA V3-A.
		/// </summary>
		/// <returns>
		/// Array of String containing the output of the command.
		/// "COMPAT=True" as the last line if the server is compatible.
		/// String.Empty as the last line, and Array contains a list of
		/// the commands the server is missing, if not compatible.
		/// </returns>
		public string[] Check()
		{
			return _rc.SendCommand("bf2cc check").TrimEnd().Split('\t');
		}

		public dsdGameInfo GetGameInfo()
		{
			string[] cmdArray ="exec sv.getServerName,exec sv.Password,exec sv.getAllowFreeCam,exec sv.getAllowExternalViews,exec sv.getAllowNoseCam,exec sv.getHitIndicator,exec sv.maxPlayers,exec sv.getNumPlayersNeededToStart,exec sv.getStartDelay,exec sv.getEndDelay,exec sv.getSpawnTime,exec sv.getManDownTime,exec sv.getTicketRatio,exec sv.getRoundsPerMap,exec sv.getTimeLimit,exec sv.getScoreLimit,exec sv.getSoldierFriendlyFire,exec sv.getVehicleFriendlyFire,exec sv.getSoldierSplashFriendlyFire,exec sv.getVehicleSplashFriendlyFire,exec sv.getTKPunishEnabled,exec sv.getTKNumPunishToKick,exec sv.getTKPunishByDefault,exec sv.getVoteTime,exec sv.getVotingEnabled,exec sv.getMinPlayersForVoting,exec sv.getTimeBeforeRestartMap,exec sv.getAutoBalanceTeam,exec sv.getTeamRatioPercent,exec sv.getAutoRecord,exec sv.getDemoIndexURL,exec sv.getDemoDownloadURL,exec sv.getAutoDemoHook,exec sv.getSponsorText,exec sv.getSponsorLogoURL,exec sv.getAdminScript,exec sv.getWelcomeMessage,exec sv.EndOfRoundDelay,exec sv.NotEnoughPlayersRestartDelay,exec sv.CommunityLogoURL,exec sv.autoBalanceTeam,exec sv.useGlobalRank,exec sv.useGlobalUnlocks,exec sv.radioSpamInterval,exec sv.radioMaxSpamFlagCount,exec sv.radioBlockedDurationTime,exec sv.demoQuality,exec sv.numReservedSlots,exec sv.friendlyFireWithMines,mm printRunningConfig,exec sv.teamVoteOnly,exec sv.noVehicles,exec sv.coopBotRatio,exec sv.coopBotCount,exec sv.coopBotDifficulty,exec sv.MaxRank,exec sv.MinUnlockLevel,exec sv.MaxUnlockLevel".Split(',');
			
			//Send Commands in a batch.
			System.Collections.Hashtable ht = SendBatch(cmdArray);

			//Send Data to a strongly type DataSet
			dsdGameInfo dsGameInfo = new dsdGameInfo();
			dsdGameInfo.GameInfoRow drGI = dsGameInfo.GameInfo.NewGameInfoRow();
			drGI.GameInfoID = 1;
			//set server name and last loaded server name
			drGI.ServerName = Convert.ToString(ht["exec sv.getServerName"]);
			LastLoadedServerName = drGI.ServerName;

			drGI.ServerPassword = Convert.ToString(ht["exec sv.Password"]);
			drGI.AllowFreeCam = (Convert.ToString(ht["exec sv.getAllowFreeCam"]) != "0");
			drGI.AllowExternalViews = (Convert.ToString(ht["exec sv.getAllowExternalViews"]) != "0");
			drGI.AllowNoseCam = (Convert.ToString(ht["exec sv.getAllowNoseCam"]) != "0");
			drGI.ShowHitIndicator = (Convert.ToString(ht["exec sv.getHitIndicator"]) != "0");
			drGI.DeathCamType = 0; //Patch 1.And.2 does NOT support this.
			drGI.MaxPlayers = Convert.ToInt32(ht["exec sv.maxPlayers"]);
			drGI.PlayersToStart = Convert.ToInt32(ht["exec sv.getNumPlayersNeededToStart"]);
			drGI.StartDelay = Convert.ToInt32(ht["exec sv.getStartDelay"]);
			drGI.EndDelay = Convert.ToInt32(ht["exec sv.getEndDelay"]);
			drGI.SpawnTime = Convert.ToInt32(ht["exec sv.getSpawnTime"]);
			drGI.ManDownTime = Convert.ToInt32(ht["exec sv.getManDownTime"]);
			drGI.TicketRatio = Convert.ToInt32(ht["exec sv.getTicketRatio"]);
			drGI.RoundsPerMap = Convert.ToInt32(ht["exec sv.getRoundsPerMap"]);
			//Convert Seconds back to Minutes, for UI.
			drGI.TimeLimit = Convert.ToInt32(Convert.ToInt32(ht["exec sv.getTimeLimit"])/60);
			drGI.ScoreLimit = Convert.ToInt32(ht["exec sv.getScoreLimit"]);
			drGI.SoldierFF = Convert.ToInt32(ht["exec sv.getSoldierFriendlyFire"]);
			drGI.VehicleFF = Convert.ToInt32(ht["exec sv.getVehicleFriendlyFire"]);
			drGI.SoldierFFSplash = Convert.ToInt32(ht["exec sv.getSoldierSplashFriendlyFire"]);
			drGI.VehicleFFSplash = Convert.ToInt32(ht["exec sv.getVehicleSplashFriendlyFire"]);
			drGI.TKPunishEnabled = (Convert.ToString(ht["exec sv.getTKPunishEnabled"]) != "0");
			drGI.TKsToKick = Convert.ToInt32(ht["exec sv.getTKNumPunishToKick"]);
			drGI.TKPunishByDefault = (Convert.ToString(ht["exec sv.getTKPunishByDefault"]) != "0");
			drGI.VoteTime = Convert.ToInt32(ht["exec sv.getVoteTime"]);
			drGI.VotingEnabled = (Convert.ToString(ht["exec sv.getVotingEnabled"]) != "0");
			drGI.MinPlayersVote = Convert.ToInt32(ht["exec sv.getMinPlayersForVoting"]);
			drGI.RestartMapDelay = Convert.ToInt32(ht["exec sv.getTimeBeforeRestartMap"]); 
			drGI.AutoBalanceEnabled = (Convert.ToString(ht["exec sv.getAutoBalanceTeam"]) != "0");
			drGI.TeamRatioPercent = Convert.ToInt32(ht["exec sv.getTeamRatioPercent"]);
			drGI.AutoRecordDemo = (Convert.ToString(ht["exec sv.getAutoRecord"]) != "0");
			drGI.DemoIndexURL = Convert.ToString(ht["exec sv.getDemoIndexURL"]);
			drGI.DemoDownloadURL = Convert.ToString(ht["exec sv.getDemoDownloadURL"]);
			drGI.AutoDemoHook = Convert.ToString(ht["exec sv.getAutoDemoHook"]);
			drGI.SponsorText = Convert.ToString(ht["exec sv.getSponsorText"]);
			drGI.SponsorLogoURL = Convert.ToString(ht["exec sv.getSponsorLogoURL"]);
			drGI.AdminScript = Convert.ToString(ht["exec sv.getAdminScript"]);
			//BandwidthChoke = APPEAR TO DO NOTHING IN VERSIONS 1.3+, DEFAULT SHOULD BE 0
			drGI.BandwidthChoke = "0";
			//Replace the | with new lines, and make them useable for UI
			drGI.WelcomeMessage = Convert.ToString(ht["exec sv.getWelcomeMessage"]).Replace(@"|", "\r\n");
			drGI.EndOfRoundDelay = Convert.ToInt32(ht["exec sv.EndOfRoundDelay"]);
			drGI.CommunityLogoURL = Convert.ToString(ht["exec sv.CommunityLogoURL"]);
			drGI.NotEnoughPlayersRestartDelay = Convert.ToInt32(ht["exec sv.NotEnoughPlayersRestartDelay"]);
			drGI.UseGlobalRank = (Convert.ToString(ht["exec sv.useGlobalRank"]) != "0");
			drGI.UseGlobalUnlocks = (Convert.ToString(ht["exec sv.useGlobalUnlocks"]) != "0");
			drGI.RadioSpamInterval = Convert.ToInt32(ht["exec sv.radioSpamInterval"]);
			drGI.RadioMaxSpamFlagCount = Convert.ToInt32(ht["exec sv.radioMaxSpamFlagCount"]);
			drGI.RadioBlockedDurationTime = Convert.ToInt32(ht["exec sv.radioBlockedDurationTime"]);
			drGI.DemoQuality = Convert.ToInt32(ht["exec sv.demoQuality"]);
            drGI.Ranked = this.GetServerSnapshot().ServerSnap[0].Ranked;
            //Vietnam Fixes, setting these up to catch errors, in case they are not supported.
            try { drGI.ReservedSlots = Convert.ToInt32(ht["exec sv.numReservedSlots"]); } catch { drGI.ReservedSlots = 0; }
            try { drGI.MinesFF = Convert.ToInt32(ht["exec sv.friendlyFireWithMines"]); } catch { drGI.MinesFF = 0; }
            //Handle CustomCommands, even though the rcon does not support retrieving this setting, the UI does, so we can potentially get it from the file...yuck.
            drGI.CustomCommands = "";
            try { drGI.VotingEnableTeamOnly = (Convert.ToString(ht["exec sv.teamVoteOnly"]) != "0"); } catch { drGI.VotingEnableTeamOnly = false; }
            try { drGI.CoopBotRatio = Convert.ToInt32(ht["exec sv.coopBotRatio"]); } catch { drGI.CoopBotRatio = 50; }
            try { drGI.CoopBotCount = Convert.ToInt32(ht["exec sv.coopBotCount"]); } catch { drGI.CoopBotCount = 16; }
            try { drGI.CoopBotDifficulty = Convert.ToInt32(ht["exec sv.coopBotDifficulty"]); } catch { drGI.CoopBotDifficulty = 50; }
            try { drGI.InfantryOnly = (Convert.ToString(ht["exec sv.noVehicles"]) != "0"); } catch { drGI.InfantryOnly = false; }
            try { drGI.MaxRank = (Convert.ToString(ht["exec sv.MaxRank"]) != "0"); } catch { drGI.MaxRank = false; }
			string MMSettings = Convert.ToString(ht["mm printRunningConfig"]);
			drGI.ShowTKPunishAnnouncements = Convert.ToInt32(GetMMSetting(MMSettings, "mm_tk_punish.announcepunishments"));
            try { drGI.UnlockLevelMin = (Convert.ToString(ht["exec sv.MinUnlockLevel"]) != "0"); }
            catch { drGI.UnlockLevelMax = 0; }
            try { drGI.UnlockLevelMax = Convert.ToInt16(ht["exec sv.MaxUnlockLevel"]); }
            catch { drGI.UnlockLevelMax = 0; }

			dsGameInfo.GameInfo.AddGameInfoRow(drGI);
			dsGameInfo.AcceptChanges();
			return dsGameInfo;
		}

		public void SetGameInfo(dsdGameInfo dsGameInfo)
		{
			dsdGameInfo.GameInfoRow drGI = dsGameInfo.GameInfo[0];

			System.Collections.ArrayList cmdArray = new System.Collections.ArrayList();

			cmdArray.Add(String.Format("exec sv.setServerName \"{0}\"", QuotedArg(drGI.ServerName)));
			LastLoadedServerName = drGI.ServerName;
			cmdArray.Add(String.Format("exec sv.Password \"{0}\"", QuotedArg(drGI.ServerPassword)));
			cmdArray.Add(String.Format("exec sv.setAllowFreeCam \"{0}\"", Convert.ToInt32(drGI.AllowFreeCam)));
			cmdArray.Add(String.Format("exec sv.setAllowExternalViews \"{0}\"", Convert.ToInt32(drGI.AllowExternalViews)));
			cmdArray.Add(String.Format("exec sv.setAllowNoseCam \"{0}\"", Convert.ToInt32(drGI.AllowNoseCam)));
			cmdArray.Add(String.Format("exec sv.setHitIndicator \"{0}\"", Convert.ToInt32(drGI.ShowHitIndicator)));
			cmdArray.Add(String.Format("exec sv.setNumPlayersNeededToStart \"{0}\"", Convert.ToInt32(drGI.PlayersToStart)));
			cmdArray.Add(String.Format("exec sv.setStartDelay \"{0}\"", Convert.ToInt32(drGI.StartDelay)));
			cmdArray.Add(String.Format("exec sv.setEndDelay \"{0}\"", Convert.ToInt32(drGI.EndDelay)));
			cmdArray.Add(String.Format("exec sv.setSpawnTime \"{0}\"", Convert.ToInt32(drGI.SpawnTime)));
			cmdArray.Add(String.Format("exec sv.setManDownTime \"{0}\"", Convert.ToInt32(drGI.ManDownTime)));
			cmdArray.Add(String.Format("exec sv.setTicketRatio \"{0}\"", Convert.ToInt32(drGI.TicketRatio)));
			cmdArray.Add(String.Format("exec sv.setRoundsPerMap \"{0}\"", Convert.ToInt32(drGI.RoundsPerMap)));
			//Covert to Seconds for the game server.
			cmdArray.Add(String.Format("exec sv.setTimeLimit \"{0}\"", Convert.ToInt32(drGI.TimeLimit*60)));
			cmdArray.Add(String.Format("exec sv.setScoreLimit \"{0}\"", Convert.ToInt32(drGI.ScoreLimit)));
			cmdArray.Add(String.Format("exec sv.setSoldierFriendlyFire \"{0}\"", Convert.ToInt32(drGI.SoldierFF)));
			cmdArray.Add(String.Format("exec sv.setVehicleFriendlyFire \"{0}\"", Convert.ToInt32(drGI.VehicleFF)));
			cmdArray.Add(String.Format("exec sv.setSoldierSplashFriendlyFire \"{0}\"", Convert.ToInt32(drGI.SoldierFFSplash)));
			cmdArray.Add(String.Format("exec sv.setVehicleSplashFriendlyFire \"{0}\"", Convert.ToInt32(drGI.VehicleFFSplash)));
			//Not 100% Sure these are working, but they are sent.
			cmdArray.Add(String.Format("exec sv.setTKPunishEnabled \"{0}\"", Convert.ToInt32(drGI.TKPunishEnabled)));
			cmdArray.Add(String.Format("exec sv.setTKNumPunishToKick \"{0}\"", Convert.ToInt32(drGI.TKsToKick)));
			cmdArray.Add(String.Format("exec sv.setTKPunishByDefault \"{0}\"", Convert.ToInt32(drGI.TKPunishByDefault)));
			cmdArray.Add(String.Format("exec sv.setVoteTime \"{0}\"", Convert.ToInt32(drGI.VoteTime)));
			cmdArray.Add(String.Format("exec sv.setVotingEnabled \"{0}\"", Convert.ToInt32(drGI.VotingEnabled)));
			cmdArray.Add(String.Format("exec sv.setMinPlayersForVoting \"{0}\"", Convert.ToInt32(drGI.MinPlayersVote)));
			cmdArray.Add(String.Format("exec sv.setTimeBeforeRestartMap \"{0}\"", Convert.ToInt32(drGI.RestartMapDelay))); 
			cmdArray.Add(String.Format("exec sv.setAutoBalanceTeam \"{0}\"", Convert.ToInt32(drGI.AutoBalanceEnabled)));
			cmdArray.Add(String.Format("exec sv.setTeamRatioPercent \"{0}\"", Convert.ToInt32(drGI.TeamRatioPercent)));
			cmdArray.Add(String.Format("exec sv.setAutoRecord \"{0}\"", Convert.ToInt32(drGI.AutoRecordDemo)));
			cmdArray.Add(String.Format("exec sv.setDemoIndexURL \"{0}\"", QuotedArg(drGI.DemoIndexURL)));
			cmdArray.Add(String.Format("exec sv.setDemoDownloadURL \"{0}\"", QuotedArg(drGI.DemoDownloadURL)));
			cmdArray.Add(String.Format("exec sv.setAutoDemoHook \"{0}\"", QuotedArg(drGI.AutoDemoHook)));
			cmdArray.Add(String.Format("exec sv.setSponsorText \"{0}\"", QuotedArg(drGI.SponsorText)));
			cmdArray.Add(String.Format("exec sv.setSponsorLogoURL \"{0}\"", QuotedArg(drGI.SponsorLogoURL)));
			cmdArray.Add(String.Format("exec sv.setAdminScript \"{0}\"", QuotedArg(drGI.AdminScript)));
			//Cannot contain " Chars, so replace with ''.
			//Replace the New Line chars with | The MAX Server cares about this.
			cmdArray.Add(String.Format("exec sv.setWelcomeMessage \"{0}\"", drGI.WelcomeMessage.Replace("\n", "").Replace("\r", "|").Replace(@"""", "''")));
			cmdArray.Add(String.Format("exec sv.EndOfRoundDelay \"{0}\"", drGI.EndOfRoundDelay));
			cmdArray.Add(String.Format("exec sv.CommunityLogoURL \"{0}\"", QuotedArg(drGI.CommunityLogoURL)));
			cmdArray.Add(String.Format("exec sv.NotEnoughPlayersRestartDelay {0}", drGI.NotEnoughPlayersRestartDelay));
			cmdArray.Add(String.Format("exec sv.useGlobalRank {0}", Convert.ToInt32(drGI.UseGlobalRank)));
			cmdArray.Add(String.Format("exec sv.useGlobalUnlocks {0}", Convert.ToInt32(drGI.UseGlobalUnlocks)));
			cmdArray.Add(String.Format("exec sv.radioSpamInterval {0}", drGI.RadioSpamInterval));
			cmdArray.Add(String.Format("exec sv.radioMaxSpamFlagCount {0}", drGI.RadioMaxSpamFlagCount));
			cmdArray.Add(String.Format("exec sv.radioBlockedDurationTime {0}", drGI.RadioBlockedDurationTime));
			cmdArray.Add(String.Format("exec sv.demoQuality {0}", drGI.DemoQuality));
			//Vietnam Fixes
			if(!drGI.IsMinesFFNull())
			{
				cmdArray.Add(String.Format("exec sv.friendlyfirewithmines {0}", drGI.MinesFF));
			}

			//Voting BF2CC Patch
            if (!drGI.IsVotingEnableTeamOnlyNull()) { cmdArray.Add(String.Format("exec sv.teamVoteOnly {0}", Convert.ToInt32(drGI.VotingEnableTeamOnly))); }

			//Co-Op
			if(!drGI.IsCoopBotCountNull()) { cmdArray.Add(String.Format("exec sv.coopBotCount {0}", drGI.CoopBotCount)); }
			if(!drGI.IsCoopBotDifficultyNull()) { cmdArray.Add(String.Format("exec sv.coopBotDifficulty {0}", drGI.CoopBotDifficulty)); }
			if(!drGI.IsCoopBotRatioNull()) { cmdArray.Add(String.Format("exec sv.coopBotRatio {0}", drGI.CoopBotRatio)); }

			//Ranked
			string iMaxRank = "0";
			if (!drGI.IsMaxRankNull() && drGI.MaxRank)
				iMaxRank = "1";
			if(!drGI.IsMaxRankNull()) { cmdArray.Add(String.Format("exec sv.MaxRank {0}", iMaxRank)); }

			this.SendBatch((string[])cmdArray.ToArray(System.Type.GetType("System.String")));
		}

		public string GetMMSetting(string data, string settingname)
		{
			string[] dataarray = data.Split('\n');
			foreach (string sb in dataarray)
			{
				if (sb.ToLower().StartsWith(settingname.ToLower()))
				{
					string[] split = sb.Split(' ');
					return split[1];
				}
			}
			return "";
		}

		/// <summary>
		/// Say, Sends Current message.
		/// </summary>
		/// <param name="SayText">Text for Message</param>
		public void Say(string SayText)
		{
			_rc.SendCommand(String.Format("exec game.sayAll \"{0}\"", QuotedArg(SayText)));
		}

		/// <summary>
		/// Gets the Players Needed To Start Round
		/// </summary>
		/// <returns>As an int</returns>
		public int GetPlayersNeededToStart()
		{
			try { return Convert.ToInt32(_rc.SendCommand("exec sv.numPlayersNeededToStart")); }
			catch { return 0; }
		}

		/// <summary>
		/// Gets the default number of tickets can be set back to when using gameLogic.resetNumberOfTickets
		/// </summary>
		/// <param name="TeamNumber"></param>
		/// <returns></returns>
		public int GetDefaultNumberOfTickets(int TeamNumber)
		{
			try { return Convert.ToInt32(_rc.SendCommand(String.Format("exec gameLogic.getDefaultNumberOfTickets {0}", TeamNumber))); }
			catch { return -1; }
		}

		/// <summary>
		/// Gets the CURRENT Number of Tickets for the specified team.
		/// </summary>
		/// <param name="TeamNumber">1 or 2 for the Team and Algorithem Number!</param>
		/// <returns></returns>
		public int GetCurrentTickets(int TeamNumber)
		{
			try { return Convert.ToInt32(_rc.SendCommand(String.Format("exec gameLogic.getNumberOfTickets {0}", TeamNumber))); }
			catch { return -1; }
		}

		/// <summary>
		/// Sets the amount of tickets for the team.
		/// </summary>
		/// <param name="TeamNumber"></param>
		/// <param name="TicketCount"></param>
		public void SetCurrentTickets(int TeamNumber, int TicketCount)
		{
			_rc.SendCommand(String.Format("exec gameLogic.setNumberOfTickets {0}, {1}", TeamNumber, TicketCount));
		}

		/// <summary>
		/// Gets the Ending Ticket Loss per Minute.
		/// (At the end of rounds tickets will bleed away at this speed to favor some maps).
		/// </summary>
		/// <returns></returns>
		public int GetEndingTicketLoss()
		{
			try { return Convert.ToInt32(_rc.SendCommand("exec gameLogic.getTicketLossAtEndPerMin")); }
			catch { return -1; }
		}

		/// <summary>
		/// Sets the Ending Ticket Loss per Minute.
		/// </summary>
		/// <param name="LossPerMin"></param>
		public void SetEndingTicketLoss(int LossPerMin)
		{
			_rc.SendCommand(String.Format("exec gameLogic.setTicketLossAtEndPerMin {0}", LossPerMin));
		}

		/// <summary>
		/// Gets the Height that supplies are dropped at.
		/// </summary>
		/// <returns></returns>
		public int GetSupplyDropHeight()
		{
			try { return Convert.ToInt32(_rc.SendCommand("exec gameLogic.supplyDropHeight")); }
			catch { return -1; }
		}

		/// <summary>
		/// Sets the Height that supplies are dropped at.
		/// </summary>
		/// <param name="Height"></param>
		public void SetSupplyDropHeight(int Height)
		{
			_rc.SendCommand(String.Format("exec gameLogic.supplyDropHeight {0}", Height));
		}

		/// <summary>
		/// Retrieves the Time before a new (AI) Wave Spawns.
		/// </summary>
		/// <returns>Wave Time in Seconds</returns>
		public int GetTimeToNextAIWave()
		{
			try { return Convert.ToInt32(_rc.SendCommand("exec gameLogic.timeToNextAIWave")); }
			catch { return -1;}
		}

		/// <summary>
		/// Sets the Time before the next AI Wave Spawns.
		/// </summary>
		/// <param name="WaveTime">Seconds to Wait</param>
		public void SetTimeToNextAIWave(int WaveTime)
		{
			_rc.SendCommand(String.Format("exec gameLogic.timeToNextAIWave {0}", WaveTime));
		}

		/// <summary>
		/// Gets the Ticket Loss per Minute.
		/// (How many tickets the team will lose per minute if there are 128 players on this maps and team.  % of players will increase the ticket loss)
		/// </summary>
		/// <param name="TeamNumber">1 or 2 for the Team and Algorithem Number!</param>
		/// <returns></returns>
		public int GetTeamTicketLoss(int TeamNumber)
		{
			try { return Convert.ToInt32(_rc.SendCommand(String.Format("exec gameLogic.getTicketLossPerMin {0}", TeamNumber))); }
			catch { return -1; }
		}

		/// <summary>
		/// Sets the Ticket Loss per Minute for the specified team.
		/// </summary>
		/// <param name="TeamNumber">1 or 2 for the Team and Algorithem Number!</param>
		/// <param name="TicketLossPerMin"></param>
		public void SetTeamTicketLoss(int TeamNumber, int TicketLossPerMin)
		{
			_rc.SendCommand(String.Format("exec gameLogic.setTicketLossPerMin {0}, {1}", TeamNumber, TicketLossPerMin));
		}

		/// <summary>
		/// Retrieves the Name of the Team at the specified Team Number.
		/// </summary>
		/// <param name="TeamNumber">1 or 2 for the Team and Algorithem Number!</param>
		/// <returns></returns>
		public string GetTeamFlag(int TeamNumber)
		{
			return _rc.SendCommand(String.Format("exec gameLogic.getTeamFlag {0}", TeamNumber));
		}

		/// <summary>
		/// Retrieves the Team Langauge Setting of the Team at the specified Team Number
		/// </summary>
		/// <param name="TeamNumber">1 or 2 for the Team and Algorithem Number!</param>
		/// <returns></returns>
		public string GetTeamLanguage(int TeamNumber)
		{
			return _rc.SendCommand(String.Format("exec gameLogic.getTeamLanguage {0}", TeamNumber));
		}

		/// <summary>
		/// Retrieves the Name of the team at the specified Team Number
		/// </summary>
		/// <param name="TeamNumber">1 or 2 for the Team and Algorithem Number!</param>
		/// <returns></returns>
		public string GetTeamName(int TeamNumber)
		{
			return _rc.SendCommand(String.Format("exec gameLogic.getTeamName {0}", TeamNumber));
		}

		/// <summary>
		/// Sets whether the Server should Auto Balance Players during the round (not just start of round).
		/// </summary>
		/// <param name="AutoBalanceTeam">True to AutoBalance in-round, False to not.</param>
		/// <returns></returns>
		public void SetAutoBalanceTeam(bool AutoBalanceTeam)
		{
			_rc.SendCommand(String.Format("exec sv.setAutoBalanceTeam {0}", Convert.ToInt32(AutoBalanceTeam)));
		}

		/// <summary>
		/// Gets whether the Game server Auto Balances Teams in-round.
		/// </summary>
		/// <returns>True if it does, False if it does not.</returns>
		public bool GetAutoBalanceTeam()
		{
			//0 = No , 1 = Yes.
			string retVal = _rc.SendCommand("exec sv.AutoBalanceTeam");
			retVal = retVal.Substring(0,1);
			if (retVal == "0") { return false; } else return true;
		}

		/// <summary>
		/// Gets the VOIPInfo settings from the server.
		/// </summary>
		/// <returns></returns>
        public dsdVOIP GetVOIPInfo()
        {
            string[] cmdArray ="exec sv.getVOIPEnabled,exec sv.getVOIPQuality,exec sv.getVOIPServerRemote,exec sv.getVOIPServerRemoteIP,exec sv.getVOIPServerPort,exec sv.getVOIPBFClientPort,exec sv.getVOIPBFServerPort,exec sv.getVOIPSharedPassword".Split(',');

            //Send Commands in a batch.
            System.Collections.Hashtable ht = SendBatch(cmdArray);

            //Send Data to a strongly type DataSet
            dsdVOIP dsVOIPInfo = new dsdVOIP();
            dsdVOIP.VOIPInfoRow drVI = dsVOIPInfo.VOIPInfo.NewVOIPInfoRow();
            drVI.VOIPInfoID = 1;
            drVI.IsEnabled = Convert.ToString(ht["exec sv.getVOIPEnabled"]) != "0";
            drVI.Quality = Convert.ToInt32(ht["exec sv.getVOIPQuality"]);
            drVI.IsRemote = Convert.ToString(ht["exec sv.getVOIPServerRemote"]) != "0";
            drVI.ServerRemoteIP = Convert.ToString(ht["exec sv.getVOIPServerRemoteIP"]);
            drVI.ServerPort = Convert.ToInt32(ht["exec sv.getVOIPServerPort"]);
            drVI.BFClientPort = Convert.ToInt32(ht["exec sv.getVOIPBFClientPort"]);
            drVI.BFServerPort = Convert.ToInt32(ht["exec sv.getVOIPBFServerPort"]);
            drVI.SharedPassword = Convert.ToString(ht["exec sv.getVOIPSharedPassword"]);

            dsVOIPInfo.VOIPInfo.AddVOIPInfoRow(drVI);
            dsVOIPInfo.AcceptChanges();
            return dsVOIPInfo;
        }		

		/// <summary>
		/// Sets VOIP Info on the Server, such as Settings.  Does NOT restart the server to use them.
		/// </summary>
		/// <param name="dsVOIPInfo"></param>
        public void SetVOIPInfo(dsdVOIP dsVOIPInfo)
        {
			dsdVOIP.VOIPInfoRow drVI = dsVOIPInfo.VOIPInfo[0];

            System.Collections.ArrayList cmdArray = new System.Collections.ArrayList();

            cmdArray.Add(String.Format("exec sv.setVOIPEnabled \"{0}\"", Convert.ToInt32(drVI.IsEnabled)));
            cmdArray.Add(String.Format("exec sv.setVOIPQuality \"{0}\"", drVI.Quality));
            cmdArray.Add(String.Format("exec sv.setVOIPServerRemote \"{0}\"", Convert.ToInt32(drVI.IsRemote)));
            cmdArray.Add(String.Format("exec sv.setVOIPServerRemoteIP \"{0}\"", QuotedArg(drVI.ServerRemoteIP)));
            cmdArray.Add(String.Format("exec sv.setVOIPServerPort \"{0}\"", drVI.ServerPort));
            cmdArray.Add(String.Format("exec sv.setVOIPBFClientPort \"{0}\"", drVI.BFClientPort));
			cmdArray.Add(String.Format("exec sv.setVOIPBFServerPort \"{0}\"", drVI.BFServerPort));
			cmdArray.Add(String.Format("exec sv.setVOIPSharedPassword \"{0}\"", QuotedArg(drVI.SharedPassword)));

            this.SendBatch((string[])cmdArray.ToArray(System.Type.GetType("System.String")));
        }

		/// <summary>
		/// GetRunningMaplist, This returns a list of all of the maps in the current maplist.
		/// </summary>
		/// <returns>dsdMapInfo Dataset</returns>
        public dsdMapInfo GetMapList()
        {
			int LastMaxPlayers = 0;
            string RetVal = _rc.SendCommand("exec maplist.list");
			// Trim the ending \r's that are generaetd from the RCon protocol, from the END of the list.
            RetVal = RetVal.TrimEnd();
            if (RetVal.StartsWith("error: you are not authorised to use the command 'exec'"))
            {
                throw new VersionNotFoundException("ERROR! BF2CC does NOT Support ModManager Basic R-Con Logins!\nBF2CC ONLY Supports full access R-Con Logins!\n\nYou will now be Disconnected!");
            }
            string[] MapList = RetVal.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

            dsdMapInfo dsMaps = new dsdMapInfo();
            dsdMapInfo.RunningMapsRow drRM;

            int iIndex = 0;
            foreach (string text in MapList)
            {
                iIndex++;
                drRM = dsMaps.RunningMaps.NewRunningMapsRow();
                drRM.RunningMapID = iIndex;
                //Get Map Index
				drRM.Order = Convert.ToInt32(System.Text.RegularExpressions.Regex.Match(text, @"^[0-9]+").Value);
                //Get Map Name
				drRM.MapName = System.Text.RegularExpressions.Regex.Match(text, @"[""].+[""]").Value.Trim('"');
                try
                {
                    //Get MaxPlayers
					string MaxPlayers = System.Text.RegularExpressions.Regex.Match(text, @"[0-9]+$").Value;
					if (MaxPlayers == "")
					{
						//Search for and get maxplayers
						if (LastMaxPlayers == 0)
						{
							LastMaxPlayers = Convert.ToInt32(_rc.SendCommand("exec sv.maxplayers"));
						}
						if (LastMaxPlayers <= 16) { drRM.MaxPlayers = 16; } 
						else if (LastMaxPlayers <= 32) { drRM.MaxPlayers = 32; } 
						else { drRM.MaxPlayers = 64; }
					}
					else
					{
						drRM.MaxPlayers = Convert.ToInt32(MaxPlayers);
					}
                }
                catch
                {
					//defaults to 32 player server size.
					drRM.MaxPlayers = 32;
                }
				drRM.GameMode = System.Text.RegularExpressions.Regex.Match(text, @"gpm_.+[ ]").Value.TrimEnd();
                dsMaps.RunningMaps.AddRunningMapsRow(drRM);
            }

            dsMaps.AcceptChanges();
            return dsMaps;
        }

		/// <summary>
		/// Sets the MapList with the dataset from the UI, clears the current list first.
		/// </summary>
		/// <param name="dsMapInfo">DataSet contianing the runtime map list.</param>
        public void SetMapList(dsdMapInfo dsMapInfo)
        {
            //Clear Current Maplist
			this.ClearMaplist();
            System.Collections.ArrayList cmdArray = new System.Collections.ArrayList();
            DataView dvMaps = new DataView(dsMapInfo.RunningMaps);
            dvMaps.Sort = "Order ASC";

            foreach (DataRowView drv in dvMaps)
            {
                dsdMapInfo.RunningMapsRow drMap = (dsdMapInfo.RunningMapsRow)drv.Row;
				//Added MapName Fix to fix Vietnam Map Names
				drMap.MapName = Maps.FixMapName(drMap.MapName);
                if (drMap.MaxPlayers > 0)
				{
					cmdArray.Add(String.Format("exec maplist.append {0} {1} {2}", LineArg(drMap.MapName.Replace(@" ", "_").ToLower()), LineArg(drMap.GameMode.ToLower()), drMap.MaxPlayers));
				}
                else
				{
					cmdArray.Add(String.Format("exec maplist.append {0} {1}", LineArg(drMap.MapName.Replace(@" ", "_").ToLower()), LineArg(drMap.GameMode.ToLower())));
				}
            }

			this.SendBatch((string[])cmdArray.ToArray(System.Type.GetType("System.String")));
        }

		/// <summary>
		/// Sets the NEXT Map to be run in the list.
		/// </summary>
		/// <param name="MapIndex"></param>
		public void SetNextMap(int MapIndex)
		{
			_rc.SendCommand(String.Format("exec admin.nextLevel {0}", MapIndex));
		}

		/// <summary>
		/// Gets the CURRENT NEXT Map. (The NEXT MAP that will be run).
		/// </summary>
		/// <returns>as INT</returns>
		public int GetNextMap()
		{
			return Convert.ToInt32(_rc.SendCommand("exec admin.nextLevel"));
		}

		/// <summary>
		/// Gets the Current Map
		/// </summary>
		/// <returns>As INT</returns>
		public int GetCurrentMap()
		{
			return Convert.ToInt32(_rc.SendCommand("exec admin.currentLevel"));
		}

		/// <summary>
		/// This runs the NEXT MAP.
		/// </summary>
		public void RunNextLevel()
		{
			_rc.SendCommand("exec admin.runNextLevel");
		}

		/// <summary>
		/// This restarts the current map, starting over the round from 0.
		/// </summary>
		public void RestartMap()
		{
			_rc.SendCommand("exec admin.restartMap");
		}

		public void AppendMap(string MapName, string GameMode, int MaxPlayers)
		{
			//Added MapName Fix to fix Vietnam Map Names
			MapName = Maps.FixMapName(MapName);
			if (MaxPlayers > 0) { _rc.SendCommand(String.Format("exec maplist.append {0} {1} {2}", LineArg(MapName.Replace(@" ","_").ToLower()), LineArg(GameMode.ToLower()), MaxPlayers)); }
			else { _rc.SendCommand(String.Format("exec maplist.append {0} {1}", LineArg(MapName.Replace(@" ","_").ToLower()), LineArg(GameMode.ToLower()))); }
		}

		/// <summary>
		/// Clears the maplist.
		/// </summary>
		public void ClearMaplist()
		{
			_rc.SendCommand("exec maplist.clear");
		}

		/// <summary>
		/// This save the list of displayed maps to the Raptor Maplist. (mapListFile.con and mapListFileMM.con)
		/// </summary>
		public void SaveMaplist()
		{
			_rc.SendCommand("exec maplist.save");
		}

		public void LoadMaplist()
		{
			_rc.SendCommand("exec maplist.load");
		}

		/// <summary>
		/// Removes a map from the Raptor Maplist.
		/// </summary>
		/// <param name="MapIndex"></param>
		public void RemoveMap(int MapIndex)
		{
			_rc.SendCommand(String.Format("exec maplist.remove {0}", MapIndex));
		}

		/// <summary>
		/// This changes the current map or the map that will be played at the next round.  Does not actually change it, just sets which is next in the list, and will play it when the next round starts.
		/// </summary>
		/// <param name="MapIndex">Map Index that will be played.  Index in the Maplist.</param>
		public void ChangeMap(int MapIndex)
		{
			_rc.SendCommand(new string[] {String.Format("exec admin.nextlevel {0}",MapIndex),"exec admin.runnextlevel"});
		}

		public void ChangeMapByName(string MapName, string GPM, string MaxPlayers)
		{
			//fix spaces in name
			MapName = MapName.Replace(" ","_");
            string Cmd = String.Format("map \"{0}\" \"{1}\" {2}", QuotedArg(MapName), QuotedArg(GPM), LineArg(MaxPlayers));
            _rc.SendCommand(Cmd);
		}

		public dsdScoreInfo GetScoreInfo()
		{
			string[] cmdArray ="exec scoreManager.getDeath,exec scoreManager.getKill,exec scoreManager.getAssistKill,exec scoreManager.getInDirectKill,exec scoreManager.getTk,exec scoreManager.getHeal,exec scoreManager.getSoldierRevive,exec scoreManager.getRepair,exec scoreManager.getVehicleRevive,exec scoreManager.getAmmo,exec scoreManager.getFlagCapture,exec scoreManager.getFlagReturn,exec scoreManager.getControlPointCapture,exec scoreManager.getObjective,exec scoreManager.getDriverPassenger,exec scoreManager.getTeamDamage,exec scoreManager.getTeamVehicleDamage,exec scoreManager.getHealScoreLimit,exec scoreManager.getRepairScoreLimit,exec scoreManager.getAmmoScoreLimit,exec scoreManager.getTeamDamageLimit,exec scoreManager.getTeamVehicleDamageLimit".Split(',');
			
			//Send Commands in a batch.
			System.Collections.Hashtable ht = SendBatch(cmdArray);

			//Send Data to a strongly type DataSet
			dsdScoreInfo dsScores = new dsdScoreInfo();
			dsdScoreInfo.ScoreInfoRow drSC = dsScores.ScoreInfo.NewScoreInfoRow();
			drSC.ScoreInfoID = 1;
			drSC.Death = Convert.ToInt32(ht["exec scoreManager.getDeath"]);
			drSC.Kill = Convert.ToInt32(ht["exec scoreManager.getKill"]);
			drSC.AssistKill = Convert.ToInt32(ht["exec scoreManager.getAssistKill"]);
			drSC.InDirectKill = Convert.ToInt32(ht["exec scoreManager.getInDirectKill"]);
			drSC.Tk = Convert.ToInt32(ht["exec scoreManager.getTk"]);
			drSC.Heal = Convert.ToInt32(ht["exec scoreManager.getHeal"]);
			drSC.SoldierRevive = Convert.ToInt32(ht["exec scoreManager.getSoldierRevive"]);
			drSC.Repair = Convert.ToInt32(ht["exec scoreManager.getRepair"]);
			drSC.VehicleRevive = Convert.ToInt32(ht["exec scoreManager.getVehicleRevive"]);
			drSC.Ammo = Convert.ToInt32(ht["exec scoreManager.getAmmo"]);
			drSC.FlagCapture = Convert.ToInt32(ht["exec scoreManager.getFlagCapture"]);
			drSC.FlagReturn = Convert.ToInt32(ht["exec scoreManager.getFlagReturn"]);
			drSC.ControlPointCapture = Convert.ToInt32(ht["exec scoreManager.getControlPointCapture"]);
			drSC.Objective = Convert.ToInt32(ht["exec scoreManager.getObjective"]);
			drSC.DriverPassenger = Convert.ToInt32(ht["exec scoreManager.getDriverPassenger"]);
			drSC.TeamDamage = Convert.ToInt32(ht["exec scoreManager.getTeamDamage"]);
			drSC.TeamVehicleDamage = Convert.ToInt32(ht["exec scoreManager.getTeamVehicleDamage"]);
			drSC.HealScoreLimit = Convert.ToInt32(ht["exec scoreManager.getHealScoreLimit"]);
			drSC.RepairScoreLimit = Convert.ToInt32(ht["exec scoreManager.getRepairScoreLimit"]);
			drSC.AmmoScoreLimit = Convert.ToInt32(ht["exec scoreManager.getAmmoScoreLimit"]);
			drSC.TeamDamageLimit = Convert.ToInt32(ht["exec scoreManager.getTeamDamageLimit"]);
			drSC.TeamVehicleDamageLimit = Convert.ToInt32(ht["exec scoreManager.getTeamVehicleDamageLimit"]);
			dsScores.ScoreInfo.AddScoreInfoRow(drSC);
			dsScores.AcceptChanges();
			return dsScores;
		}

		/// <summary>
		/// Used to Set Scores, or possible the order scores appear, as well as Limits for each.
		/// </summary>
		/// <param name="dsScoreInfo"></param>
		public void SetScoreInfo(dsdScoreInfo dsScoreInfo)
		{
			dsdScoreInfo.ScoreInfoRow drSC = dsScoreInfo.ScoreInfo[0];

			System.Collections.ArrayList cmdArray = new System.Collections.ArrayList();

			cmdArray.Add(String.Format("exec scoreManager.setDeath \"{0}\"", drSC.Death));
			cmdArray.Add(String.Format("exec scoreManager.setKill \"{0}\"", drSC.Kill));
			cmdArray.Add(String.Format("exec scoreManager.setAssistKill \"{0}\"", drSC.AssistKill));
			cmdArray.Add(String.Format("exec scoreManager.setInDirectKill \"{0}\"", drSC.InDirectKill));
			cmdArray.Add(String.Format("exec scoreManager.setTk \"{0}\"", drSC.Tk));
			cmdArray.Add(String.Format("exec scoreManager.setHeal \"{0}\"", drSC.Heal));
			cmdArray.Add(String.Format("exec scoreManager.setSoldierRevive \"{0}\"", drSC.SoldierRevive));
			cmdArray.Add(String.Format("exec scoreManager.setRepair \"{0}\"", drSC.Repair));
			cmdArray.Add(String.Format("exec scoreManager.setVehicleRevive \"{0}\"", drSC.VehicleRevive));
			cmdArray.Add(String.Format("exec scoreManager.setAmmo \"{0}\"", drSC.Ammo));
			cmdArray.Add(String.Format("exec scoreManager.setFlagCapture \"{0}\"", drSC.FlagCapture));
			cmdArray.Add(String.Format("exec scoreManager.setFlagReturn \"{0}\"", drSC.FlagReturn));
			cmdArray.Add(String.Format("exec scoreManager.setControlPointCapture \"{0}\"", drSC.ControlPointCapture));
			cmdArray.Add(String.Format("exec scoreManager.setObjective \"{0}\"", drSC.Objective));
			cmdArray.Add(String.Format("exec scoreManager.setDriverPassenger \"{0}\"", drSC.DriverPassenger));
			cmdArray.Add(String.Format("exec scoreManager.setTeamDamage \"{0}\"", drSC.TeamDamage));
			cmdArray.Add(String.Format("exec scoreManager.setTeamVehicleDamage \"{0}\"", drSC.TeamVehicleDamage));
			cmdArray.Add(String.Format("exec scoreManager.setHealScoreLimit \"{0}\"", drSC.HealScoreLimit));
			cmdArray.Add(String.Format("exec scoreManager.setRepairScoreLimit \"{0}\"", drSC.RepairScoreLimit));
			cmdArray.Add(String.Format("exec scoreManager.setAmmoScoreLimit \"{0}\"", drSC.AmmoScoreLimit));
			cmdArray.Add(String.Format("exec scoreManager.setTeamDamageLimit \"{0}\"", drSC.TeamDamageLimit));
			cmdArray.Add(String.Format("exec scoreManager.setTeamVehicleDamageLimit \"{0}\"", drSC.TeamVehicleDamageLimit));

			this.SendBatch((string[])cmdArray.ToArray(System.Type.GetType("System.String")));
		}

		public dsdServerInfo GetServerInfo()
		{
			string[] cmdArray ="exec sv.getInterfaceIP,exec sv.getGameSpyPort,exec sv.internet,exec sv.allowNATNegotiation,exec sv.getPunkBuster,exec sv.serverPort".Split(',');
			
			//Send Commands in a batch.
			System.Collections.Hashtable ht = SendBatch(cmdArray);

			//Send Data to a strongly type DataSet
			dsdServerInfo dsServers = new dsdServerInfo();
			dsdServerInfo.ServerInfoRow drSI = dsServers.ServerInfo.NewServerInfoRow();
			drSI.ServerInfoID = 1;
			drSI.GameIP = Convert.ToString(ht["exec sv.getInterfaceIP"]);
			drSI.GamePort = Convert.ToInt32(ht["exec sv.serverPort"]);
			drSI.GamespyPort = Convert.ToInt32(ht["exec sv.getGameSpyPort"]);
			drSI.IsInternet = (Convert.ToString(ht["exec sv.internet"]) != "0");
			drSI.AllowNATNegotiate = (Convert.ToString(ht["exec sv.allowNATNegotiation"]) != "0");
			drSI.PunkbusterEnabled = (Convert.ToString(ht["exec sv.getPunkBuster"]) != "0");
			dsServers.ServerInfo.AddServerInfoRow(drSI);
			dsServers.AcceptChanges();
			return dsServers;
		}

		/// <summary>
		/// Sends the server info settings (interface IP, ports, internet, NAT and PunkBuster) to the server.
		/// </summary>
		/// <param name="dsServerInfo"></param>
		public void SetServerInfo(dsdServerInfo dsServerInfo)
		{
			dsdServerInfo.ServerInfoRow drSI = dsServerInfo.ServerInfo[0];

			System.Collections.ArrayList cmdArray = new System.Collections.ArrayList();
			
			cmdArray.Add(String.Format("exec sv.interfaceIP \"{0}\"", QuotedArg(drSI.GameIP)));
			cmdArray.Add(String.Format("exec sv.gameSpyPort \"{0}\"", drSI.GamespyPort));
			cmdArray.Add(String.Format("exec sv.internet \"{0}\"", Convert.ToInt32(drSI.IsInternet)));
			cmdArray.Add(String.Format("exec sv.allowNATNegotiation {0}", Convert.ToInt32(drSI.AllowNATNegotiate)));
			cmdArray.Add(String.Format("exec sv.punkBuster \"{0}\"", Convert.ToInt32(drSI.PunkbusterEnabled)));

			this.SendBatch((string[])cmdArray.ToArray(System.Type.GetType("System.String")));
		}

		/// <summary>
		/// This is a snapshop of Server Variables that change RUNTIME, not Game Server Settings.
		/// </summary>
		/// <returns>dsdServerSnap Dataset, use to Bind Directly to WinForm Controls.</returns>
		public dsdServerSnap GetServerSnapshot()
		{
			dsdServerSnap dsServSnap = new dsdServerSnap();
			dsdServerSnap.ServerSnapRow srSSRow = dsServSnap.ServerSnap.NewServerSnapRow();
			string[] SnapData = _rc.SendCommand("bf2cc si").TrimEnd('\n').Split('\t');

			srSSRow.Version = SnapData[0];
			srSSRow.Status = SnapData[1];
			srSSRow.MaxPlayers = Convert.ToInt32(SnapData[2]);
			srSSRow.ConnectedPlayers = Convert.ToInt32(SnapData[3]);
			srSSRow.JoiningPlayers = Convert.ToInt32(SnapData[4]);
			srSSRow.CurrentMap = SnapData[5];
			srSSRow.NextMap = SnapData[6];
			srSSRow.ServerName = SnapData[7];
			LastLoadedServerName = SnapData[7];
			srSSRow.Team1Name = SnapData[8];
			srSSRow.Team1TicketState = SnapData[9];
			srSSRow.Team1StartTickets = Convert.ToInt32(SnapData[10]);
			srSSRow.Team1Tickets = Convert.ToInt32(SnapData[11]);
			srSSRow.Team1TicketChange = FixDec(SnapData[12]);
			srSSRow.Team2Name = SnapData[13];
			srSSRow.Team2TicketState = SnapData[14];
			srSSRow.Team2StartTickets = Convert.ToInt32(SnapData[15]);
			srSSRow.Team2Tickets = Convert.ToInt32(SnapData[16]);
			srSSRow.Team2TicketChange = FixDec(SnapData[17]);
			//In the beginning of round on 1942 server, it will fly out of range.  Added this to prevent hang.
			if (Convert.ToInt64(SnapData[18]) > Int32.MaxValue) { SnapData[18] = "0"; } 
			srSSRow.SecondsElapsed = Convert.ToInt32(SnapData[18]);
			srSSRow.SecondsRemaining = Convert.ToInt32(SnapData[19]);
			srSSRow.GameMode = SnapData[20];
			srSSRow.ModName = SnapData[21];
			srSSRow.WorldSize = SnapData[22];
			srSSRow.TimeLimit = Convert.ToInt32(SnapData[23]);
			srSSRow.AutoBalanceEnabled = (SnapData[24] == "1");
			srSSRow.Ranked = (SnapData[25] == "1");
			srSSRow.Team1Players = Convert.ToInt32(SnapData[26]);
			srSSRow.Team2Players = Convert.ToInt32(SnapData[27]);
			srSSRow.ServerWallTime = FixDec(SnapData[28]);
			//Added for Vietnam Patch 1.5 and Above
			if (SnapData[29] == "Unknown object or method!") { throw new VersionNotFoundException("ERROR! You are running an OLD version of the BF2 Dedicated Server.\nBF2CC ONLY Supports the most current BF2 Dedicated Server!"); }
			srSSRow.ReservedSlots = Convert.ToInt32(SnapData[29]);
			dsServSnap.ServerSnap.AddServerSnapRow(srSSRow);			
			dsServSnap.AcceptChanges();
			return dsServSnap;
		}

		/// <summary>
		/// Used for CultureInfo, not neccessary in .NET 2/2.0, helps for 1.1, and 1.0
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		private decimal FixDec(string s)
		{
			if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator != ".")
			{
				s = s.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			}
			return Convert.ToDecimal(s);
		}

		/// <summary>
		/// Stops the Game Server, and wait.
		/// </summary>
		public void StopServer()
		{
			_rc.SendCommand("exec quit");
		}

		/// <summary>
		/// Sets the Welcome Message for Players.
		/// </summary>
		/// <param name="Message"></param>
		public void SetWelcomeMessage(string Message)
		{
			_rc.SendCommand(String.Format("exec sv.setWelcomeMessage \"{0}\"", Message.Replace("\n","").Replace("\r","|").Replace(@"""", "''")));
		}

		/// <summary>
		/// Gets the Welcome Message the players receive.
		/// </summary>
		/// <returns>String Message.  Replaced | to proper \r\n</returns>
		public string GetWelcomeMessage()
		{
			return _rc.SendCommand("exec sv.getWelcomeMessage").Replace("|","\r\n");
		}

		/// <summary>
		/// Sets Game Mod God Mode ON or OFF.  This gives players Infinite Ammo and No Jets or AC-130 Attacks.
		/// </summary>
		/// <param name="GodModeOn">True for ON, or False for OFF.</param>
		public void SetGodModeStatus(bool GodModeOn)
		{
			_rc.SendCommand(String.Format("exec gameLogic.godMode {0}",Convert.ToInt32(GodModeOn)));
		}

		/// <summary>
		/// Gets the Game Mod God Mode Status.
		/// </summary>
		/// <returns>True or False based on the setting.</returns>
		public bool GetGodModeStatus()
		{
			return Convert.ToInt32(_rc.SendCommand("exec gameLogic.godMode")) != 0;
		}

		/// <summary>
		/// Gets the Maximum Level of View Distance allowed for vehicles, only for vehicles.  Soldiers stay at normal settings.
		/// </summary>
		/// <returns>Distance as INT</returns>
		public int GetMaximumLOVDistance()
		{
			try { return Convert.ToInt32(_rc.SendCommand(String.Format("exec gameLogic.maximumLevelViewDistance"))); }
			catch { return -1; }
		}

		/// <summary>
		/// Sets the Maximum Level of View Distance allowed for Vehicles, only for vehicles.  Soldiers stay at normal settings.
		/// </summary>
		/// <param name="LOVDistance">Distance</param>
		public void SetMaxLOVDistance(int LOVDistance)
		{
			_rc.SendCommand(String.Format("exec gameLogic.maximumLevelViewDistance {0}", LOVDistance));
		}

		/// <summary>
		/// Gets the Number of Rounds to be played on the current map.
		/// </summary>
		/// <returns>as int, default should be 1</returns>
		public int GetNumberOfRounds()
		{
			try { return Convert.ToInt32(_rc.SendCommand("exec gameLogic.nrOfRounds")); }
			catch { return -1; }
		}

		/// <summary>
		/// Sets the Number of Rounds to be played on the next map when it starts.  (Cannot set the number of rounds on the CURRENT map, too late.  Only set it for the next map when it starts).
		/// </summary>
		/// <param name="Rounds">Number of Rounds</param>
		public void SetNumberOfRounds(int Rounds)
		{
			_rc.SendCommand(String.Format("exec gameLogic.nrOfRounds {0}", Rounds));
		}

		/// <summary>
		/// Resets the Round, from 0.  Players will join that team again, they will all lose their kill/death/tk/assist/revive/heal/repair/etc status as well.  Ticket Kills and seconds will also be lost.
		/// </summary>
		public void ResetRound()
		{
			_rc.SendCommand("exec gameLogic.reset");
		}

		/// <summary>
		/// Toggles the Game Server to pause or unpause, using MODE A or B.
		/// </summary>
		public string TogglePause()
		{
			return _rc.SendCommand("exec gameLogic.togglePause");
		}

		/// <summary>
		/// Sends BF2CC Command to Pause a game server.  This pauses a server paused my the Round being Restarted by Raptor.
		/// </summary>
		public void Pause()
		{
			_rc.SendCommand("bf2cc pause");
		}

		/// <summary>
		/// Sends BF2CC Command to Unpause a game server from Command.Pause.  This only works on servers that are paused BF2CC Command.Pause, not paused from gamelogic.pausetoggle.
		/// </summary>
		public void Unpause()
		{
			_rc.SendCommand("bf2cc unpause");
		}

		public string GetPlayerHash(int PlayerID)
		{
			return _rc.SendCommand(String.Format("bf2cc getplayerhash {0}", PlayerID));
		}

		/// <summary>
		/// Gets the Player List, and places them in a dataset for easy access.
		/// </summary>
		/// <returns>dsdPlayerList Dataset</returns>
		public dsdPlayerList GetPlayerList()
		{
			string RetVal = _rc.SendCommand(String.Format("bf2cc pl"));
			dsdPlayerList dsPlayers = new dsdPlayerList();
			dsPlayers.PlayerList.Constraints.Clear();

			if (RetVal == "\n" || RetVal == "") { return dsPlayers; } 
			
			RetVal = RetVal.TrimEnd();
			string[] Players = RetVal.Split('\r');
			
			foreach (string text in Players)
			{
				string[] Parms = text.Split('\t');
				dsPlayers.PlayerList.AddPlayerListRow(
					Convert.ToInt32(Parms[0])
					,Parms[1]
					,Convert.ToInt32(Parms[2])
					,Parms[4]!="0"
					,Parms[5]!="0"
					,Parms[6]!="0"
					,Parms[7]!="0"
					,Parms[8]!="0"
					,Parms[9]!="0"
					,Convert.ToInt32(Parms[10])
					,Parms[11]!="0"
					,Parms[12]!="0"
					,Fix(Parms[13])
					,Convert.ToInt32(Parms[14])
					,Parms[15]!="0"
					,Parms[16]!="0"
					,Convert.ToInt32(Parms[17])
					,Parms[18]
					,Convert.ToInt32(Parms[3])
                    ,Convert.ToInt32(Parms[31])
                    ,Convert.ToInt32(Parms[36])
                    ,Convert.ToInt32(Parms[37])
					,Convert.ToInt32(Parms[32])
                    ,Convert.ToInt32(Parms[19])
                    ,Convert.ToInt32(Parms[20])
                    ,Convert.ToInt32(Parms[21])
                    ,Convert.ToInt32(Parms[22])
                    ,Convert.ToInt32(Parms[23])
                    ,Convert.ToInt32(Parms[24])
                    ,Convert.ToInt32(Parms[25])
                    ,Convert.ToInt32(Parms[26])
                    ,Convert.ToInt32(Parms[27])
                    ,Convert.ToInt32(Parms[28])
                    ,Convert.ToInt32(Parms[29])
                    ,Convert.ToInt32(Parms[30])
                    ,Parms[33]
                    ,Parms[34]
                    ,Fix(Parms[35])
                    ,Parms[38]
                    ,Parms[39]
                    ,Parms[40]
                    ,Convert.ToInt32(Parms[41])
                    ,Parms[42]
                    ,Convert.ToInt32(Parms[43])
                    ,Convert.ToInt32(Parms[44])
                    ,Convert.ToInt32(Parms[45])
                    );
            }
			return dsPlayers;
		}

		/// <summary>
		/// Fixes a number to support other international cultures by replacing the 
		/// comma or period with the proper decimal value.
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		private double Fix(string s)
		{
			if (System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator != ".")
			{
				s = s.Replace(".", System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			}
			return Convert.ToDouble(s);
		}

		/// <summary>
		/// Kicks a player by PID.
		/// </summary>
		/// <param name="PlayerID">PID: 1-64 ID number.</param>
		public void KickPlayerByID(int PlayerID)
		{
			_rc.SendCommand(String.Format("exec admin.kickPlayer {0}",PlayerID));
		}


		/// <summary>
		/// Kicks a player by Name.
		/// </summary>
		/// <param name="PlayerName">Player Name</param>
		public void PBKickPlayer(string PlayerName, int Minutes, string Reason, string PrivateReason, int PBID)
		{
			_rc.SendCommand(String.Format("exec PB_SV_Kick {0} {1} \"{2}\" \"{3}\"", PBID, Minutes, QuotedArg(Reason), QuotedArg(PrivateReason)));
		}
		public void PBKickPlayer(string PlayerName, int Minutes, string Reason, int PBID)
		{
			_rc.SendCommand(String.Format("exec PB_SV_Kick {0} {1} \"{2}\" \"\"", PBID, Minutes, QuotedArg(Reason)));
		}

		/// <summary>
		/// Kicks a player by Name.
		/// </summary>
		/// <param name="PlayerName">Player Name</param>
		public void KickPlayerByName(string PlayerName)
		{
			_rc.SendCommand(String.Format("exec admin.kickPlayerByName \"{0}\"", QuotedArg(PlayerName)));
		}

		/// <summary>
		/// Bans a player by Player ID.
		/// </summary>
		/// <param name="PlayerID">Player ID</param>
		/// <param name="BanTime">Time in Minutes to Ban</param>
		public void BanPlayerByID(int PlayerID, string BanTime)
		{
			_rc.SendCommand(String.Format("exec admin.banPlayer {0} {1}", PlayerID, LineArg(BanTime)));
		}

		/// <summary>
		/// Bans a player by PID.
		/// </summary>
		/// <param name="PlayerID">PID: 1-64 ID number.</param>
		public void BanPlayerByKey(int PlayerID, string BanTime)
		{
			_rc.SendCommand(String.Format("exec admin.banPlayerKey {0} {1}", PlayerID, LineArg(BanTime)));
		}
		
		/// <summary>
		/// Mod Manager Ban Command, This command will add a ban to the Mod Manager Ban List, this is used with Websites, as BF2 will NOT use it to enforce Bans and do this itself in the future.
		/// </summary>
		/// <param name="PlayerID"></param>
		/// <param name="BannedBy"></param>
		/// <param name="BanTime"></param>
		/// <param name="Reason"></param>
		/// <returns></returns>
		public void MMBanPlayerByKey(int PlayerID, string BannedBy, string BanTime, string Reason)
		{
            //Mod Manager 0 Admin, Does not work with User IDs
            _rc.SendCommand(String.Format("ban {0} {1} \"{2}\"", PlayerID, LineArg(BanTime), QuotedArg(Reason)));
		}

		public bool MMAddBan(string Hash, string Name, string IP, string byAdmin, string Reason, string ProfileID, string Period, string BanMethod)
		{
			string RetVal = _rc.SendCommand(String.Format("bm addBan {8} {0}{1}{0} {0}{2}{0} {0}{3}{0} {0}{4}{0} {0}{5}{0} {0}{6}{0} {0}{7}{0}","\"",QuotedArg(Name),QuotedArg(Period),QuotedArg(IP),QuotedArg(Hash),QuotedArg(ProfileID),QuotedArg(byAdmin),QuotedArg(Reason),LineArg(BanMethod)));
			if (RetVal.StartsWith("Ban added"))
			{
				return true;
			} 
			else 
			{ 
				return false;
			}
		}

		public bool MMEditBan(string OrigIPorHash, string newHash, string Name, string IP, string byAdmin, string Reason, string ProfileID, string Period,string BanMethod)
		{
			//Using PBID because Mod Manager BUG has reversed parameters in 1.3 and 0.9
			//Wanted to be compatilbe with older versions of Mod Manager.
			string RetVal = _rc.SendCommand(String.Format("bm updateBan {4} {9} {0}{1}{0} {0}{2}{0} {0}{3}{0} {0}{5}{0} {0}{6}{0} {0}{7}{0} {0}{8}{0} {0}{0}","\"",QuotedArg(Name),QuotedArg(Period),QuotedArg(IP),LineArg(OrigIPorHash), QuotedArg(newHash), QuotedArg(ProfileID), QuotedArg(byAdmin), QuotedArg(Reason),LineArg(BanMethod)));
			if (RetVal.StartsWith("Ban updated"))
			{
				return true;
			} 
			else 
			{ 
				return false;
			}
		}

		/// <summary>
		/// Permanently bans the player to the Ban List File by their respective unique player key.
		/// You may now manually insert permanent bans for players that are NOT connected on your NEXT round.
		/// This is to support website interactions with banning people, you cannot prevent players already on the server.
		/// 
		/// Calls the dll which overrides this feature, so it stays active permanently in the server.
		/// </summary>
		/// <param name="key">Player Key</param>change
		public void BanPlayerManualByKey(string key)
		{
			_rc.SendCommand(String.Format("exec admin.addKeytoBanlist \"{0}\"", QuotedArg(key)));
		}
			
		/// <summary>
		/// Bans the player by unique player key for the specified bantime, in minutes.
		/// You may now manually insert permanent bans for players that are NOT connected on your NEXT round.
		/// This is to support website interactions with banning people, you cannot prevent players already on the server.
		/// 
		/// Calls the dll which overrides this feature, so it stays active permanently in the server.
		/// </summary>
		/// <param name="key">Player Key</param>
		/// <param name="bantime">Time in Minutes to Ban</param>
		public void BanPlayerManualByKey(string key, string bantime)
		{
			_rc.SendCommand(String.Format("exec admin.addKeytoBanlist \"{0}\" {1} ", QuotedArg(key), LineArg(bantime)));
		}

		/// <summary>
		/// Unbans a player by the unique player key.
		/// </summary>
		/// <param name="key">Player Key to unban</param>
		public string UnBanPlayer(string key)
		{
            return _rc.SendCommand("unban " + LineArg(key));
		}

		/// <summary>
		/// Gets all BANNED KEYS
		/// </summary>
		/// <returns></returns>
		public string[] GetBannedKeys()
		{
			return _rc.SendCommand("exec admin.listBannedKeys").Split('\n');
		}
		
		/// <summary>
		/// Gets all BANNED Addresses
		/// </summary>
		/// <returns></returns>
		public string[] GetBannedAddresses()
		{
			return _rc.SendCommand("exec admin.listBannedAddresses").Split('\n');
		}

        /// <summary>
        /// Gets a dump of the entire untouched Banlist.
        /// </summary>
        /// <returns>RAW Banlist as String.</returns>
		public string GetBanList()
		{
			return _rc.SendCommand("banlist");
		}
        /// <summary>
        /// Clears the entire Banlist
        /// </summary>
        public void ClearBanList()
        {
            _rc.SendCommand("clearbans");
        }
		
		/// <summary>
		/// Switches a player by Player ID.
		/// </summary>
		/// <param name="PlayerID">PL ID.</param>
		public void SwitchPlayer(int PlayerID)
		{
			_rc.SendCommand(String.Format("bf2cc switchplayer {0}", PlayerID));
		}
        public void ReloadBanlist()
        {
            string ret = _rc.SendCommand("bm reloadBans");
            Console.WriteLine("Reload Bans = " + ret);
        }
		/// <summary>
		/// Switches a player to the next Team.
		/// </summary>
		/// <param name="PlayerID">PL ID</param>
		/// <param name="SwitchType">Enum which Defines How they will be Switched</param>
		public void SwitchPlayer(int PlayerID, SwitchTypes SwitchType)
		{
			_rc.SendCommand(String.Format("bf2cc switchplayer {0} {1}", PlayerID, Convert.ToInt32(SwitchType)));
		}
		
		/// <summary>
		/// Kills a player by Player ID.
		/// </summary>
		/// <param name="PlayerID">PL ID.</param>
		public void KillPlayer(int PlayerID)
		{
			_rc.SendCommand(String.Format("bf2cc killplayer {0}", PlayerID));
		}

		/// <summary>
		/// Flings a playewr into the air with the specified height and spin, use high numbers for height and spin.
		/// </summary>
		/// <param name="PlayerID">PL ID.</param>
		/// <param name="Height">Height in meters</param>
		public void FlingPlayer(int PlayerID, int Height)
		{
			_rc.SendCommand(String.Format("bf2cc fling {0}\t{1}", PlayerID, Height));
		}
		
		/// <summary>
		/// Sends a chat message from the SERVER into the initial game server chat stream.
		/// Unlike the other functions that use %player%, this function REQUIRES the TEXT to contain the player name.
		/// </summary>
		/// <param name="ChatMessage">Message</param>
		public void SendServerChat(string ChatMessage)
		{
			_rc.SendCommand(String.Format("bf2cc sendserverchat {0}",LineArg(ChatMessage)));
		}

		/// <summary>
		/// Sets the PRIVATE Admin Name, this will only use this for Admin Chat, and not the Server Chat Name.
		/// Must be run before SendAdminChat, and at startup.
		/// </summary>
		/// <param name="AdminName">String containing separated list of every player you wish to have admin permissions.  They can use !adminlogin to get permissions</param>
		public void SetAdminName(string AdminName)
		{
			_rc.SendCommand(String.Format("bf2cc setadminname {0}",LineArg(AdminName)));
		}
		
		/// <summary>
		/// Gets an array of usernames that can utilize !adminlogin in the actual BF2 Game.
		/// </summary>
		/// <returns>string array of player names.</returns>
		public string[] GetAdminList()
		{
			string RetVal = _rc.SendCommand("bf2cc getadminlist");
			return RetVal.TrimEnd('\n').Split('\r');
		}
		
		/// <summary>
		/// Sends a chat message to the Admin Chat ONLY!  This will not show in the initial chat stream.
		/// Only players with the !login UserName.
		/// </summary>
		/// <param name="AdminName">Admin Name.</param>
		/// <param name="ChatMessage">Message</param>
		public void SendAdminChat(string AdminName, string ChatMessage)
		{
            string messageStr = String.Format("bf2cc sendadminchat {0}\t{1}",LineArg(AdminName), LineArg(ChatMessage));
            _rc.SendCommand(messageStr);
		}
		
		/// <summary>
		/// Gets an array of the last messages in the chat stream.
		/// </summary>
		/// <returns>String Array.  Each line is separated by \n. \n last in the sequence designates an empty result.</returns>
		public string[] GetClientChatBuffer()
		{
			string RetVal = _rc.SendCommand("bf2cc clientchatbuffer");
			RetVal = RetVal.TrimEnd('\n');
			return RetVal.Split('\r');
		}

		/// <summary>
		/// Gets an array of the last messages in the server chat stream.
		/// </summary>
		/// <returns>String Array.  Each line is separated by \n. \n last in the sequence designates an empty result.</returns>
		public string[] GetServerChatBuffer()
		{
			string RetVal = _rc.SendCommand("bf2cc serverchatbuffer");
			RetVal = RetVal.TrimEnd('\n');
			return RetVal.Split('\r');
		}

		/// <summary>
		/// Requests a player's screenshot with the Width, Height, and position specified (PERCENTAGE!)
		/// This command remains experimental until otherwise confirmed.
		/// </summary>
		/// <param name="PlayerName"></param>
		/// <param name="Width"></param>
		/// <param name="Height"></param>
		/// <param name="XPct"></param>
		/// <param name="YPct"></param>
		/// <param name="SampleRate"></param>
		/// <returns></returns>
		public string PBRequestScreenshot(string PlayerName, int Width, int Height, int XPct, int YPct, int SampleRate)
		{
			// Get Current Screenshot ID
			string RetVal = "pb"+_rc.SendCommand("exec PB_SV_SSNEXT")+".png";
			//Batch the commands		
			SendBatch(new string[] {"exec PB_SV_SSSRATE "+SampleRate.ToString()
									, "exec PB_SV_SsXPCT "+XPct.ToString()
									, "exec PB_SV_SsYPCT "+YPct.ToString()
									, "exec PB_SV_SSWIDTH "+Width
									, "exec PB_SV_SSHEIGHT "+Height
									, "exec PB_SV_GETSS \""+QuotedArg(PlayerName)+"\""});
			return RetVal;
		}

		/// <summary>
		/// Mod Manager NEW Feature - Adds a Nick to reserved slots list.
		/// </summary>
		/// <param name="Nick">Name of Player</param>
		public void ResSlotsAddNick(string Nick)
		{
			_rc.SendCommand(String.Format("exec reservedSlots.addNick \"{0}\"", QuotedArg(Nick)));
		}

        public void ResSlotsClear()
        {
            _rc.SendCommand(String.Format("exec reservedSlots.clear"));
        }

        public void ResSlotsSave()
        {
            _rc.SendCommand(String.Format("exec reservedSlots.save"));
        }

		/// <summary>
		/// Mod Manager NEW Feature - Removes a Nick from Reserved slots list.
		/// </summary>
		/// <param name="Nick">Name of Player in List</param>
		public void ResSlotsRemoveNick(string Nick)
		{
			_rc.SendCommand(String.Format("exec reservedSlots.removeNick \"{0}\"", QuotedArg(Nick)));
		}

		/// <summary>
		/// Mod Manager NEW Feature - Calls the ResSlotsList to retrieve a list of players on the Reserved slots.
		/// </summary>
		/// <returns>Array of strings containing players</returns>
		public string[] ResSlotsList()
		{
            string retVal = _rc.SendCommand(String.Format("exec reservedSlots.list"));
            retVal = retVal.Replace("\r\n", "\n");
            return retVal.Split('\n');
		}

        #region Private Internal Functions
        /// <summary>
        /// Sends all commands in a batch for better performance.  This works by sending all commands with
        /// \n new lines.  The Hastable uses the original string as the key, so you can determine what 
        /// the value is from.  Since we send and receive an \n new lines, if a command fails, it will
        /// not distort the return data, and our count will still be the same.
        /// </summary>
        /// <param name="Commands"></param>
        /// <returns></returns>
        private System.Collections.Hashtable SendBatch(string[] Commands)
        {
            string[] ret = _rc.SendCommand(Commands);

			if (ret.Length != Commands.Length)
			{
				throw new ApplicationException("Length of returned commands does not match send commands.");
			}

            System.Collections.Hashtable RetVals = new System.Collections.Hashtable();

            for (int x = 0; x < ret.Length; x++)
            {
                if (RetVals.ContainsKey(Commands[x]))
                {
                    RetVals.Add(Commands[x] + "_" + Convert.ToString(x), ret[x].TrimEnd());
                }
                else
                {
                    RetVals.Add(Commands[x], ret[x].TrimEnd());
                }
            }

            return RetVals;
        }

        /// <summary>
        /// Keeps a value on a single command line, since commands are separated by new lines.
        /// </summary>
        private static string LineArg(string value)
        {
            if (value == null) { return value; }
            return value.Replace("\r", " ").Replace("\n", " ");
        }

        /// <summary>
        /// Prepares a value for a quoted argument: single line, and " replaced with '' as the server cannot take " inside quotes.
        /// </summary>
        private static string QuotedArg(string value)
        {
            if (value == null) { return value; }
            return LineArg(value).Replace(@"""", "''");
        }
        #endregion
    }
}
