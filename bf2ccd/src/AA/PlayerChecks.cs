using System;

using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server.AA
{
	/// <summary>
	/// Summary description for PlayerChecks.
	/// </summary>
	public class PlayerChecks
	{

		public void StartChecks()
		{
			SmartBalance _objSmartBalance = new SmartBalance();
			HighPing _objHighPing = new HighPing();
			ChatFilter _objChatFilter = new ChatFilter();
			IdleKick _objIdleKick = new IdleKick();
			TKPunish _objTKPunish = new TKPunish();
			NegativeScoreKick _objNegativeScoreKick = new NegativeScoreKick();
	
			while (true) {
				System.Threading.Thread.Sleep(5 * 1000);
			
				// print debugging info
				Settings.WriteDebug("StartChecks() loop");

				try
				{
					// make sure everything is still running
					if (Globals.RCON.LastGameStatus > 0) 
					{

						//---------------------------------------
						// update globals prior to calling checks
						//---------------------------------------

						// Update the player info
						LorlaLio.BF2.Server.Data.dsdPlayerList pl = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetPlayerList();

						// Update the server info
						LorlaLio.BF2.Server.Data.dsdServerSnap ss = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetServerSnapshot();
						Globals.Settings.CurrentRunningMapName = ss.ServerSnap.Rows[0]["CurrentMap"].ToString();
						Globals.Settings.CurrentRunningMod = Convert.ToString(ss.Tables["ServerSnap"].Rows[0]["ModName"]);
						Globals.Settings._LastGameStatus = Convert.ToInt16(ss.Tables["ServerSnap"].Rows[0]["Status"]);
						Globals.Settings.LastServerSnap = ss;

						// save this state
						Globals.Settings.LastPlayerSnap = pl;

						//---------------------------------------
						// check the language chat filter
						//---------------------------------------
						try
                                                {
                                                        Settings.WriteDebug("Language Filter Chat Buffer Check");
                                                        if (!(Globals.AutoAdmin.AutoAdminSettings.IsLanguageFilterWordsNull()))
                                                        {
								_objChatFilter.KicksBeforeBan = Globals.AutoAdmin.AutoAdminSettings.LanguageFilterKicks;
								_objChatFilter.WarnsBeforeKick = Globals.AutoAdmin.AutoAdminSettings.LanguageFilterWarns;
								_objChatFilter.MinutesTimeout = 60;  // Hardcoded for now

								_objChatFilter.BannedWords = Globals.AutoAdmin.AutoAdminSettings.LanguageFilterWords;
	
								_objChatFilter.CheckChatFilter();
                                                        }
						}
                                                catch (Exception e)
                                                {
                                                        Globals.Log.WriteLog("", "Language filter exception: " + e.ToString());
                                                }
						// We have had a crash dump for this server, lets see if we can't avoid future ones.
						if (Globals.RCON.LastGameStatus <= 0) continue;

						//---------------------------------------
						// check auto-balance teams
						//---------------------------------------

						try 
						{
							Settings.WriteDebug("SmartBalance Player Check");
							if (Globals.AutoAdmin.AutoAdminSettings.SmartBalanceEnabled && !(ss.ServerSnap[0].AutoBalanceEnabled))
							{
								// priority level 1 is kicked first, 2 is kicked second
								_objSmartBalance.ClanTagPriority = Globals.AutoAdmin.AutoAdminSettings.SmartBalanceClanTags;


								// the lower the threshold, the quicker players are switched
								// if team sizes are off by 1
								_objSmartBalance.TriggerThreshold = Globals.AutoAdmin.AutoAdminSettings.SmartBalanceThreshold;

								// check the team balance
								_objSmartBalance.CheckSmartBalance(pl, ss);
							}
						} 
						catch (Exception e) 
						{
							Globals.Log.WriteLog("", "SmartBalance Exception: " + e.ToString());
						}
	
						// We have had a crash dump for this server, lets see if we can't avoid future ones.
						if (Globals.RCON.LastGameStatus <= 0) continue;

						//---------------------------------------
						// check team kill punishing
						//---------------------------------------

						try 
						{
							Settings.WriteDebug("TK-Punish Check");
							if (!(Globals.AutoAdmin.AutoAdminSettings.IsTKPunishEnabledNull()))
							{
								if (Globals.AutoAdmin.AutoAdminSettings.TKPunishEnabled)
								{
									_objTKPunish.TKsBeforeKick = Globals.AutoAdmin.AutoAdminSettings.TKsBeforeKick;
									_objTKPunish.TKsBeforeBan = Globals.AutoAdmin.AutoAdminSettings.TKsBeforeBan;
	
									// check players for TK behavior
									_objTKPunish.CheckTKPunish(pl);
								}
							}

						} 
						catch (Exception e) 
						{
							Globals.Log.WriteLog("", "TK-Punish Exception: " + e.ToString());
						}
	
						//---------------------------------------
						// check/ban/kicked players for high ping
						//---------------------------------------

						try 
						{
							Settings.WriteDebug("High Ping Check");
							if (Globals.AutoAdmin.AutoAdminSettings.HighPingEnabled)
							{
								// wether to warn the player for high ping before kicking them
								_objHighPing.WarningsEnabled = Globals.AutoAdmin.AutoAdminSettings.HighPingWarnings;

								// kick regular players first depending on wether they're in a clan or not
								_objHighPing.ClanTagPriority = Globals.AutoAdmin.AutoAdminSettings.SmartBalanceClanTags;
	
								// what the highest ping allowed is
								_objHighPing.PingLimit = Globals.AutoAdmin.AutoAdminSettings.HighPingThreshold;

								// how many times to re-attempt to ping a player before
								// giving up
								// hmm, kicking too quick, setting to 12 seems to make it better
								_objHighPing.SampleCount = 12;

								// check players pings
								_objHighPing.CheckPlayerPings(pl);
							}
						} 
						catch (Exception e) 
						{
							Globals.Log.WriteLog("", "High Ping Exception: " + e.ToString());
						}
	
						// We have had a crash dump for this server, lets see if we can't avoid future ones.
						if (Globals.RCON.LastGameStatus <= 0) continue;
	
						//---------------------------------------
						// check idle players
						//---------------------------------------

						try 
						{
							Settings.WriteDebug("Idle Player Check");
							if (Globals.AutoAdmin.AutoAdminSettings.IdleKickEnabled)
							{
	
								// kick regular players first depending on wether they're in a clan or not
								_objIdleKick.ClanTagPriority = Globals.AutoAdmin.AutoAdminSettings.SmartBalanceClanTags;

								// how many minutes a player may stay idle
								_objIdleKick.IdleKickMinutes = Globals.AutoAdmin.AutoAdminSettings.IdleKickMinutes;
	
								// kick the idle players
								_objIdleKick.KickIdlePlayers(pl,ss);
							}
						} 
						catch (Exception e) 
						{
							Globals.Log.WriteLog("", "Idle Player Exception: " + e.ToString());
						}

						// We have had a crash dump for this server, lets see if we can't avoid future ones.
						if (Globals.RCON.LastGameStatus <= 0) continue;

						//-----------------------------------
						// Check for negative score behaviour
						//-----------------------------------
						try
						{
							Settings.WriteDebug("Negative Score Kick");

							if (!(Globals.AutoAdmin.AutoAdminSettings.IsNegativeScoreKickEnabledNull()))
							{
								if (Globals.AutoAdmin.AutoAdminSettings.NegativeScoreKickEnabled && Globals.AutoAdmin.AutoAdminSettings.NegativeScoreKickThreshold < 0)
								{
									_objNegativeScoreKick.NegativeScoreThreshold = Globals.AutoAdmin.AutoAdminSettings.NegativeScoreKickThreshold;
									_objNegativeScoreKick.KickNegativeScorePlayers(pl);
								}
                                                        }
                                                }
						catch (Exception e)
						{
							Globals.Log.WriteLog("", "Negative Score Kick Exception: " + e.ToString());
						}
					
											
					}
				}
				// We have had a crash dump for this server, lets see if we can't avoid future ones.
				catch (System.IO.IOException)
				{
					Globals.Log.WriteIOExceptionLog("");
				}
				catch (Exception e)
				{
					Globals.Log.WriteLog("", "Player check loop exception: " + e.ToString());
				}
			}
		}
	}
}
