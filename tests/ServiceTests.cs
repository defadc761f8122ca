/*
 * Exercises the daemon's remote services end to end. One RunningDaemon is shared by every test in
 * ServiceTests through xUnit's class fixture, and each test instance logs in again for its own
 * token. Services are fetched by interface name, and most calls pass that token, so permission and
 * session checks lie on the same path as the game commands. Because the daemon, its game server
 * and its files are shared across tests that xUnit runs in no guaranteed order, some assertions
 * accept any of several maps, and some tests undo what they change.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using Xunit;

namespace Tests
{
	/// <summary>A daemon with network settings locked, its stand-in game server started at once.</summary>
	public sealed class RunningDaemon : IDisposable
	{
		/// <summary>
		/// Started with autostart and with network settings locked. The service tests expect
		/// SetServerInfo and SetDaemonInfo to be refused under these settings.
		/// </summary>
		public readonly DaemonHost Host = new DaemonHost().Start("-autostart -locknetsettings");

		public RunningDaemon()
		{
			Host.Game.Players(GameFolder.Player(1, "Alpha", 1, "hash1"), GameFolder.Player(2, "Bravo", 2, "hash2"));
			string token = Host.Login();
			// Waits up to 15 seconds for GetLastGameStatus to turn positive. Otherwise it fails
			// the whole fixture with InvalidOperationException, so no test runs against a game
			// server that never started.
			if(!DaemonHost.Within(15, () => Host.Get<IServer>("Server").GetLastGameStatus(token) > 0))
				throw new InvalidOperationException("The game server did not start.");
		}

		public void Dispose() { Host.Dispose(); }
	}

	public class ServiceTests : IClassFixture<RunningDaemon>
	{
		readonly DaemonHost _d;
		readonly string _token;

		public ServiceTests(RunningDaemon daemon)
		{
			_d = daemon.Host;
			// A fresh token for each test instance; the fixture and its login stay the same across
			// tests.
			_token = _d.Login();
		}

		/// <summary>
		/// Turns an interface into its service name by dropping the first character: IGame gives
		/// "Game", and IIGA gives "IGA".
		/// </summary>
		T Get<T>() { return _d.Get<T>(typeof(T).Name.Substring(1)); }

		[Fact]
		public void GameSettingsTicketsAndTeams()
		{
			IGame game = Get<IGame>();
			dsdGameInfo gi = game.GetGameInfo(_token);
			gi.GameInfo[0].ServerName = "Via daemon";
			game.SetGameInfo(_token, gi);
			Assert.Equal("Via daemon", game.GetGameInfo(_token).GameInfo[0].ServerName);
			game.SetCurrentTickets(_token, 1, 99);
			Assert.Equal(99, game.GetCurrentTickets(_token, 1));
			Assert.Equal(300, game.GetDefaultNumberOfTickets(_token, 1));
			game.SetEndingTicketLoss(_token, 4);
			game.SetTeamTicketLoss(_token, 2, 6);
			game.SetSupplyDropHeight(_token, 150);
			game.SetTimeToNextAIWave(_token, 40);
			Assert.Equal(new[] { 4, 6, 150, 40 }, new[] { game.GetEndingTicketLoss(_token), game.GetTeamTicketLoss(_token, 2), game.GetSupplyDropHeight(_token), game.GetTimeToNextAIWave(_token) });
			Assert.Equal(new[] { "PAC", "English", "EU" }, new[] { game.GetTeamFlag(_token, 1), game.GetTeamLanguage(_token, 2), game.GetTeamName(_token, 2) });
			game.SetAutoBalanceTeam(_token, false);
			Assert.False(game.GetAutoBalanceTeam(_token));
			game.Say(_token, "hello players");
			// Say writes to the server chat buffer, where the line ends with the message text.
			Assert.Contains(Get<IChat>().GetServerChatBuffer(_token), l => l.EndsWith("hello players"));
		}

		[Fact]
		public void ServerSettingsSnapshotAndPause()
		{
			IServer server = Get<IServer>();
			dsdServerInfo si = server.GetServerInfo(_token);
			Assert.Equal(16567, si.ServerInfo[0].GamePort);
			// Writing the server info back unchanged is still refused with ApplicationException.
			Assert.Throws<ApplicationException>(() => server.SetServerInfo(_token, si));
			// The snapshot can be null for a while after startup, so this waits up to 10 seconds.
			// The current map may be any of the three because other tests change maps.
			Assert.True(DaemonHost.Within(10, () => server.GetServerSnapshot(_token) != null));
			Assert.Contains(server.GetServerSnapshot(_token).ServerSnap[0].CurrentMap, new[] { "camp_gibraltar", "suez_canal", "minsk" });
			server.SetWelcomeMessage(_token, "Be nice");
			server.SetGodModeStatus(_token, true);
			server.SetMaxLOVDistance(_token, 800);
			server.SetNumberOfRounds(_token, 3);
			Assert.Equal("Be nice", server.GetWelcomeMessage(_token));
			Assert.True(server.GetGodModeStatus(_token));
			Assert.Equal(800, server.GetMaximumLOVDistance(_token));
			Assert.Equal(3, server.GetNumberOfRounds(_token));
			server.ResetRound(_token);
			Get<IChat>().GetServerChatBuffer(_token);
			server.Pause(_token);
			Assert.Contains(Get<IChat>().GetServerChatBuffer(_token), l => l.Contains("*** SERVER PAUSED ***"));
			server.Unpause(_token);
			// After Unpause, TogglePause first pauses and then unpauses, and each reply names the
			// new state.
			Assert.Equal("Game paused", server.TogglePause(_token));
			Assert.Equal("Game unpaused", server.TogglePause(_token));
			Assert.Contains("COMPAT=True", server.Check(_token));
			Assert.Equal(1, server.GetLastGameStatus(_token));
			Assert.True(server.GetLastGameStatusChangeTime(_token) < DateTime.Now);
			// StopServer is refused through the daemon with ApplicationException, unlike the
			// direct RCON call in RconTests.
			Assert.Throws<ApplicationException>(() => server.StopServer(_token));
		}

		[Fact]
		public void PauseCountsDownToTheAutomaticUnpause()
		{
			Get<IServer>().Pause(_token);
			Get<IServer>().Pause(_token); // a second pause restarts the countdown, it does not add one
			// The notice must appear within 40 seconds and then be in the commands log exactly
			// once.
			string notice = "The Server will UNPAUSE in: 2 minutes and 30 seconds";
			Assert.True(DaemonHost.Within(40, () => _d.Game.CommandsLog().Contains(notice)));
			// The extra second gives a second countdown, had one been started, time to log the
			// same notice again.
			System.Threading.Thread.Sleep(1000);
			Assert.Single(_d.Game.CommandsLog().Split('\n'), l => l.Contains(notice));
			// Unpauses so the shared game server is not left paused for the tests that follow.
			Get<IServer>().Unpause(_token);
		}

		[Fact]
		public void MapListAndAvailableMaps()
		{
			IMap map = Get<IMap>();
			dsdMapInfo maps = map.GetMapList(_token);
			Assert.Equal(3, maps.RunningMaps.Count);
			// Each available map lists its modes as mode/size pairs, each followed by a comma,
			// including the last.
			DataRow suez = maps.AvailMapList.Select("MapName='suez_canal'")[0];
			Assert.Equal("gpm_cq/32,gpm_ti/48,", suez["GameModes"]);
			// After RunNextLevel, the current map is the index chosen with SetNextMap, here 2.
			map.SetNextMap(_token, 2);
			Assert.Equal(2, map.GetNextMap(_token));
			map.RunNextLevel(_token);
			Assert.Equal(2, map.GetCurrentMap(_token));
			map.RestartMap(_token);
			// The list goes from three maps to four with the append, and back to three with the
			// removal of index 0. SaveMaplist then writes it to the mod's maplist.con under the
			// game folder, where the appended line is looked for.
			map.AppendMap(_token, "minsk", "gpm_coop", 32);
			map.RemoveMap(_token, 0);
			map.SaveMaplist(_token);
			Assert.Contains("maplist.append minsk gpm_coop 32", File.ReadAllText(_d.Game.Folder + "mods/bf2142/settings/maplist.con"));
			map.ClearMaplist(_token);
			Assert.Equal(0, map.GetMapList(_token).RunningMaps.Count);
			// LoadMaplist reads the saved file back into the cleared list, giving the three saved
			// maps again.
			map.LoadMaplist(_token);
			Assert.Equal(3, map.GetMapList(_token).RunningMaps.Count);
			map.ChangeMap(_token, 1);
			Assert.Equal(1, map.GetCurrentMap(_token));
			// The name is passed with a space. The tab-separated bf2cc si reply carries it with an
			// underscore at index 5.
			map.ChangeMapByName(_token, "camp gibraltar", "gpm_cq", "16");
			Assert.Equal("camp_gibraltar", Get<ICustom>().ExecCommand(_token, "bf2cc si").Split('\t')[5]);
		}

		[Fact]
		public void PlayersAndBans()
		{
			// Six players, so each call below acts on a different one. Only Foxtrot, id 6, remains
			// at the end, switched from team 2 to team 1 and killed.
			_d.Game.Players(GameFolder.Player(1, "Alpha", 1, "hash1"), GameFolder.Player(2, "Bravo", 2, "hash2"), GameFolder.Player(3, "Charlie", 1, "hash3"),
				GameFolder.Player(4, "Delta", 2, "hash4"), GameFolder.Player(5, "Echo", 1, "hash5"), GameFolder.Player(6, "Foxtrot", 2, "hash6"));
			IPlayer player = Get<IPlayer>();
			Assert.Equal(6, player.GetPlayerList(_token).PlayerList.Count);
			player.KickPlayerByID(_token, 1);
			player.KickPlayerByName(_token, "Bravo");
			player.PBKickPlayer(_token, "Charlie", 1, "pb", "", 4);
			player.BanPlayerByID(_token, 4, "Perm", "aimbot");
			player.BanPlayerByKey(_token, 5, "Perm", "wallhack");
			player.SwitchPlayer(_token, 6);
			player.KillPlayer(_token, 6);
			player.FlingPlayer(_token, 6, 100);
			dsdPlayerList pl = player.GetPlayerList(_token);
			Assert.Equal(new[] { "Foxtrot" }, pl.PlayerList.Rows.Cast<dsdPlayerList.PlayerListRow>().Select(r => r.Name));
			Assert.Equal(1, pl.PlayerList[0].Team);
			Assert.False(pl.PlayerList[0].IsAlive);
			Assert.Contains("hash5", player.GetBannedKeys(_token));
			Assert.Contains("10.0.0.4", player.GetBannedAddresses(_token));
			Assert.Contains("wallhack", player.GetBanHistory(_token));
			Assert.StartsWith("Unbanned", player.UnBanPlayer(_token, "hash4"));
			Assert.True(player.MMAddBan(_token, "hash9", "Nine", "10.0.0.9", "admin", "spam", "9", "Perm", "Key"));
			Assert.True(player.MMEditBan(_token, "hash9", "hash9", "Nine", "10.0.0.9", "admin", "spam2", "9", "Perm", "Key"));

			DataSet file = player.GetBanListXMLFile(_token);
			Assert.Equal(2, file.Tables["Ban"].Rows.Count);
			// AcceptChanges after Delete removes the row from the table outright, so the saved
			// file lacks it rather than carrying a row marked deleted. Dropping the first row is
			// expected to drop hash5.
			file.Tables["Ban"].Rows[0].Delete();
			file.AcceptChanges();
			player.SaveBanListXMLFile(_token, file);
			Assert.DoesNotContain("hash5", player.GetBannedKeys(_token));
			// Clearing the ban list also empties the ban history.
			player.ClearBanList(_token);
			Assert.Equal("", player.GetBanHistory(_token));
		}

		[Fact]
		public void ScoringVoipAndCustomCommands()
		{
			IScoring scoring = Get<IScoring>();
			dsdScoreInfo sc = scoring.GetScoreInfo(_token);
			// The starting kill and team-kill scores are 2 and -4.
			Assert.Equal(new[] { 2, -4 }, new[] { sc.ScoreInfo[0].Kill, sc.ScoreInfo[0].Tk });
			sc.ScoreInfo[0].Heal = 9;
			scoring.SetScoreInfo(_token, sc);
			Assert.Equal(9, scoring.GetScoreInfo(_token).ScoreInfo[0].Heal);
			IVOIP voip = Get<IVOIP>();
			dsdVOIP v = voip.GetVOIPInfo(_token);
			v.VOIPInfo[0].SharedPassword = "secret";
			voip.SetVOIPInfo(_token, v);
			Assert.Equal("secret", voip.GetVOIPInfo(_token).VOIPInfo[0].SharedPassword);
			// The setter's reply is expected to be empty, so the concatenation equals the getter's
			// reply alone.
			Assert.Equal("Via custom", Get<ICustom>().ExecCommand(_token, "exec sv.setServerName \"Via custom\"") + Get<ICustom>().ExecCommand(_token, "exec sv.serverName"));
		}

		[Fact]
		public void ChatBuffersAndChatLog()
		{
			IChat chat = Get<IChat>();
			chat.SendServerChat(_token, "server says");
			// The admin name set here is then used as the sender and is expected in the admin
			// list.
			chat.SetAdminName(_token, "Overseer");
			chat.SendAdminChat(_token, "Overseer", "admins only");
			string[] server = chat.GetServerChatBuffer(_token);
			Assert.Contains(server, l => l.EndsWith("server says"));
			Assert.Contains(server, l => l.EndsWith("admins only"));
			Assert.Contains("Overseer", chat.GetAdminList(_token));
			// The appended line must reach the client buffer and, within 12 seconds, the first
			// chat file the daemon lists.
			File.AppendAllText(_d.Game.Folder + "chat.txt", "1\tAlpha\t1\tGlobal\t10:00\tgood game\n");
			Assert.Contains(chat.GetClientChatBuffer(_token), l => l.EndsWith("good game"));
			Assert.True(DaemonHost.Within(12, () => chat.GetListChatFiles(_token).Length > 0 &&
				Encoding.UTF8.GetString(chat.GetChatFile(_token, chat.GetListChatFiles(_token)[0])).Contains("good game")));
		}

		[Fact]
		public void ProfilesSavedLoadedAndStartup()
		{
			IProfile profile = Get<IProfile>();
			// The startup profile begins as default, and loading it reports no Min Unlock message.
			Assert.Equal("default", profile.GetStartupProfileName(_token));
			Assert.DoesNotContain("Min Unlock", profile.LoadProfile(_token, "default", false));
			profile.SaveRunningAsProfile(_token, "running", false);
			DataSet ds = profile.GetProfile(_token, "running");
			// Moving the game port in a copy makes LoadProfile report the change from 16567 to
			// 16600 instead of returning an empty string.
			ds.Tables["ServerInfo"].Rows[0]["GamePort"] = 16600;
			profile.SaveProfile(_token, "moved", ds, false);
			Assert.Contains("moved", profile.GetList(_token));
			Assert.Contains("Game server port from 16567 to 16600", profile.LoadProfile(_token, "moved", false));
			// Loading with true also makes this the startup profile, as GetStartupProfileName then
			// shows.
			Assert.Equal("", profile.LoadProfile(_token, "running", true));
			Assert.Equal("running", profile.GetStartupProfileName(_token));
			profile.LoadStartupProfile(_token);
			// Saving the running state as default with true makes default the startup profile
			// again for the other tests.
			profile.SaveProfile(_token, "default", profile.GetRunningProfile(_token), true);
			profile.DeleteProfile(_token, "moved");
			Assert.DoesNotContain("moved", profile.GetList(_token));
			Assert.Throws<ApplicationException>(() => profile.DeleteProfile(_token, "default"));
		}

		[Fact]
		public void AuditLogAndLogFiles()
		{
			ILog log = Get<ILog>();
			// The highest LogID is taken before writing, so GetLogsFrom returns later entries, the
			// new note first, logged under the user admin.
			int last = log.GetLogs(_token).Logs.Rows.Cast<dsdLog.LogsRow>().Max(r => r.LogID);
			log.WriteLogEntry(_token, "note from a test");
			dsdLog after = log.GetLogsFrom(_token, last);
			Assert.Equal("note from a test", after.Logs[0].LogText);
			Assert.Equal("admin", after.Logs[0].Username);
			File.WriteAllText(_d.Folder + "bf2d_2020_01_01.log", "an old day");
			Assert.Equal(new[] { "bf2d_2020_01_01.log" }, log.GetListLogFiles(_token)); // today's file is not given out
			Assert.Equal("an old day", Encoding.UTF8.GetString(log.GetLogFile(_token, "bf2d_2020_01_01.log")));
			// A name that climbs out of the log folder is refused with ArgumentException.
			Assert.Throws<ArgumentException>(() => log.GetLogFile(_token, "../config.xml"));
			Assert.NotNull(log.GetListChatFiles(_token));
		}

		[Fact]
		public void DaemonInfoAndRestoredProfiles()
		{
			IDaemon daemon = Get<IDaemon>();
			dsdDaemonInfo info = daemon.GetDaemonInfo(_token);
			// DaemonPort is reported as a string.
			Assert.Equal(_d.Port.ToString(), info.DaemonInfo[0].DaemonPort);
			Assert.Throws<ApplicationException>(() => daemon.SetDaemonInfo(_token, info));
			// RestoreProfiles removes the extra profile, leaving only default in the list.
			Get<IProfile>().SaveProfile(_token, "extra", Get<IProfile>().GetProfile(_token, "default"), false);
			daemon.RestoreProfiles(_token);
			Assert.Equal(new[] { "default" }, Get<IProfile>().GetList(_token));
		}

		[Fact]
		public void AutoAdminTkPunishGoesToTheGameServer()
		{
			IAutoAdmin aa = Get<IAutoAdmin>();
			dsdAA settings = aa.GetAutoAdminInfo(_token);
			// Enabling team-kill punishment sets sv.tkNumPunishToKick to 50 on the game server,
			// and disabling it sets that back to 3.
			settings.AutoAdmin[0].TKPunishEnabled = true;
			aa.SetAutoAdminInfo(_token, settings);
			Assert.True(aa.GetAutoAdminInfo(_token).AutoAdmin[0].TKPunishEnabled);
			Assert.Equal("50", Get<ICustom>().ExecCommand(_token, "exec sv.tkNumPunishToKick"));
			settings.AutoAdmin[0].TKPunishEnabled = false;
			aa.SetAutoAdminInfo(_token, settings);
			Assert.Equal("3", Get<ICustom>().ExecCommand(_token, "exec sv.tkNumPunishToKick"));
		}

		[Fact]
		public void PunkbusterScreenshots()
		{
			IPunkbuster pb = Get<IPunkbuster>();
			// The first request gets the file name pb000000.png, and a repeat request right after
			// it throws ApplicationException.
			string first = pb.RequestScreenshot(_token, "Alpha", 320, 240, 50, 50, 1);
			Assert.Equal("pb000000.png", first);
			Assert.Throws<ApplicationException>(() => pb.RequestScreenshot(_token, "Alpha", 320, 240, 50, 50, 1));
			Assert.True(DaemonHost.Within(5, () => pb.DoesScreenshotExist(_token, first)));
			File.WriteAllBytes(_d.Game.Folder + "pb/svss/pb000001.png", new byte[] { 1 });
			// Listing after a given name returns only the files that follow it, and an empty name
			// lists both.
			Assert.Equal(new[] { "pb000001.png" }, pb.GetListScreenshots(_token, first));
			Assert.Equal(2, pb.GetListScreenshots(_token, "").Length);
			// GetScreenshot returns the file's bytes; only the first byte is checked.
			Assert.Equal(0x89, pb.GetScreenshot(_token, first)[0]);
			pb.DeleteScreenshots(_token, new[] { first });
			Assert.False(pb.DoesScreenshotExist(_token, first));
			pb.DeleteAllScreenshots(_token);
			Assert.Empty(pb.GetListScreenshots(_token, ""));
		}

		[Fact]
		public void ReservedSlotsAndIgaAliases()
		{
			IReservedSlots slots = Get<IReservedSlots>();
			slots.AddName(_token, "Alpha");
			slots.AddName(_token, "Bravo");
			slots.RemoveName(_token, "Alpha");
			Assert.Equal(new[] { "Bravo" }, slots.GetNames(_token));
			slots.ClearNames(_token);
			// After clearing, GetNames returns one empty string rather than an empty array.
			Assert.Equal(new[] { "" }, slots.GetNames(_token));
			IIGA iga = Get<IIGA>();
			// The IGA service calls take no token.
			dsdIGA aliases = iga.GetIGA();
			aliases.Aliases.AddAliasesRow("afk", "<Action> <Player> for being away");
			iga.SaveIGA(aliases);
			Assert.Single(iga.GetIGA().Aliases.Select("Alias='afk'"));
		}

		[Fact]
		public void UsersRolesAndRefusals()
		{
			IUser user = Get<IUser>();
			Assert.Contains("r_Kick", user.GetAvailProperties(_token).Properties.Rows.Cast<dsdProperties.PropertiesRow>().Select(p => p.PropName));
			dsdUsers users = user.GetUsers(_token);
			// guest is enabled and sleeper is disabled. The second column holds the MD5 hex of
			// each password.
			users.Users.AddUsersRow("guest", Password.GenerateMD5Hash("guest"), true, "No roles", null);
			users.Users.AddUsersRow("sleeper", Password.GenerateMD5Hash("sleeper"), false, "Disabled", null);
			user.SaveUsers(_token, users);
			// A disabled user's login throws SecurityException.
			Assert.Throws<System.Security.SecurityException>(() => _d.Login("sleeper", "sleeper"));
			string guest = _d.Login("guest", "guest");
			// Every property row returned for the guest session carries that session's token.
			Assert.All(Get<ISession>().GetProperties(guest).Tables[0].Rows.Cast<DataRow>(), r => Assert.Equal(guest, r["Token"]));
			// Calls without the needed rights throw PermissionException, while an unknown token
			// throws SessionException instead.
			Assert.Throws<PermissionException>(() => Get<IPlayer>().KickPlayerByID(guest, 1));
			Assert.Throws<PermissionException>(() => user.GetUsers(guest));
			Assert.Throws<PermissionException>(() => Get<IGame>().SetAutoBalanceTeam(guest, true));
			Assert.Throws<PermissionException>(() => Get<IDaemon>().RestoreProfiles(guest));
			Assert.Throws<SessionException>(() => Get<IGame>().GetGameInfo("unknown"));
			ISession session = Get<ISession>();
			// ChangePassword takes the old and new MD5 hashes, not plain text.
			session.ChangePassword(guest, Password.GenerateMD5Hash("guest"), Password.GenerateMD5Hash("visitor"));
			Assert.NotNull(_d.Login("guest", "visitor"));
			// Disconnecting guest through the admin token ends that session, so its token is then
			// rejected.
			session.DisconnectAdmin(_token, "guest");
			Assert.Throws<SessionException>(() => session.GetRoles(guest));
		}
	}
}
