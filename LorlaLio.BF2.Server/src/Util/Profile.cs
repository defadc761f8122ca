using System;
using System.IO;
using System.Text;
using System.Data;
using System.Xml;

using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.Util
{
	public class Profile
	{
		public static string[] GetList()
		{
			string[] list = Directory.GetFiles(Path.RootPath,"*.profile");
			for(int i=0; i<list.Length; i++)
				list[i] = System.IO.Path.GetFileName(list[i]).Replace(".profile","");
		
			return list;
		}//GetList

		public static void DeleteAllProfiles()
		{
			//Delete all profiles.
			foreach(string f in Directory.GetFiles(Path.RootPath,"*.profile"))
				File.Delete(f);
		}//DeleteAllProfiles

		public static void SaveProfile(string ProfileName, DataSet dsProfile)
		{
			dsProfile.AcceptChanges();
			string filename = GetProfileFilename(ProfileName);
			if(File.Exists(filename)) File.Delete(filename);
			dsProfile.WriteXml(filename,XmlWriteMode.IgnoreSchema);
		}//SaveProfile

		public static void SaveRunningAsProfile(string ProfileName, LorlaLio.BF2.Server.RCON.Command cmd)
		{
			DataSet ds = GetRunningProfile(cmd);
			SaveProfile(ProfileName, ds);
		}//SaveRunningAsProfile

		public static void DeleteProfile(string ProfileName)
		{
			if (ProfileName.ToLower() == "default")
				throw new ApplicationException("You cannot delete the default profile");

			string filename = GetProfileFilename(ProfileName);
			if(File.Exists(filename))
				File.Delete(filename);
		}

		public static string LoadProfile(string ProfileName, LorlaLio.BF2.Server.RCON.Command cmd)
		{
			string filename = GetProfileFilename(ProfileName);
			if(!File.Exists(filename))
				return string.Format("Profile {0} does not exist.", ProfileName);

			DataSet profile;
			try
			{
				//Read by column name, as a saved running profile lacks some columns
				profile = GetProfile(ProfileName);
			}
			catch
			{
				return string.Format("Could not load profile {0}, XML file is invalid.", ProfileName);
			}

			dsdServerInfo ServerInfo = new dsdServerInfo();
			dsdGameInfo GameInfo = new dsdGameInfo();
			dsdScoreInfo ScoreInfo = new dsdScoreInfo();
			dsdMapInfo Maps = new dsdMapInfo();
			dsdVOIP VOIPInfo = new dsdVOIP();

			dsdServerInfo.ServerInfoRow RunningServerInfo = null;
			dsdGameInfo.GameInfoRow RunningGameInfo = null;

			if(cmd.WasConnected)
			{
				try
				{
					RunningServerInfo = cmd.GetServerInfo().ServerInfo[0];
					RunningGameInfo = cmd.GetGameInfo().GameInfo[0];
				}
				catch{}
			}

			//Copy all the data to the data set objects
			ServerInfo.ServerInfo.Rows.Add(profile.Tables["ServerInfo"].Rows[0].ItemArray);
			GameInfo.GameInfo.Rows.Add(profile.Tables["GameInfo"].Rows[0].ItemArray);
			ScoreInfo.ScoreInfo.Rows.Add(profile.Tables["ScoreInfo"].Rows[0].ItemArray);
			foreach(DataRow dr in profile.Tables["RunningMaps"].Rows)
				Maps.RunningMaps.Rows.Add(dr.ItemArray);
			VOIPInfo.VOIPInfo.Rows.Add(profile.Tables["VOIPInfo"].Rows[0].ItemArray);

			//Send all the data back to the server
			cmd.SetServerInfo(ServerInfo);
			cmd.SetGameInfo(GameInfo);
			cmd.SetScoreInfo(ScoreInfo);
			cmd.SetMapList(Maps);
			cmd.SetVOIPInfo(VOIPInfo);

			if(!GameInfo.GameInfo[0].IsShowTKPunishAnnouncementsNull())
				cmd.ExecCommand("mm setParam mm_tk_punish announcePunishments " + GameInfo.GameInfo[0].ShowTKPunishAnnouncements);

			//See if server needs to reset
			StringBuilder sb = new StringBuilder();
			if(RunningGameInfo != null)
			{
				//If the NAT settings changed...
				if(RunningServerInfo.AllowNATNegotiate != ServerInfo.ServerInfo[0].AllowNATNegotiate)
					sb.Append(string.Format("NAT negotiation from {0} to {1}\r\n", RunningServerInfo.AllowNATNegotiate, ServerInfo.ServerInfo[0].AllowNATNegotiate));

				//If the IP settings changed...
				if(RunningServerInfo.GameIP != ServerInfo.ServerInfo[0].GameIP)
					sb.Append(string.Format("Game server IP from {0} to {1}\r\n", RunningServerInfo.GameIP, ServerInfo.ServerInfo[0].GameIP));

				//If the port settings changed...
				if(RunningServerInfo.GamePort != ServerInfo.ServerInfo[0].GamePort)
					sb.Append(string.Format("Game server port from {0} to {1}\r\n", RunningServerInfo.GamePort, ServerInfo.ServerInfo[0].GamePort));

				//If the port settings changed...
				if(RunningServerInfo.GamespyPort != ServerInfo.ServerInfo[0].GamespyPort)
					sb.Append(string.Format("Gamespy port from {0} to {1}\r\n", RunningServerInfo.GamespyPort, ServerInfo.ServerInfo[0].GamespyPort));

				//if the network settings changed...
				if(RunningServerInfo.IsInternet != ServerInfo.ServerInfo[0].IsInternet)
					sb.Append(string.Format("Internet mode from {0} to {1}\r\n", RunningServerInfo.IsInternet, ServerInfo.ServerInfo[0].IsInternet));

				//If the punkbuster settings changed...
				if(RunningServerInfo.PunkbusterEnabled != ServerInfo.ServerInfo[0].PunkbusterEnabled)
					sb.Append(string.Format("Punkbuster mode from {0} to {1}\r\n", RunningServerInfo.PunkbusterEnabled, ServerInfo.ServerInfo[0].PunkbusterEnabled));

				//If the unlock setting changed...
				if(RunningGameInfo.UseGlobalUnlocks != GameInfo.GameInfo[0].UseGlobalUnlocks)
					sb.Append(string.Format("Global unlocks from {0} to {1}\r\n", RunningGameInfo.UseGlobalUnlocks, GameInfo.GameInfo[0].UseGlobalUnlocks));

				//If the global rank setting changed...
				if(RunningGameInfo.UseGlobalRank != GameInfo.GameInfo[0].UseGlobalRank)
					sb.Append(string.Format("Global rank from {0} to {1}\r\n", RunningGameInfo.UseGlobalRank, GameInfo.GameInfo[0].UseGlobalRank));

				//If the max players changed...
				if(RunningGameInfo.MaxPlayers != GameInfo.GameInfo[0].MaxPlayers)
					sb.Append(string.Format("Max players from {0} to {1}\r\n", RunningGameInfo.MaxPlayers, GameInfo.GameInfo[0].MaxPlayers));

				//If the password changed...
				if(RunningGameInfo.ServerPassword != GameInfo.GameInfo[0].ServerPassword)
					sb.Append(string.Format("Server password from \"{0}\" to \"{1}\"\r\n", RunningGameInfo.ServerPassword, GameInfo.GameInfo[0].ServerPassword));

				//If the ranked setting changed...
				if(RunningGameInfo.Ranked != GameInfo.GameInfo[0].Ranked)
					sb.Append(string.Format("Ranked settings from {0} to {1}\r\n", RunningGameInfo.Ranked, GameInfo.GameInfo[0].Ranked));
				
				//If the reserved slots setting changed...
				if(RunningGameInfo.ReservedSlots != GameInfo.GameInfo[0].ReservedSlots)
					sb.Append(string.Format("Reserved Slots from {0} to {1}\r\n", RunningGameInfo.ReservedSlots, GameInfo.GameInfo[0].ReservedSlots));

				//If the max unlock setting changed...
				if(RunningGameInfo.UnlockLevelMax != GameInfo.GameInfo[0].UnlockLevelMax)
					sb.Append(string.Format("Max Unlock from {0} to {1}\r\n", RunningGameInfo.UnlockLevelMax, GameInfo.GameInfo[0].UnlockLevelMax));

				//If the min unlock setting changed...
				if(RunningGameInfo.UnlockLevelMin != GameInfo.GameInfo[0].UnlockLevelMin)
					sb.Append(string.Format("Min Unlock from {0} to {1}\r\n", RunningGameInfo.UnlockLevelMin, GameInfo.GameInfo[0].UnlockLevelMin));
			}

			if(sb.Length > 0)
				return "The following changes require a server restart\r\n\r\n" + sb.ToString();

			return "";
		}//LoadProfile

		public static DataSet GenerateDefaultProfile(string SettingsFolder)
		{
			return GenerateDefaultProfile(
				SettingsFolder + "serversettings.con",
				SettingsFolder + "maplist.con");						  
		}
		public static DataSet GenerateDefaultProfile(string ServerSettingsFile, string MapListFile)
		{
			dsdServerInfo ServerInfo = new dsdServerInfo();
			dsdGameInfo GameInfo = new dsdGameInfo();
			dsdMapInfo MapInfo = new dsdMapInfo();
			dsdScoreInfo ScoreInfo = new dsdScoreInfo();
			dsdVOIP VOIPInfo = new dsdVOIP();

			//
			//Set some default values
			//NOTE:  Make sure to verify entry below in ref'ed table
			//
			ServerInfo.ServerInfo.AddServerInfoRow(
				1, "0.0.0.0", 16567, 29900, "0.0.0.0", 6711, 
				true, false, true, Password.GenerateRandomPassword());

			#region default profile table vars
			GameInfo.GameInfo.AddGameInfoRow(
				1, "Yet Another BF2CC Hosted Server", "", //ServerInfo 3
				true,  //UseGlobalUnlocks  4
				true, //UseGlobalRank 5
				true, //MetricsEnabled 6
				true, //Ranked 7
				0, //UnlockLevelMin 8
				32, //UnlockLevelMax 9
				2, //ReservedSlots 10
				15, 15, //Round Delays 12, 13
				10, 10, //Weapon and vehicle Delays 14, 15
				100, //MaxPlayers 16
				3, 0, 0, //FF %'s 17-19
				100, 100, 100, 100,  //TicketRatio %, SoldierSpawn%, 
									  //AlliedVehicleSpawn%, AxisVehicleSpawn% 20-23
				true, //KickBackToSP 24
				7, //MaxRounds  25
				false, //TKPunishEnabled 26
				true, //TKPunishByDefault 27
				90, //TKsToKick 28
				10, //TKTimeLimit 29
				15, //TKAutoForgive 30
				false, //ShowTKPunishAnnouncements 31
				100, //MinPlayersKickIdle 32
				false, //MortarIdleKills 33
				"", //ModReloadCommands 34
				"", //ModReloadCmdBeforeRestart 35
				"", //ModRestartCommands 36
				"modmanager", //fix 1048 37
				"http://www.servercontrol.example", //38
				"http://www.servercontrol.example/images/logo.jpg", //39
				"Welcome to yet another BF2CC managed server.|This is a public server, please show respect.", //40
				"0", //41
				15, //AutoBalanceThreshold 42
				"", //ProfileOpenSound 43
				15, //MaxVotesPerProfile 44
				true, //AllowTKProtectionToBeAutoDisabled 45
				true, //AllowTKPunishToBeAutoDisabled 46
				6, //MinTimeElapsedUntilAutoTKDisableTime 47
				6, //MinPlayersUntilAutoTKDisable 48
				30, //AdministratorGracePeriod 49
				1, //ModReloadChangedFilesOnly 50
				true, //ModRestartSkipBackup 51
				0, //ModReloadDelay 52
				"bf2142", //mod 53
				0, //Killcam 54
				2, //survivor bonus 55
				"", //ref_analyst 56
				16, //network download rate limit 57
				50, //team ratio 58
				50, //team ratio hard 59
				false, //Use Background Save 60
				false, //DYN_AntiPubBan 61
				false, //show health bars in UniversalLogger plugin 62
				false, //hide health bars untill in same squad 63
				5 //heal rate per second 64
				);
			#endregion

			//NOTE:  Make sure to verify entry above in ref'ed table
			//
			#region scoringinfo
			ScoreInfo.ScoreInfo.AddScoreInfoRow(
				1,0,2,1,1,-4,1,2,1,2,1,5,2,4,5,1,-1,-2,
				100, //FlagCaptureScore 19
				100, //FlagCaptureScoreTeamwork 20
				100, //FlagTakenScore 21
				50, //CommanderXpMultiplier 22
				25); //InfantryXpMultiplier 23
			#endregion
			
			
			VOIPInfo.VOIPInfo.AddVOIPInfoRow(
				1,false, "", 
				55125, 55123, 55124, "", 3, true);
			//
			// Get default references for new profile
			//
			dsdGameInfo.GameInfoRow g = GameInfo.GameInfo[0];
			dsdServerInfo.ServerInfoRow s = ServerInfo.ServerInfo[0];
			dsdVOIP.VOIPInfoRow v = VOIPInfo.VOIPInfo[0];

			// Get references to other tables
			dsdMapInfo.RunningMapsDataTable rm = MapInfo.RunningMaps;

			//
			//  Parse various other preset vars from maplist.con and serversettings.con
			//
			#region Parse Server settings
			if(ServerSettingsFile != "")
			{
				StreamReader ServerSettingsReader = null;
				try
				{
					ServerSettingsReader = new StreamReader(ServerSettingsFile);
				}
				catch{}
				if(ServerSettingsReader != null)
				{
					string line = ServerSettingsReader.ReadLine();
					while(line != null)
					{
						try
						{
							string var, val;
							int i = line.IndexOf(" ");
							if(i<0)
							{
								var = line;
								val = "";
							}
							else
							{
								var = line.Substring(0,i);
								val = line.Substring( i + 1).Trim('\"',' ');
							}
								
							//Parse now...
							switch(var.ToLower())
							{
								case "sv.servername": g.ServerName = val; break;
								case "sv.password": g.ServerPassword = val; break;
								case "sv.internet": s.IsInternet = (val=="1"); break;
								case "sv.bandwidthchoke": g.BandwidthChoke = val; break;
								case "sv.serverip": s.GameIP = val; s.RCONIP = val; break;
								case "sv.serverport": s.GamePort = Convert.ToInt32(val); break;
								case "sv.welcomemessage": g.WelcomeMessage = val; break;
								case "sv.punkbuster": s.PunkbusterEnabled = (val=="1");break;
								case "sv.allowfreecam": g.AllowFreeCam = (val=="1");break;
								case "sv.allowexternalviews": g.AllowExternalViews = (val=="1");break;
								case "sv.allownosecam": g.AllowNoseCam = (val=="1");break;
								case "sv.hitindicator": g.ShowHitIndicator = (val=="1");break;
								case "sv.maxplayers": g.MaxPlayers = Convert.ToInt32(val); break;
								case "sv.numplayersneededtostart": g.PlayersToStart = Convert.ToInt32(val); break;
								case "sv.notenoughplayersrestartdelay": g.NotEnoughPlayersRestartDelay = Convert.ToInt32(val); break;
								case "sv.startdelay": g.StartDelay = Convert.ToInt32(val); break;
								case "sv.enddelay": g.EndDelay = Convert.ToInt32(val); break;
								case "sv.spawntime": g.SpawnTime = Convert.ToInt32(val); break;
								case "sv.mandowntime": g.ManDownTime = Convert.ToInt32(val); break;
								case "sv.endofrounddelay": g.EndOfRoundDelay = Convert.ToInt32(val); break;
								case "sv.ticketratio": g.TicketRatio = Convert.ToInt32(val); break;
								case "sv.roundspermap": g.RoundsPerMap = Convert.ToInt32(val); break;
								case "sv.timelimit": g.TimeLimit = Convert.ToInt32(Convert.ToInt32(val)/60); break;
								case "sv.scorelimit": g.ScoreLimit = Convert.ToInt32(val); break;
								case "sv.soldierfriendlyfire": g.SoldierFF = Convert.ToInt32(val); break;
								case "sv.vehiclefriendlyfire": g.VehicleFF = Convert.ToInt32(val); break;
								case "sv.soldiersplashfriendlyfire": g.SoldierFFSplash = Convert.ToInt32(val); break;
								case "sv.vehiclesplashfriendlyfire": g.VehicleFFSplash = Convert.ToInt32(val); break;
								case "sv.tkpunishenabled": g.TKPunishEnabled = (val=="1");break;
								case "sv.tknumpunishtokick": g.TKsToKick = Convert.ToInt32(val); break;
								case "sv.tkpunishbydefault": g.TKPunishByDefault = (val=="1");break;
								case "sv.votingenabled": g.VotingEnabled = (val=="1");break;
								case "sv.votetime": g.VoteTime = Convert.ToInt32(val); break;
								case "sv.minplayersforvoting": g.MinPlayersVote = Convert.ToInt32(val); break;
								case "sv.gamespyport": s.GamespyPort = Convert.ToInt32(val); break;
								case "sv.allownatnegotiation": s.AllowNATNegotiate = (val=="1"); break;
								case "sv.autorecord": g.AutoRecordDemo = (val=="1"); break;
								case "sv.demoindexurl": g.DemoIndexURL = val; break;
								case "sv.demodownloadurl": g.DemoDownloadURL = val; break;
								case "sv.autodemohook": g.AutoDemoHook = val; break;
								case "sv.demoquality": g.DemoQuality = Convert.ToInt32(val); break;
								case "sv.timebeforerestartmap": g.RestartMapDelay = Convert.ToInt32(val); break;
								case "sv.autobalanceteam": g.AutoBalanceEnabled = (val=="1"); break;
								case "sv.teamratiopercent": g.TeamRatioPercent = Convert.ToInt32(val); break;
								case "sv.friendlyfirewithmines": g.MinesFF = Convert.ToInt32(val); break;
								case "sv.voipenabled": v.IsEnabled = (val=="1"); break;
								case "sv.voipquality": v.Quality = Convert.ToInt32(val); break;
								case "sv.voipserverremote": v.IsRemote = (val=="1"); break;
								case "sv.voipserverremoteip": v.ServerRemoteIP = val; break;
								case "sv.voipserverport": v.ServerPort = Convert.ToInt32(val); break;
								case "sv.voipbfclientport": v.BFClientPort = Convert.ToInt32(val); break;
								case "sv.voipbfserverport": v.BFServerPort = Convert.ToInt32(val); break;
								case "sv.voipsharedpassword": v.SharedPassword = val; break;
								case "sv.useglobalrank": g.UseGlobalRank = (val=="1"); break;
								case "sv.useglobalunlocks": g.UseGlobalUnlocks = (val=="1"); break;
								case "sv.sponsortext": g.SponsorText = val; break;
								case "sv.sponsorlogourl": g.SponsorLogoURL = val; break;
								case "sv.communitylogourl": g.CommunityLogoURL = val; break;
								case "sv.radiospaminterval": g.RadioSpamInterval = Convert.ToInt32(val); break;
								case "sv.radiomaxspamflagcount": g.RadioMaxSpamFlagCount = Convert.ToInt32(val); break;
								case "sv.radioblockeddurationtime": g.RadioBlockedDurationTime = Convert.ToInt32(val); break;
							}
						}
						catch{}
						line = ServerSettingsReader.ReadLine();
					}
					ServerSettingsReader.Close();
				}
			}
			#endregion

			//Load current maplist
			#region Parse Map Settings
			if(MapListFile != "")
			{
				StreamReader MapListReader = null;
				try
				{
					MapListReader = new StreamReader(MapListFile);
				}
				catch{}
				if(MapListReader != null)
				{
					int indx =0;
					string lin;
					while((lin = MapListReader.ReadLine()) != null)
					{
						try
						{
							string[] line = lin.TrimEnd().Split(' ');
							if(line.Length >= 3)
							{
								indx++;
								if(line.Length < 4)
								{
									int pc;
									//Set a default player count setting based on serversettings.con
									if(g.MaxPlayers <= 16) pc = 16;
									else if(g.MaxPlayers <= 32) pc = 32;
									else pc = 64;
									rm.AddRunningMapsRow(indx,indx,line[1],line[2],pc);
								}
								else
									rm.AddRunningMapsRow(indx,indx,line[1],line[2],Convert.ToInt32(line[3]));
							}
						}
						catch{}
					}
					MapListReader.Close();
				}
			}
			
			//If no map list could be read, generate a simple one for a good starting point
			if(MapInfo.RunningMaps.Count < 1)
				MapInfo.RunningMaps.AddRunningMapsRow(1,1,"gulf_of_oman","gpm_cq",32);
			#endregion

			//Build final merged data set
			DataSet ds = new DataSet("Profile");
			
			ServerInfo.AcceptChanges();
			ServerInfo.ServerInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
			ServerInfo.Namespace="";//Force no namespace
			ds.Tables.Add(ServerInfo.ServerInfo.Copy());

			GameInfo.AcceptChanges();
			GameInfo.GameInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
			GameInfo.Namespace="";//Force no namespace
			ds.Tables.Add(GameInfo.GameInfo.Copy());

			ScoreInfo.AcceptChanges();
			ScoreInfo.ScoreInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
			ScoreInfo.Namespace="";//Force no namespace
			ds.Tables.Add(ScoreInfo.ScoreInfo.Copy());

			MapInfo.AcceptChanges();
			MapInfo.RunningMaps.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
			MapInfo.Namespace="";//Force no namespace
			ds.Tables.Add(MapInfo.RunningMaps.Copy());

			VOIPInfo.AcceptChanges();
			VOIPInfo.VOIPInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
			VOIPInfo.Namespace="";//Force no namespace
			ds.Tables.Add(VOIPInfo.VOIPInfo.Copy());

			ds.AcceptChanges();
			return ds;
		}//GenerateDefaultProfile

		public static DataSet GetProfile(string ProfileName)
		{
			string filename = GetProfileFilename(ProfileName);
			if (!File.Exists(filename))
				throw new ApplicationException(string.Format("Profile file {0} not found.", filename));

			try
			{
				DataSet profile = new DataSet("Profile");
				XmlReaderSettings settings = new XmlReaderSettings();
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using(XmlReader reader = XmlReader.Create(filename, settings))
					profile.ReadXml(reader);
				//Create the data set to be returned
				dsdGameInfo GameInfo = new dsdGameInfo();
				GameInfo.GameInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				GameInfo.Namespace = "";//Force no namespace
				GameInfo.GameInfo.Merge(profile.Tables["GameInfo"], true, MissingSchemaAction.Ignore);
				//If the mod is undefined, force bf2142
				if(GameInfo.GameInfo[0].IsModNull() || GameInfo.GameInfo[0].Mod == "") GameInfo.GameInfo[0].Mod = "bf2142";

				dsdServerInfo ServerInfo = new dsdServerInfo();
				ServerInfo.ServerInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				ServerInfo.Namespace = "";//Force no namespace
				ServerInfo.ServerInfo.Merge(profile.Tables["ServerInfo"], true, MissingSchemaAction.Ignore);

				dsdScoreInfo ScoreInfo = new dsdScoreInfo();
				ScoreInfo.ScoreInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				ScoreInfo.Namespace=""; //Force no namespace
				ScoreInfo.ScoreInfo.Merge(profile.Tables["ScoreInfo"], true, MissingSchemaAction.Ignore);

				dsdVOIP VOIPInfo = new dsdVOIP();
				VOIPInfo.VOIPInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				VOIPInfo.Namespace="";//Force no namespace
				VOIPInfo.VOIPInfo.Merge(profile.Tables["VOIPInfo"], true, MissingSchemaAction.Ignore);

				dsdMapInfo MapInfo = new dsdMapInfo();
				MapInfo.RunningMaps.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				MapInfo.Namespace="";//Force no namespace
				if(profile.Tables.Contains("RunningMaps"))
					MapInfo.RunningMaps.Merge(profile.Tables["RunningMaps"], true, MissingSchemaAction.Ignore);

				//Compile final results
				DataSet data = new DataSet("Profile");
				data.Tables.Add(GameInfo.GameInfo.Copy());
				data.Tables.Add(ServerInfo.ServerInfo.Copy());
				data.Tables.Add(ScoreInfo.ScoreInfo.Copy());
				data.Tables.Add(VOIPInfo.VOIPInfo.Copy());
				data.Tables.Add(MapInfo.RunningMaps.Copy());

				if(data.Tables["GameInfo"].Rows[0]["Ranked"] == System.DBNull.Value)
					data.Tables["GameInfo"].Rows[0]["Ranked"] = true;

				data.AcceptChanges();
				return data;
			}
			catch(Exception ex)
			{
				throw new ApplicationException("FATAL ERROR Trying to Read the Profile: "+filename+
					                           " You should DELETE ALL *.profile files in the Daemon folder and restart the daemon.", ex);
			}
		}

		public static DataSet GetRunningProfile(LorlaLio.BF2.Server.RCON.Command cmd)
		{
			try
			{
				//Download the current profile
				dsdServerInfo ServerInfo = cmd.GetServerInfo();
				dsdGameInfo GameInfo = cmd.GetGameInfo();
				dsdScoreInfo ScoreInfo = cmd.GetScoreInfo();
				dsdMapInfo Maps = cmd.GetMapList();
				dsdVOIP VOIPInfo = cmd.GetVOIPInfo();

				ServerInfo.ServerInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				ServerInfo.Namespace="";//Force no namespace
				GameInfo.GameInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				GameInfo.Namespace="";//Force no namespace
				ScoreInfo.ScoreInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				ScoreInfo.Namespace="";//Force no namespace
				Maps.RunningMaps.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				Maps.Namespace="";//Force no namespace
				VOIPInfo.VOIPInfo.Constraints.Clear(); //WTF?  Remove all constraint checking for merge procedure
				VOIPInfo.Namespace="";//Force no namespace
		
				DataSet dataSet = new DataSet("Profile");
				dataSet.Tables.Add(ServerInfo.ServerInfo.Copy());
				dataSet.Tables.Add(GameInfo.GameInfo.Copy());
				dataSet.Tables.Add(ScoreInfo.ScoreInfo.Copy());
				dataSet.Tables.Add(Maps.RunningMaps.Copy());
				dataSet.Tables.Add(VOIPInfo.VOIPInfo.Copy());

				return dataSet;
			}
			catch(Exception ex)
			{
				throw new ApplicationException("Error communicating with the BF2 server or error merging profile data.", ex);
			}
		}

		public static string GetProfileFilename(string ProfileName)
		{
			return Path.RootPath + ProfileName.Replace(Convert.ToString(System.IO.Path.DirectorySeparatorChar),"") + ".profile";
		}
	}//class
}//ns
