/*
 * End-to-end tests that run a real daemon process through DaemonHost. Each test starts a fresh
 * daemon in its own temporary folder, reaches its remoting services over TCP with Get<T>, and
 * checks both the replies and the files the daemon and the game server write. The daemon, the game
 * server and their restarts run in other processes, so the tests wait by polling with
 * DaemonHost.Within rather than waiting a fixed time. After a restart with -kill or the Daemon
 * service, a test logs in again through LoginWithin before it calls anything. The using blocks
 * make Dispose end the daemon and the game and remove the folders even when an assertion fails.
 */
using System;
using System.Data;
using System.Diagnostics;
using Process = System.Diagnostics.Process;
using System.IO;
using System.Security;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using Xunit;

namespace Tests
{
	public class DaemonTests
	{
		[Fact]
		public void FirstRunWritesItsFilesAndServes()
		{
			// Start answers the first-run questions, so every file checked below exists only
			// because that first run wrote it. The admin password is stored as the MD5 hash of
			// "admin", not as plain text.
			using(DaemonHost d = new DaemonHost().Start())
			{
				Assert.Contains("<Password>" + Password.GenerateMD5Hash("admin") + "</Password>", File.ReadAllText(d.Folder + "users.xml"));
				Assert.Contains("<GameFolder>" + d.Game.Folder + "</GameFolder>", File.ReadAllText(d.Folder + "config.xml"));
				// The RCON port in the default profile is the game folder's port, which is a
				// different number from the daemon's own Port that serves the remoting services.
				Assert.Contains("<RCONPort>" + d.Game.Port + "</RCONPort>", File.ReadAllText(d.Folder + "default.profile"));
				Assert.True(File.Exists(d.Folder + "iga.xml") && File.Exists(d.Folder + "autoadmin.xml"));
				Assert.NotEqual("", d.Get<ISession>("Session").GetDaemonVersion());
				// An unknown token is refused with SessionException before the service does any
				// work; three different services are checked for this.
				Assert.Throws<SessionException>(() => d.Get<IProcess>("Process").IsRunning("no such token"));
				Assert.Throws<SessionException>(() => d.Get<IProfile>("Profile").GetList("no such token"));
				Assert.Throws<SessionException>(() => d.Get<IPunkbuster>("Punkbuster").GetListScreenshots("no such token", ""));

				Process help = d.Run("-help -bogus", "");
				// The output is read to its end before WaitForExit, so the daemon can never block
				// on a full redirected output pipe while the test waits for it.
				string output = help.StandardOutput.ReadToEnd();
				Assert.True(help.WaitForExit(10000));
				Assert.Contains("-configdaemon", output);
				// The unknown switch is named without its leading dash, and the help text,
				// including -configdaemon, is printed as well.
				Assert.Contains("Unsupported command line parameters passed: bogus", output);
				Assert.True(d.Run("", "").WaitForExit(10000)); // a second daemon on the same port ends
			}
		}

		[Fact]
		public void LoginAnswersAChallengeWithThePassword()
		{
			using(DaemonHost d = new DaemonHost().Start())
			{
				ISession session = d.Get<ISession>("Session");
				// Login asks for a new challenge on every call, so each login here answers a fresh
				// one.
				string token = d.Login();
				Assert.Contains("r_Administrator", session.GetRoles(token));
				Assert.Throws<SecurityException>(() => d.Login("admin", "wrong"));
				string challenge = session.GetChallengeHash("admin");
				// The sleep outlasts the challenge's few valid seconds, so an answer that would
				// have been accepted at once is refused.
				System.Threading.Thread.Sleep(8000);
				Assert.Throws<SecurityException>(() => session.Login("admin", Password.GeneratePasswordHash(challenge, "admin"), "tests"));
				session.Logout(token);
				// After Logout the same token is refused.
				Assert.Throws<SessionException>(() => session.GetRoles(token));
			}
		}

		[Fact]
		public void ProcessServiceStartsAndStopsTheGameServer()
		{
			// The -playerlimit switch is expected to reach the game's serversettings.con as
			// sv.maxPlayers once Start has run.
			using(DaemonHost d = new DaemonHost().Start("-playerlimit 8"))
			{
				IProcess process = d.Get<IProcess>("Process");
				string token = d.Login();
				process.Start(token);
				Assert.True(DaemonHost.Within(10, () => GameFolder.Answers(d.Game.Port)));
				Assert.True(process.IsRunning(token));
				Assert.Contains("sv.maxPlayers 8", File.ReadAllText(d.Game.Folder + "mods/bf2142/settings/serversettings.con"));
				// bf2.pid in the daemon folder holds the game server's process id. A different id
				// after Restart shows that a new process was started.
				string pid = File.ReadAllText(d.Folder + "bf2.pid");
				process.Restart(token);
				Assert.True(process.IsRunning(token));
				string restarted = File.ReadAllText(d.Folder + "bf2.pid");
				Assert.NotEqual(pid, restarted);
				Process.GetProcessById(int.Parse(restarted)).Kill(); // a crash after a restart restarts it again
				Assert.True(DaemonHost.Within(10, () => File.ReadAllText(d.Folder + "bf2.pid") != restarted && GameFolder.Answers(d.Game.Port)));
				process.Shutdown(token);
				Assert.False(process.IsRunning(token));
				// IsRunning is false at once after Shutdown, but the port can take a moment to
				// close, hence the poll.
				Assert.True(DaemonHost.Within(5, () => !GameFolder.Answers(d.Game.Port)));

				// The ban file is written first so that ClearBanList can be seen to remove the
				// file rather than empty it.
				string bans = d.Game.Folder + "mods/bf2142/settings/mm_bans.xml";
				File.WriteAllText(bans, "<BanList />");
				d.Get<IPlayer>("Player").ClearBanList(token);
				Assert.False(File.Exists(bans));
			}
		}

		[Fact]
		public void DaemonRestartsItselfOnTheSamePort()
		{
			using(DaemonHost d = new DaemonHost().Start("-showlog -autostart"))
			{
				// With -autostart the game comes up without any Start call, so bf2.pid appears by
				// itself.
				Assert.True(DaemonHost.Within(10, () => File.Exists(d.Folder + "bf2.pid")));
				string game = File.ReadAllText(d.Folder + "bf2.pid").Trim();
				d.Get<IDaemon>("Daemon").Restart(d.Login());
				Assert.True(d.Process.WaitForExit(10000));
				Assert.False(Directory.Exists("/proc/" + game)); // the game server was stopped first
				// The restarted daemon listens on the same Port and reports the arguments it was
				// given, including -showlog.
				Assert.Contains("-showlog", d.Get<IDaemon>("Daemon").GetDaemonInfo(d.LoginWithin(15)).DaemonInfo[0].DaemonArgsPassed);
			}
		}

		[Fact]
		public void SwitchesTakeEffectWhereTheCodeReadsThem()
		{
			// alt lies outside the game folder. The + switches point server.con, maps.con and the
			// PunkBuster path there, and the asserts read those files from alt.
			string alt = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "alt" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(alt);
			using(DaemonHost d = new DaemonHost().Start(string.Format("-notitan +config {0}/server.con +mapList {0}/maps.con +pbpath {0}/pb", alt)))
			{
				string token = d.Login();
				Assert.Equal("gpm_cq/32,", d.Get<IMap>("Map").GetMapList(token).AvailMapList.Select("MapName='suez_canal'")[0]["GameModes"]);
				IProfile profile = d.Get<IProfile>("Profile");
				DataSet titan = profile.GetProfile(token, "default");
				// A profile whose first running map uses gpm_ti is saved as titan. Under -notitan
				// the next Start is refused with a message naming Titan Mode.
				titan.Tables["RunningMaps"].Rows[0]["GameMode"] = "gpm_ti";
				profile.SaveProfile(token, "titan", titan, true);
				IProcess process = d.Get<IProcess>("Process");
				Assert.Contains("Titan Mode", Assert.Throws<ApplicationException>(() => process.Start(token)).Message);
				// Saving default again with the true flag is what lets the following Start succeed
				// after the titan refusal.
				profile.SaveProfile(token, "default", profile.GetProfile(token, "default"), true);
				process.Start(token);
				Assert.True(DaemonHost.Within(10, () => GameFolder.Answers(d.Game.Port)));
				Assert.Contains("sv.serverName", File.ReadAllText(alt + "/server.con"));
				Assert.Contains("maplist.append", File.ReadAllText(alt + "/maps.con"));
				Assert.Contains("Stand-in Server", d.Get<ICustom>("Custom").ExecCommand(token, "exec sv.serverName"));
				// The screenshot request returns a file name, and within five seconds the list
				// holds exactly one entry.
				Assert.Equal("pb000000.png", d.Get<IPunkbuster>("Punkbuster").RequestScreenshot(token, "Alpha", 320, 240, 50, 50, 1));
				Assert.True(DaemonHost.Within(5, () => d.Get<IPunkbuster>("Punkbuster").GetListScreenshots(token, "").Length == 1));
				process.Shutdown(token);

				d.Run("-kill", "").WaitForExit(10000);
				// -configdaemon asks the questions again on a folder that is already configured.
				// The empty answers keep the bracketed values, and the daemon then serves on the
				// same Port. It does not exit by itself, so it is killed before its output is
				// read.
				Process again = d.Run("-configdaemon", "\n\n\n\n\n\n");
				Assert.True(DaemonHost.Within(15, () => GameFolder.Answers(d.Port)));
				again.Kill();
				Assert.Contains("Root Game Folder [" + d.Game.Folder + "]", again.StandardOutput.ReadToEnd());
			}
			// alt is deleted only after the using block, once the daemon that wrote into it has
			// ended.
			Directory.Delete(alt, true);
		}

		[Fact]
		public void SecondDaemonTakesTheUsersOfTheMasterServer()
		{
			using(DaemonHost master = new DaemonHost().Start())
			{
				string token = master.Login();
				IUser user = master.Get<IUser>("User");
				dsdUsers users = user.GetUsers(token);
				// The user is added on the master with the MD5 hash of its password, the same form
				// users.xml stores.
				users.Users.AddUsersRow("synced", Password.GenerateMD5Hash("pw"), true, "From the master", "Administrators");
				user.SaveUsers(token, users);
				// The slave gets the master's address and an admin login, and is expected to copy
				// the master's users into its own users.xml.
				using(DaemonHost slave = new DaemonHost().Start(string.Format("-masterserver 127.0.0.1:{0} -masterserveruser admin -masterserverpassword admin", master.Port)))
				{
					Assert.True(DaemonHost.Within(15, () => File.ReadAllText(slave.Folder + "users.xml").Contains("synced")));
					string slaveToken = slave.Login("synced", "pw");
					IUser slaveUser = slave.Get<IUser>("User");
					// On a slave the user list is read-only: saving it throws, even when it is
					// unchanged.
					Assert.Throws<ApplicationException>(() => slaveUser.SaveUsers(slaveToken, slaveUser.GetUsers(slaveToken)));
					slave.Get<IDaemon>("Daemon").Restart(slaveToken); // restarted, it is still a slave
					Assert.True(slave.Process.WaitForExit(10000));
					slaveToken = slave.LoginWithin(15, "synced", "pw");
					Assert.Throws<ApplicationException>(() => slaveUser.SaveUsers(slaveToken, slaveUser.GetUsers(slaveToken)));
				}
			}
		}

		[Fact]
		public void StartupProfileAcrossDaemonStarts()
		{
			using(DaemonHost d = new DaemonHost().Start())
			{
				string token = d.Login();
				IProfile profile = d.Get<IProfile>("Profile");
				DataSet custom = profile.GetProfile(token, "default");
				// Custom commands are lines separated by CRLF. Two of them are read back from the
				// running server, and the quoted one comes back without its quotes and with its
				// case kept.
				custom.Tables["GameInfo"].Rows[0]["CustomCommands"] = "sv.teamRatioPercent 77\r\nsv.coopBotCount 8\r\nsv.sponsorText \"Mixed Case\"";
				profile.SaveProfile(token, "default", custom, true);
				d.Get<IProcess>("Process").Start(token);
				Assert.True(DaemonHost.Within(10, () => GameFolder.Answers(d.Game.Port)));
				Assert.Equal("77", d.Get<ICustom>("Custom").ExecCommand(token, "exec sv.teamRatioPercent"));
				Assert.Equal("Mixed Case", d.Get<ICustom>("Custom").ExecCommand(token, "exec sv.sponsorText"));
				// The running configuration is saved as the profile "running", which is the base
				// of the coop profile made below.
				profile.SaveRunningAsProfile(token, "running", true);

				token = d.Again("-autostart");
				// A positive game status shows that the restarted daemon brought the game up
				// through -autostart alone.
				Assert.True(DaemonHost.Within(15, () => d.Get<IServer>("Server").GetLastGameStatus(token) > 0));
				DataSet coop = profile.GetProfile(token, "running");
				coop.Tables["RunningMaps"].Rows[0]["GameMode"] = "gpm_coop";
				profile.SaveProfile(token, "coop", coop, true);

				token = d.Again("-autostart -nocoop"); // the refused start is logged, the daemon serves
				profile.SaveProfile(token, "coop", profile.GetProfile(token, "running"), true);
				IProcess process = d.Get<IProcess>("Process");
				process.Start(token);
				Assert.True(DaemonHost.Within(10, () => GameFolder.Answers(d.Game.Port)));
				// Deleting coop, the profile last saved with the true flag, makes default the
				// startup profile again, and a Restart must still work after that.
				profile.DeleteProfile(token, "coop");
				Assert.Equal("default", profile.GetStartupProfileName(token));
				process.Restart(token);
			}
		}

		[Fact]
		public void KillEndsTheDaemonAndItsGameServer()
		{
			DaemonHost d = new DaemonHost().Start("-autostart");
			using(d)
			{
				// Here -kill runs as a separate daemon process and must end both the serving
				// daemon and its game server.
				Assert.True(DaemonHost.Within(10, () => GameFolder.Answers(d.Game.Port)));
				d.Run("-kill", "").WaitForExit(10000);
				Assert.True(d.Process.WaitForExit(5000));
				Assert.True(DaemonHost.Within(5, () => !GameFolder.Answers(d.Game.Port)));
			}
		}
	}
}
