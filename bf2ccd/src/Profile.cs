/*
 * Server profiles are kept and used here, with every operation first checking the caller's roles
 * through Sessions.CheckSession. Storage and transfer go through Util.Profile, and running
 * settings are read through the session's user command object. The startup profile's name lives in
 * Settings.StartupProfileName; it changes only after a save or load has returned, and it falls
 * back to "default" when its profile is deleted.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// The server profiles: saved, listed, read, deleted and loaded into the running game server.
	/// </summary>
	public class Profile : MarshalByRefObject, IProfile
	{
		public void SaveProfile(string Token, string ProfileName, DataSet dsProfile, bool LoadOnStart)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_CreateProfiles", "r_EditProfiles");
			// If the save throws, the log entry and the startup change below are skipped.
			Util.Profile.SaveProfile(ProfileName, dsProfile);
			Globals.Log.WriteLog(Token, string.Format("Profile {0} saved", ProfileName));
			if (LoadOnStart)
				SetStartupProfile(Token, ProfileName);
		}

		public void DeleteProfile(string Token, string ProfileName)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_CreateProfiles");
			Util.Profile.DeleteProfile(ProfileName);
			// Resetting to "default" keeps LoadStartupProfile from asking for a profile that no
			// longer exists.
			if (Settings.StartupProfileName == ProfileName)
				Settings.StartupProfileName = "default";
			Globals.Log.WriteLog(Token, string.Format("Profile {0} deleted", ProfileName));
		}

		public string GetStartupProfileName(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Settings.StartupProfileName;
		}

		public DataSet GetRunningProfile(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Util.Profile.GetRunningProfile(Sessions.GetUserCommand(Token));
		}

		public DataSet GetProfile(string Token, string ProfileName)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Util.Profile.GetProfile(ProfileName);
		}

		public void SaveRunningAsProfile(string Token, string ProfileName, bool LoadOnStart)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_CreateProfiles");
			// Keep the console settings the daemon uses, so that this profile can be loaded on start
			DataSet ds = Util.Profile.GetRunningProfile(Sessions.GetUserCommand(Token));
			// This needs a ServerInfo table with at least one row in the running profile, or this
			// line throws before anything is saved.
			DataRow serverInfo = ds.Tables["ServerInfo"].Rows[0];
			serverInfo["RCONIP"] = Settings.RCONIP;
			serverInfo["RCONPort"] = Settings.RCONPort;
			serverInfo["RCONPassword"] = Settings.RCONPassword;
			Util.Profile.SaveProfile(ProfileName, ds);
			Globals.Log.WriteLog(Token, string.Format("Running settings saved as profile {0}", ProfileName));
			if (LoadOnStart)
				SetStartupProfile(Token, ProfileName);
		}

		/// <summary>
		/// Sends the profile to the running game server.
		/// </summary>
		/// <returns>The changes that need a server restart, or an empty string</returns>
		public string LoadProfile(string Token, string ProfileName, bool LoadOnStart)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_LoadProfiles");
			// The role check above must pass before any settings reach the game server.
			string result = Util.Profile.LoadProfile(ProfileName, Sessions.GetUserCommand(Token));
			Globals.Log.WriteLog(Token, string.Format("Profile {0} loaded", ProfileName));
			if (LoadOnStart)
				SetStartupProfile(Token, ProfileName);
			return result;
		}

		public void LoadStartupProfile(string Token)
		{
			// False is passed so the startup name is not rewritten to itself; the role check
			// happens inside LoadProfile.
			LoadProfile(Token, Settings.StartupProfileName, false);
		}

		public string[] GetList(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Util.Profile.GetList();
		}

		private void SetStartupProfile(string Token, string ProfileName)
		{
			// Only the name is stored here; nothing is loaded until LoadStartupProfile is called.
			Settings.StartupProfileName = ProfileName;
			Globals.Log.WriteLog(Token, string.Format("Profile {0} loads on start", ProfileName));
		}
	}
}
