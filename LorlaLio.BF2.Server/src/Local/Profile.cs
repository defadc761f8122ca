/*
 * Serves the profile interface by passing most requests to static Util.Profile helpers. Token is
 * ignored throughout, and no LoadOnStart flag is passed on. Calls that read or change the running
 * server hand the helper the Command built from the Connection at construction. Stored-profile
 * calls need only the profile name.
 */
using System;
using System.Data;

using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server.Local
{
	/// <summary>
	/// Local implementation of the server profile interface.
	/// </summary>
	public class Profile : IProfile
	{
		Command _cmd;
		public Profile(Connection con)
			
		{
			_cmd = new Command(con);
		}

		public System.Data.DataSet GetProfile(string Token, string ProfileName)
		{
			return LorlaLio.BF2.Server.Util.Profile.GetProfile(ProfileName);
		}

		public string GetStartupProfileName(string Token)
		{
			// The same fixed name comes back whatever profiles exist.
			return "default";
		}
		
		public void SaveProfile(string Token, string ProfileName, DataSet dsProfile, bool LoadOnStart)
		{
			LorlaLio.BF2.Server.Util.Profile.SaveProfile(ProfileName, dsProfile);
		}
		
		public void DeleteProfile(string Token, string ProfileName)
		{
			LorlaLio.BF2.Server.Util.Profile.DeleteProfile(ProfileName);
		}
		
		public void SaveRunningAsProfile(string Token, string ProfileName, bool LoadOnStart)
		{
			LorlaLio.BF2.Server.Util.Profile.SaveRunningAsProfile(ProfileName, _cmd);
		}

		public string LoadProfile(string Token, string ProfileName, bool LoadOnStart)
		{
			return LorlaLio.BF2.Server.Util.Profile.LoadProfile(ProfileName, _cmd);
		}

		public void LoadStartupProfile(string Token)
		{
			// Callers must catch this, because this method throws on every call instead of loading
			// a profile.
			throw new ApplicationException("Local class does not contain a startup profile.");
		}

		public string[] GetList(string Token)
		{
			return LorlaLio.BF2.Server.Util.Profile.GetList();
		}

		public DataSet GetRunningProfile(string Token)
		{
			return LorlaLio.BF2.Server.Util.Profile.GetRunningProfile(_cmd);
		}

	}
}
