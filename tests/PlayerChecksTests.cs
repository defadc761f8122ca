/*
 * Tests of the daemon's automatic checks on players and chat, all sharing one running daemon
 * through the RunningDaemon fixture. Each test sets the game's player rows with Game.Players and
 * appends lines to chat.txt. It then polls the game's commands log, the player list or the ban
 * history until a later check round has acted. Every test first rewrites the auto admin settings
 * through AutoAdmin. User changes made through Users stay on the shared daemon, and a user's Hash
 * property links a player to that user, which decides whether the player may use in-game admin
 * commands.
 */
using System;
using System.IO;
using System.Linq;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using Xunit;

namespace Tests
{
	/// <summary>The daemon's checks of players and chat, every 5 seconds, against the stand-in's players and chat files.</summary>
	public class PlayerChecksTests : IClassFixture<RunningDaemon>
	{
		readonly DaemonHost _d;
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so every test logs in with its
		/// own token on the shared daemon.
		/// </summary>
		readonly string _token;

		public PlayerChecksTests(RunningDaemon daemon)
		{
			_d = daemon.Host;
			_token = _d.Login();
		}

		/// <summary>Sets the auto admin settings: every check off, then the change.</summary>
		void AutoAdmin(Action<dsdAA> Change)
		{
			IAutoAdmin aa = _d.Get<IAutoAdmin>("AutoAdmin");
			dsdAA settings = aa.GetAutoAdminInfo(_token);
			dsdAA.AutoAdminRow r = settings.AutoAdmin[0];
			// Turning every check off first means each test enables only what it tests, whatever
			// an earlier test left switched on.
			r.HighPingEnabled = r.SmartBalanceEnabled = r.IdleKickEnabled = r.LanguageFilterEnabled = r.TKPunishEnabled = r.AutoMessagesEnabled = r.NegativeScoreKickEnabled = false;
			Change(settings);
			aa.SetAutoAdminInfo(_token, settings);
		}

		/// <summary>Changes the daemon's users: a user property Hash links a player to a user.</summary>
		void Users(Action<dsdUsers> Change)
		{
			// The whole users dataset is read, changed and saved, so users and properties added by
			// earlier tests remain and build up.
			IUser user = _d.Get<IUser>("User");
			dsdUsers users = user.GetUsers(_token);
			Change(users);
			user.SaveUsers(_token, users);
		}

		static string Chat(int id, string name, string text)
		{
			// One chat.txt line holds, separated by tabs, the player id, the name, a fixed 1, the
			// Global channel, a time and the text, and ends with a newline.
			return string.Format("{0}\t{1}\t1\tGlobal\t10:00\t{2}\n", id, name, text);
		}

		string[] Names()
		{
			// The names keep the order of the daemon's player list, because the asserts compare
			// whole arrays.
			return _d.Get<IPlayer>("Player").GetPlayerList(_token).PlayerList.Rows.Cast<dsdPlayerList.PlayerListRow>().Select(p => p.Name).ToArray();
		}

		[Fact]
		public void InGameAdminCommandsOfALinkedPlayer()
		{
			AutoAdmin(s => { });
			Users(u =>
			{
				// The Hash "bosshash" links player Boss to admin. The user visitor has no group,
				// so its linked player Visitor is refused admin commands.
				u.UserProperties.AddUserPropertiesRow("admin", "Hash", "bosshash");
				u.Users.AddUsersRow("visitor", Password.GenerateMD5Hash("visitor"), true, "No roles", null);
				u.UserProperties.AddUserPropertiesRow("visitor", "Hash", "visitorhash");
				u.GroupProperties.Select("GroupName='Administrators' AND PropName='p_MaxBanTime'")[0]["PropValue"] = "10";
			});
			_d.Game.Players(GameFolder.Player(11, "Boss", 1, "bosshash"), GameFolder.Player(12, "Target", 2, "t12"), GameFolder.Player(13, "Cheater", 2, "t13"),
				GameFolder.Player(14, "Griefer", 2, "t14"), GameFolder.Player(15, "Visitor", 1, "visitorhash"), GameFolder.Player(16, "Bystander", 1, "t16"));
			// Players are named case-insensitively, or by their id after a dot as in ".12". The
			// chat lines are handled in order, so the !shownext reply at the end marks that every
			// earlier line was handled.
			File.AppendAllText(_d.Game.Folder + "chat.txt", Chat(11, "Boss", "!s hello everyone") + Chat(11, "Boss", "!w bystander tk")
				+ Chat(15, "Visitor", "!k bystander spam") + Chat(11, "Boss", "!k .12 spam") + Chat(11, "Boss", "!b cheater padding week")
				+ Chat(11, "Boss", "!b griefer 60") + Chat(11, "Boss", "!b griefer spam") + Chat(11, "Boss", "!setnext minsk") + Chat(11, "Boss", "!shownext"));
			Assert.True(DaemonHost.Within(30, () => _d.Game.CommandsLog().Contains("Next map in rotation")));
			string log = _d.Game.CommandsLog();
			Assert.Contains("exec game.sayAll \"HELLO EVERYONE\"", log);
			Assert.Contains("WARNING!!! Bystander for Team Killing!", log);
			Assert.Contains("visitor not authorized for command !k", log);
			Assert.Contains("exec admin.nextLevel 2", log);
			Assert.Contains("Next map in rotation is: Minsk", log);
			Assert.Contains("ERROR: Command !b syntax", log); // a ban length with no reason
			// Target, Cheater and Griefer are gone; Bystander was only warned, and Visitor's kick
			// was refused.
			Assert.Equal(new[] { "Boss", "Visitor", "Bystander" }, Names());
			string bans = _d.Get<IPlayer>("Player").GetBanHistory(_token);
			Assert.Contains("Cheater\t600", bans); // a week, capped by the group's p_MaxBanTime of 10 minutes
			Assert.Contains("Griefer\t600", bans); // no length, capped the same
		}

		[Fact]
		public void InGameAdminMapPauseAndBanLengthCommands()
		{
			AutoAdmin(s => { });
			Users(u =>
			{
				// A p_MaxBanTime of 0 instead of 10 means the round and perm lengths are expected
				// in the history as given, not capped.
				u.GroupProperties.Select("GroupName='Administrators' AND PropName='p_MaxBanTime'")[0]["PropValue"] = "0";
				u.Users.AddUsersRow("chief", Password.GenerateMD5Hash("chief"), true, "Linked administrator", "Administrators");
				u.UserProperties.AddUserPropertiesRow("chief", "Hash", "chiefhash");
			});
			_d.Game.Players(GameFolder.Player(61, "Chief", 1, "chiefhash"), GameFolder.Player(62, "Roundban", 2, "t62"), GameFolder.Player(63, "Permban", 2, "t63"));
			// The permanent ban is the last line, so its entry in the ban history ends the wait
			// for all the other commands.
			File.AppendAllText(_d.Game.Folder + "chat.txt", Chat(61, "Chief", "!help") + Chat(61, "Chief", "!s spam") + Chat(61, "Chief", "!ab off")
				+ Chat(61, "Chief", "!pause") + Chat(61, "Chief", "!unpause") + Chat(61, "Chief", "!restart") + Chat(61, "Chief", "!runnext")
				+ Chat(61, "Chief", "!change suez") + Chat(61, "Chief", "!b roundban tk round") + Chat(61, "Chief", "!b permban cheating"));
			Assert.True(DaemonHost.Within(40, () => _d.Get<IPlayer>("Player").GetBanHistory(_token).Contains("Permban")));
			string log = _d.Game.CommandsLog();
			Assert.Contains("REASON SHORTCUTS:", log);
			Assert.Contains("Stop Spamming Messages!", log);
			Assert.Contains("exec sv.setAutoBalanceTeam 0", log);
			Assert.Contains("bf2cc pause", log);
			Assert.Contains("bf2cc unpause", log);
			Assert.Contains("exec admin.restartMap", log);
			Assert.Contains("Changing Map to: Suez Canal", log);
			Assert.Equal(1, _d.Get<IMap>("Map").GetCurrentMap(_token));
			string bans = _d.Get<IPlayer>("Player").GetBanHistory(_token);
			Assert.Contains("Roundban\tround", bans);
			Assert.Contains("Permban\tperm", bans);
		}

		[Fact]
		public void LanguageFilterWarnsKicksAndBans()
		{
			// The test waits for Potty's warning before the second "darn", so that line counts as
			// a repeat. Potty and Swearer are then removed, Zapper's "zapped" ends in a ban of its
			// key, and Heckler's "heckling" is not caught.
			AutoAdmin(s => { s.AutoAdmin[0].LanguageFilterEnabled = true; s.AutoAdmin[0].LanguageFilterWords = "darn,*zap,**heck"; s.AutoAdmin[0].LanguageFilterWarns = 1; s.AutoAdmin[0].LanguageFilterKicks = 1; });
			_d.Game.Players(GameFolder.Player(21, "Potty", 1, "t21"), GameFolder.Player(22, "Zapper", 1, "t22"), GameFolder.Player(23, "Heckler", 2, "t23"), GameFolder.Player(24, "Swearer", 2, "t24"));
			File.AppendAllText(_d.Game.Folder + "chat.txt", Chat(21, "Potty", "oh darn") + Chat(23, "Heckler", "no heckling please") + Chat(22, "Zapper", "zapped you"));
			Assert.True(DaemonHost.Within(15, () => _d.Game.CommandsLog().Contains("WARNING: Potty")));
			File.AppendAllText(_d.Game.Folder + "chat.txt", Chat(21, "Potty", "darn it") + Chat(24, "Swearer", "what the heck"));
			Assert.True(DaemonHost.Within(15, () => !Names().Contains("Potty") && !Names().Contains("Swearer")));
			Assert.Equal(new[] { "Heckler" }, Names());
			Assert.Contains("t22", _d.Get<IPlayer>("Player").GetBannedKeys(_token));
		}

		[Fact]
		public void TeamKillersAreKickedAndBanned()
		{
			AutoAdmin(s => { s.AutoAdmin[0].TKPunishEnabled = true; s.AutoAdmin[0].TKsBeforeKick = 2; s.AutoAdmin[0].TKsBeforeBan = 3; });
			string[] kicked = GameFolder.Player(31, "Careless", 1, "t31"), banned = GameFolder.Player(32, "Traitor", 2, "t32");
			// Careless and Traitor get 2 and 3 in column 44, the same numbers as the kick and ban
			// counts. Both leave, but only Traitor's key is banned.
			kicked[44] = "2";
			banned[44] = "3";
			_d.Game.Players(kicked, banned, GameFolder.Player(33, "Careful", 1, "t33"));
			Assert.True(DaemonHost.Within(25, () => Names().Length == 1));
			Assert.Equal(new[] { "Careful" }, Names());
			Assert.Contains("t32", _d.Get<IPlayer>("Player").GetBannedKeys(_token));
			Assert.DoesNotContain("t31", _d.Get<IPlayer>("Player").GetBannedKeys(_token));
		}

		[Fact]
		public void HighPingIdleAndNegativeScorePlayersAreKicked()
		{
			AutoAdmin(s =>
			{
				dsdAA.AutoAdminRow r = s.AutoAdmin[0];
				r.HighPingEnabled = r.IdleKickEnabled = r.NegativeScoreKickEnabled = true;
				r.HighPingThreshold = 100;
				r.IdleKickMinutes = 1;
				r.NegativeScoreKickThreshold = -10;
				r.SmartBalanceClanTags = "=ABC=, =TAG=";
			});
			string[] lagger = GameFolder.Player(41, "Lagger", 1, "t41"), taggedLagger = GameFolder.Player(42, "=TAG=Lagger", 1, "t42");
			string[] idle = GameFolder.Player(43, "Sleeper", 2, "t43"), negative = GameFolder.Player(44, "Loser", 2, "t44");
			// Lagger, =TAG=Lagger, Sleeper and Loser each get a value against one of the limits
			// set above. =TAG=Lagger is expected to stay because its tag is listed in
			// SmartBalanceClanTags after a comma and a space.
			lagger[3] = taggedLagger[3] = "1000";
			idle[41] = "120";
			negative[37] = "-20";
			_d.Game.Players(lagger, taggedLagger, idle, negative, GameFolder.Player(45, "Fine", 1, "t45"));
			// Up to 40 seconds covers several check rounds, so every player who crosses a limit
			// has time to be kicked.
			Assert.True(DaemonHost.Within(40, () => Names().Length == 2));
			Assert.Equal(new[] { "=TAG=Lagger", "Fine" }, Names());
		}

		[Fact]
		public void SmartBalanceSwitchesDeadPlayers()
		{
			// a threshold below 2 is refused: no one is switched until it is 2 again
			AutoAdmin(s => { s.AutoAdmin[0].SmartBalanceEnabled = true; s.AutoAdmin[0].SmartBalanceThreshold = 1; });
			_d.Get<IGame>("Game").SetAutoBalanceTeam(_token, false); // smart balance stands in for the server's own
			string[][] players = Enumerable.Range(51, 5).Select(i => GameFolder.Player(i, "P" + i, 1, "t" + i)).ToArray();
			// Four of the five team-1 players get 0 in column 8, against P56 alone on team 2.
			foreach(string[] p in players.Take(4)) p[8] = "0";
			_d.Game.Players(players.Concat(new[] { GameFolder.Player(56, "P56", 2, "t56") }).ToArray());
			// The sleep spans at least one check round at threshold 1, and team 2 must still hold
			// only P56 afterwards.
			System.Threading.Thread.Sleep(6000);
			Assert.Single(_d.Get<IPlayer>("Player").GetPlayerList(_token).PlayerList.Select("Team=2"));
			AutoAdmin(s => { s.AutoAdmin[0].SmartBalanceEnabled = true; s.AutoAdmin[0].SmartBalanceThreshold = 2; });
			// With threshold 2, two players move so team 2 holds three, and only one of those
			// three is alive, so both moved players are ones that are not alive.
			Assert.True(DaemonHost.Within(15, () => _d.Get<IPlayer>("Player").GetPlayerList(_token).PlayerList.Select("Team=2").Length == 3));
			Assert.True(_d.Get<IPlayer>("Player").GetPlayerList(_token).PlayerList.Select("Team=2 AND IsAlive=true").Length == 1);
		}

		[Fact]
		public void AutoMessagesAreSaidWhenEnabled()
		{
			AutoAdmin(s =>
			{
				s.AutoAdmin[0].AutoMessagesEnabled = true;
				// The first message holds two texts separated by "|", and both are said, while the
				// row marked false is never said.
				s.AutoMessages.AddAutoMessagesRow(1, "visit our site|be nice", 0, true);
				s.AutoMessages.AddAutoMessagesRow(2, "never said", 0, false);
			});
			Assert.True(DaemonHost.Within(15, () => _d.Game.CommandsLog().Contains("exec game.sayAll \"be nice\"")));
			Assert.Contains("exec game.sayAll \"visit our site\"", _d.Game.CommandsLog());
			Assert.DoesNotContain("never said", _d.Game.CommandsLog());
			// The messages are cleared so that later tests on the shared daemon do not keep
			// hearing them.
			AutoAdmin(s => s.AutoMessages.Clear());
		}
	}
}
