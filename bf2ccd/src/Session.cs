using System;
using System.Data;
using System.Reflection;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Util;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// Logs admins in with a challenge and their password hash, and keeps their sessions.
	/// </summary>
	public class Session : MarshalByRefObject, ISession
	{
		/// <summary>
		/// A new random challenge for the user, valid for a few seconds.
		/// </summary>
		public string GetChallengeHash(string Username)
		{
			string challenge = Password.GenerateMD5Hash(Guid.NewGuid().ToString());
			Security.AddHash(Username, challenge);
			return challenge;
		}

		/// <summary>
		/// Opens a session when the hash answers a challenge of the user with the stored password hash.
		/// </summary>
		/// <returns>The session token</returns>
		public string Login(string Username, string PasswordHash, string ClientVersion)
		{
			if (!Security.IsValidPassword(Username, PasswordHash) || Users.GetUserRow(Username)["Enabled"].Equals(false))
			{
				Globals.Log.WriteLog("", Username, "Failed login");
				throw new System.Security.SecurityException("Username or password invalid.");
			}
			string Token = Sessions.CreateSession(Username);
			Globals.Log.WriteLog(Token, string.Format("Logged in (client version {0})", ClientVersion));
			return Token;
		}

		public void Logout(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			Globals.Log.WriteLog(Token, "Logged out");
			Sessions.KillSession(Token);
		}

		public void Tick(string Token)
		{
			Sessions.TickSession(Token);
		}

		public string[] GetRoles(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetRoles(Token);
		}

		public DataSet GetProperties(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetProperties(Token);
		}

		public DataSet GetList(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Sessions.GetSessions();
		}

		/// <summary>
		/// Changes the session user's password when the current one is given right.
		/// </summary>
		public void ChangePassword(string Token, string CurrentPasswordHash, string NewPasswordHash)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			string Username = Convert.ToString(Sessions.GetSessionRow(Token)["Username"]);
			if (Users.GetUserPasswordHash(Username) != CurrentPasswordHash)
				throw new System.Security.SecurityException("The current password is not correct.");
			Users.ChangePassword(Username, NewPasswordHash);
			Globals.Log.WriteLog(Token, "Password changed");
		}

		public string GetDaemonVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// Ends every session of the named admin.
		/// </summary>
		public void DisconnectAdmin(string Token, string AdminName)
		{
			Sessions.DisconnectAdmin(Token, AdminName);
			foreach (DataRow dr in Sessions.GetSessions().Sessions.Select("Username='" + AdminName.Replace("'", "''") + "'"))
				Sessions.KillSession(Convert.ToString(dr["Token"]));
		}
	}
}
