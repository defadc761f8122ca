/*
 * Drives the RCON client classes against a local game server run from a GameFolder. xUnit builds a
 * new RconTests for every test, so each test gets a fresh server from the field initializer and a
 * Connection opened in the constructor, and Dispose tears both down afterwards. Tests write
 * settings through Connection, Command and the Local.* classes, then read them back. This checks
 * the round trips and the unit conversions between the client data sets and the server's own
 * settings.
 */
using System;
using System.IO;
using System.Linq;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.RCON;
using Xunit;

namespace Tests
{
	public class RconTests : IDisposable
	{
		/// <summary>
		/// Field initializers run before the constructor body, so the server is already started
		/// when _game.Connect() is called.
		/// </summary>
		readonly GameFolder _game = new GameFolder().Start();
		readonly Connection _con;
		readonly Command _cmd;

		public RconTests()
		{
			_con = _game.Connect();
			_cmd = new Command(_con);
		}

		/// <summary>
		/// Closes the connection first, then disposes the game server it talks to.
		/// </summary>
		public void Dispose() { _con.Disconnect(); _game.Dispose(); }

		[Fact]
		public void ConnectionRunsCommandsOneAndInBatches()
		{
			_con.SendCommand("exec sv.setServerName \"Renamed\"");
			// SendCommand takes several commands at once and returns one reply per command, in
			// order. An unknown setting replies with an empty string rather than failing.
			string[] replies = _con.SendCommand("exec sv.getServerName", "exec sv.maxPlayers", "exec sv.nosuchsetting");
			Assert.Equal(new[] { "Renamed", "32", "" }, replies);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			// A separate Connection with a bad password: Connect returns false instead of
			// throwing, and the connection then refuses commands with ApplicationException.
			Connection con = new Connection("127.0.0.1", _game.Port, "wrong");
			Assert.False(con.Connect());
			Assert.Throws<ApplicationException>(() => con.SendCommand("exec sv.maxPlayers"));
		}

		[Fact]
		public void GameInfoIsReadAndSetBack()
		{
			LorlaLio.BF2.Server.Local.Game game = new LorlaLio.BF2.Server.Local.Game(_con);
			dsdGameInfo gi = game.GetGameInfo("");
			Assert.Equal("Stand-in Server", gi.GameInfo[0].ServerName);
			// TimeLimit is read in minutes. Setting it to 20 below makes the server's sv.timeLimit
			// read 1200 seconds, as asserted afterwards.
			Assert.Equal(30, gi.GameInfo[0].TimeLimit);
			Assert.False(gi.GameInfo[0].InfantryOnly);
			gi.GameInfo[0].ServerName = "Changed";
			gi.GameInfo[0].TimeLimit = 20;
			gi.GameInfo[0].VotingEnableTeamOnly = false;
			game.SetGameInfo("", gi);
			// This is changed directly on the server after SetGameInfo, so the next GetGameInfo
			// must re-read it. InfantryOnly turning true shows that the flag is derived from
			// sv.noVehicles.
			_cmd.ExecCommand("exec sv.noVehicles 1");
			gi = game.GetGameInfo("");
			Assert.Equal("Changed", gi.GameInfo[0].ServerName);
			Assert.Equal(20, gi.GameInfo[0].TimeLimit);
			Assert.False(gi.GameInfo[0].VotingEnableTeamOnly);
			Assert.True(gi.GameInfo[0].InfantryOnly);
			Assert.Equal("1200", _cmd.ExecCommand("exec sv.timeLimit"));

			// Tickets are kept per team number. Team 2's default of 300 stays separate from its
			// current count, which is set to 120.
			game.SetCurrentTickets("", 2, 120);
			Assert.Equal(120, game.GetCurrentTickets("", 2));
			Assert.Equal(300, game.GetDefaultNumberOfTickets("", 2));
			game.SetTeamTicketLoss("", 1, 7);
			Assert.Equal(7, game.GetTeamTicketLoss("", 1));
			Assert.Equal("EU", game.GetTeamName("", 2));
		}

		[Fact]
		public void ServerInfoSnapshotAndPause()
		{
			LorlaLio.BF2.Server.Local.Server server = new LorlaLio.BF2.Server.Local.Server(_con);
			dsdServerInfo si = server.GetServerInfo("");
			Assert.Equal(16567, si.ServerInfo[0].GamePort);
			Assert.Equal("127.0.0.1", si.ServerInfo[0].GameIP);
			si.ServerInfo[0].GameIP = "127.0.0.2";
			si.ServerInfo[0].GamespyPort = 29901;
			si.ServerInfo[0].PunkbusterEnabled = true;
			server.SetServerInfo("", si);
			si = server.GetServerInfo("");
			Assert.Equal(new object[] { "127.0.0.2", 29901, true }, new object[] { si.ServerInfo[0].GameIP, si.ServerInfo[0].GamespyPort, si.ServerInfo[0].PunkbusterEnabled });
			dsdServerSnap snap = server.GetServerSnapshot("");
			Assert.Equal("camp_gibraltar", snap.ServerSnap[0].CurrentMap);
			Assert.Equal("suez_canal", snap.ServerSnap[0].NextMap);
			Assert.Equal("1", snap.ServerSnap[0].Status);
			// While paused, SecondsElapsed stays fixed across a wait longer than one second. After
			// unpausing it grows again, which is what the two 1100 ms sleeps measure.
			server.Pause("");
			int elapsed = server.GetServerSnapshot("").ServerSnap[0].SecondsElapsed;
			System.Threading.Thread.Sleep(1100);
			Assert.Equal(elapsed, server.GetServerSnapshot("").ServerSnap[0].SecondsElapsed);
			server.Unpause("");
			System.Threading.Thread.Sleep(1100);
			Assert.True(server.GetServerSnapshot("").ServerSnap[0].SecondsElapsed > elapsed);
			// The CR LF pair inside the welcome message must survive the round trip unchanged.
			server.SetWelcomeMessage("", "Hello\r\nThere");
			Assert.Equal("Hello\r\nThere", server.GetWelcomeMessage(""));
			server.SetGodModeStatus("", true);
			Assert.True(server.GetGodModeStatus(""));
		}

		[Fact]
		public void StopServerEndsTheGameServer()
		{
			new LorlaLio.BF2.Server.Local.Server(_con).StopServer("");
			// Within is given a five-second limit and the condition that the server's port no
			// longer answers.
			Assert.True(DaemonHost.Within(5, () => !GameFolder.Answers(_game.Port)));
		}

		[Fact]
		public void ScoresAndVoipAreReadAndSetBack()
		{
			LorlaLio.BF2.Server.Local.Scoring scoring = new LorlaLio.BF2.Server.Local.Scoring(_con);
			dsdScoreInfo sc = scoring.GetScoreInfo("");
			sc.ScoreInfo[0].Kill = 7;
			scoring.SetScoreInfo("", sc);
			Assert.Equal(7, scoring.GetScoreInfo("").ScoreInfo[0].Kill);

			LorlaLio.BF2.Server.Local.VOIP voip = new LorlaLio.BF2.Server.Local.VOIP(_con);
			dsdVOIP v = voip.GetVOIPInfo("");
			Assert.Equal(55125, v.VOIPInfo[0].ServerPort);
			v.VOIPInfo[0].Quality = 5;
			voip.SetVOIPInfo("", v);
			Assert.Equal(5, voip.GetVOIPInfo("").VOIPInfo[0].Quality);
			Assert.False(voip.GetVOIPInfo("").VOIPInfo[0].IsRemote);
		}

		[Fact]
		public void MapListIsReadAndSetBack()
		{
			dsdMapInfo maps = _cmd.GetMapList();
			// The list comes back in play order, and the third map carries size 16 and mode gpm_cq
			// as the server holds them.
			Assert.Equal(new[] { "camp_gibraltar", "suez_canal", "minsk" }, maps.RunningMaps.Cast<dsdMapInfo.RunningMapsRow>().Select(m => m.MapName));
			Assert.Equal(16, maps.RunningMaps[2].MaxPlayers);
			Assert.Equal("gpm_cq", maps.RunningMaps[2].GameMode);
			// Raising the first row's Order to 9 moves camp_gibraltar to the end when the list is
			// written back, so rows are placed by Order rather than by row position.
			maps.RunningMaps[0].Order = 9;
			_cmd.SetMapList(maps);
			Assert.Equal(new[] { "suez_canal", "minsk", "camp_gibraltar" }, _cmd.GetMapList().RunningMaps.Cast<dsdMapInfo.RunningMapsRow>().Select(m => m.MapName));
			// GetCurrentMap reports the same index that ChangeMap was given.
			_cmd.ChangeMap(2);
			Assert.Equal(2, _cmd.GetCurrentMap());
			_cmd.ClearMaplist();
			Assert.Equal(0, _cmd.GetMapList().RunningMaps.Count);
		}

		[Fact]
		public void PlayersAreListedKickedSwitchedAndBanned()
		{
			// Three players are installed; the assertions below expect Bravo, id 2, to report
			// address 10.0.0.2.
			_game.Players(GameFolder.Player(1, "Alpha", 1, "hash1"), GameFolder.Player(2, "Bravo", 2, "hash2"), GameFolder.Player(3, "Charlie", 1, "hash3"));
			LorlaLio.BF2.Server.Local.Player player = new LorlaLio.BF2.Server.Local.Player(_con);
			dsdPlayerList pl = player.GetPlayerList("");
			Assert.Equal(3, pl.PlayerList.Count);
			Assert.Equal("Bravo", pl.PlayerList[1].Name);
			Assert.Equal("10.0.0.2", pl.PlayerList[1].IPAddress);
			Assert.Equal("hash2", pl.PlayerList[1].Hash);

			// Player 1 is switched, 2 is kicked and 3 is banned by key. That leaves only Alpha,
			// who was on team 1 and is now on team 2.
			player.SwitchPlayer("", 1);
			player.KickPlayerByID("", 2);
			player.BanPlayerByKey("", 3, "Perm", "");
			pl = player.GetPlayerList("");
			Assert.Equal(1, pl.PlayerList.Count);
			Assert.Equal(2, pl.PlayerList[0].Team);
			Assert.Contains("hash3", player.GetBannedKeys(""));
			// UnBanPlayer's reply names the key it removed.
			Assert.Contains("hash3", player.UnBanPlayer("", "hash3"));
			Assert.DoesNotContain("hash3", player.GetBannedKeys(""));
			// MMEditBan is given hash9 twice and a new reason, aimbot, which the ban history then
			// shows.
			Assert.True(player.MMAddBan("", "hash9", "Nine", "10.0.0.9", "admin", "cheating", "9", "Perm", "Key"));
			Assert.True(player.MMEditBan("", "hash9", "hash9", "Nine", "10.0.0.9", "admin", "aimbot", "9", "Perm", "Key"));
			Assert.Contains("aimbot", player.GetBanHistory(""));
		}

		[Fact]
		public void ChatBuffersAdminsAndCustomCommands()
		{
			LorlaLio.BF2.Server.Local.Chat chat = new LorlaLio.BF2.Server.Local.Chat(_con);
			new LorlaLio.BF2.Server.Local.Game(_con).Say("", "round starts");
			chat.SendAdminChat("", "Boss", "admins only");
			string[] server = chat.GetServerChatBuffer("");
			// Buffer lines are tab-separated, with the message text in the sixth field (index 5).
			Assert.Equal("round starts", server[0].Split('\t')[5]);
			Assert.Equal("admins only", server[1].Split('\t')[5]);
			// Client chat is read from chat.txt in the game folder, in the same tab-separated
			// layout, with the player name at index 1.
			File.WriteAllText(_game.Folder + "chat.txt", "1\tAlpha\t1\tGlobal\t10:00\thello all\n");
			Assert.Equal("Alpha", chat.GetClientChatBuffer("")[0].Split('\t')[1]);
			// Logging in as Boss is what makes that name appear in the admin list.
			new LorlaLio.BF2.Server.Local.Session(_con).Login("Boss", "", "");
			Assert.Contains("Boss", chat.GetAdminList(""));
			Assert.Equal("32", new LorlaLio.BF2.Server.Local.Custom(_con).ExecCommand("", "exec sv.maxPlayers"));
		}

		[Fact]
		public void RunningProfileIsSavedAndLoaded()
		{
			LorlaLio.BF2.Server.Local.Profile profile = new LorlaLio.BF2.Server.Local.Profile(_con);
			string name = "r" + Guid.NewGuid().ToString("N");
			// Saves the current server state under a unique name, changes two settings, then loads
			// the profile to check that both are put back. An empty reply from LoadProfile means
			// it reported no changes.
			profile.SaveRunningAsProfile("", name, false);
			Assert.Equal("Stand-in Server", profile.GetProfile("", name).Tables["GameInfo"].Rows[0]["ServerName"]);
			_cmd.ExecCommand("exec sv.setServerName \"Other\"");
			_cmd.ExecCommand("exec sv.setVOIPQuality 9");
			Assert.Equal("", profile.LoadProfile("", name, false));
			Assert.Equal("Stand-in Server", _cmd.ExecCommand("exec sv.serverName"));
			// Quality is compared with the saved profile's value rather than a literal, so the
			// check holds for whatever quality was running at save time.
			Assert.Equal(profile.GetProfile("", name).Tables["VOIPInfo"].Rows[0]["Quality"].ToString(), _cmd.ExecCommand("exec sv.VOIPQuality"));
			// Removes the uniquely named profile so repeated runs don't accumulate them.
			profile.DeleteProfile("", name);
		}
	}
}
