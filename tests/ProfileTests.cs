/*
 * Checks the settings-profile helpers against throwaway settings folders. A default profile is
 * built from a game's serversettings.con and maplist.con, then saved, listed, read back and
 * deleted through the static Profile API. Each call to SettingsFolder makes its own folder under
 * the temp path with a fresh GUID name, so the tests share no settings files. The MD5-based
 * password helpers are checked as well.
 */
using System;
using System.Data;
using System.IO;
using LorlaLio.BF2.Server.Util;
using Xunit;

namespace Tests
{
	public class ProfileTests
	{
		/// <summary>
		/// Returns the folder path with a trailing separator, which this helper's own file names
		/// rely on, as in dir + "maplist.con". The settings give 24 players and a 1200-second time
		/// limit. Passing false leaves maplist.con absent so the fallback map can be checked.
		/// </summary>
		static string SettingsFolder(bool withMapList)
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N")) + System.IO.Path.DirectorySeparatorChar;
			Directory.CreateDirectory(dir);
			File.WriteAllText(dir + "serversettings.con",
				"sv.serverName \"Test Server\"\nsv.serverPort 16570\nsv.gameSpyPort 29910\nsv.maxPlayers 24\nsv.timeLimit 1200\n");
			if(withMapList)
				File.WriteAllText(dir + "maplist.con", "mapList.append camp_gibraltar gpm_cq 32\nmapList.append suez_canal gpm_ti\n");
			return dir;
		}

		[Fact]
		public void DefaultProfileTakesTheGameSettingsFiles()
		{
			DataSet ds = Profile.GenerateDefaultProfile(SettingsFolder(true));
			DataRow g = ds.Tables["GameInfo"].Rows[0], s = ds.Tables["ServerInfo"].Rows[0];
			Assert.Equal("Test Server", g["ServerName"]);
			Assert.Equal(24, g["MaxPlayers"]);
			// TimeLimit is expected in minutes: the file's 1200 seconds divided by 60 gives 20.
			Assert.Equal(20, g["TimeLimit"]);
			Assert.Equal(16570, s["GamePort"]);
			Assert.Equal(29910, s["GamespyPort"]);
			DataTable maps = ds.Tables["RunningMaps"];
			Assert.Equal(2, maps.Rows.Count);
			Assert.Equal("camp_gibraltar", maps.Rows[0]["MapName"]);
			// The first map line names its size, 32, explicitly.
			Assert.Equal(32, maps.Rows[0]["MaxPlayers"]);
			Assert.Equal("gpm_ti", maps.Rows[1]["GameMode"]);
			Assert.Equal(32, maps.Rows[1]["MaxPlayers"]); // no size given: 24 players round up to 32
		}

		[Fact]
		public void DefaultProfileWithoutMapListHasTheDefaultMap()
		{
			DataTable maps = Profile.GenerateDefaultProfile(SettingsFolder(false)).Tables["RunningMaps"];
			Assert.Equal(1, maps.Rows.Count);
			Assert.Equal("gulf_of_oman", maps.Rows[0]["MapName"]);
		}

		[Fact]
		public void ProfilesAreSavedListedReadAndDeleted()
		{
			string name = "t" + Guid.NewGuid().ToString("N");
			Profile.SaveProfile(name, Profile.GenerateDefaultProfile(SettingsFolder(true)));
			Assert.Contains(name, Profile.GetList());
			DataSet read = Profile.GetProfile(name);
			Assert.Equal("Test Server", read.Tables["GameInfo"].Rows[0]["ServerName"]);
			Assert.Equal(2, read.Tables["RunningMaps"].Rows.Count);
			Profile.DeleteProfile(name);
			Assert.DoesNotContain(name, Profile.GetList());
			// After deletion, reading the profile throws ApplicationException rather than
			// returning null.
			Assert.Throws<ApplicationException>(() => Profile.GetProfile(name));
		}

		[Fact]
		public void TheDefaultProfileCannotBeDeleted()
		{
			Assert.Throws<ApplicationException>(() => Profile.DeleteProfile("Default"));
		}
	}

	public class PasswordTests
	{
		[Fact]
		public void ChallengeAnswerIsTheHashOfChallengeAndStoredHash()
		{
			Assert.Equal("21116c86a1014b6bfdd29734201ca434", Password.GenerateMD5Hash("admin"));
			// The challenge answer is the MD5 of the challenge text followed by the password's MD5
			// hex. With challenge "c1" and password "admin", the string hashed is "c1" plus the
			// 32-character hash checked above.
			Assert.Equal(Password.GenerateMD5Hash("c1" + Password.GenerateMD5Hash("admin")), Password.GeneratePasswordHash("c1", "admin"));
			// Two passwords generated in a row are expected to differ; this samples the generator
			// only once.
			Assert.NotEqual(Password.GenerateRandomPassword(), Password.GenerateRandomPassword());
		}
	}
}
