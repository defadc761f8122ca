using System;
using System.Collections;
using System.Threading;
using System.Data;

using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.Globals
{
	/// <summary>
	/// Session management class.
	/// </summary>
	public class Sessions
	{
		//sessions dataset
		static dsdSessions _dsSessions = new dsdSessions();
		//check seconds for session cleanup thread
		static int _checkSeconds = 10;
		//timeout period in seconds for session cleanup thread
		static int _timeoutSeconds = 300;
		//holds rcon instances for each logged on admin
		private static Hashtable _rcons = new Hashtable();

		static public void ReconnectRCONs()
		{
			lock(_rcons)
				foreach(Command cmd in _rcons.Values)
				{ 
					cmd.Connect(Settings.RCONIP, Settings.RCONPort, Settings.RCONPassword, 100);
				}
		}

		/// <summary>
		/// Gets the user command instance RCON.Command for admin.
		/// </summary>
		/// <param name="Token">The token/GUID the client provided the server login</param>
		/// <returns>RCON.Command</returns>
		public static Command GetUserCommand(string Token)
		{
			return (Command)_rcons[Token];
		}

		/// <summary>
		/// Gets the sessions.
		/// </summary>
		/// <returns>Sessions</returns>
		public static dsdSessions GetSessions()
		{
			return _dsSessions;
		}

		/// <summary>
		/// Creates a session.
		/// </summary>
		/// <param name="Username">The username of the user.</param>
		/// <returns>The session token/GUID</returns>
		public static string CreateSession(string Username)
		{
			//create token/guid
			string Token = System.Guid.NewGuid().ToString();
			Token = Token.ToUpper().Replace("-", "");

			//get user account
			DataRow drUser = Users.GetUserRow(Username);
			//get account properties
			DataRow[] drProps = Users.GetProperties(Username);
			//get group properties
			DataRow[] drGroupProps = Users.GetGroupProperties(Username);

			//sessions record
			dsdSessions.SessionsRow sr;
			//rcon instance
			Command rc;
			
			//lock sessions dataset
			lock(_dsSessions)
			{
				//create new user session
				sr = _dsSessions.Sessions.AddSessionsRow(
					Token,
					Username,
					DateTime.Now,
					DateTime.Now
					);

				//create rcon instance
				rc = new Command();
				rc.AdminName = Username;
				rc.Connect(
					Settings.RCONIP,
					Settings.RCONPort,
					Settings.RCONPassword,
					1000
					);

				//insert rcon instance into hashtable
				lock(_rcons)
				{
					_rcons.Add(Token, rc);
				}

				//copy user account properties to session properties
				foreach(dsdUsers.UserPropertiesRow pr in drProps)
					_dsSessions.Properties.AddPropertiesRow(sr, pr.PropName, pr.PropValue);
				foreach(dsdUsers.GroupPropertiesRow pr in drGroupProps)
					if(_dsSessions.Properties.Rows.Find(new Object[]{Token, pr.PropName}) == null)
						_dsSessions.Properties.AddPropertiesRow(sr, pr.PropName, pr.PropValue);
			}

			//return token
			return Token;
		}

		/// <summary>
		/// Updates the guid/token on the server to the current time.
		/// </summary>
		/// <param name="Token">The token/guid.</param>
		public static void TickSession(string Token)
		{
			DataRow dr;

			//lock sessions dataset
			lock(_dsSessions)
			{
				//get session
				dr = GetSessionRow(Token);
				//update session tick
				dr["UpdatedOn"] = DateTime.Now;
				dr.AcceptChanges();
			}
		}

		/// <summary>
		/// Kills the session.
		/// </summary>
		/// <param name="Token">The token/GUID.</param>
		public static void KillSession(string Token)
		{
			DataRow dr;
			Command rc;

			lock(_dsSessions)
			{
				try
				{
					//get session
					dr = GetSessionRow(Token);
					if (dr == null)
						return;

					//disconnect and remove rcon instance
					try
					{
						rc = (Command)_rcons[dr["Token"]];
						_rcons.Remove(dr["Token"]);
						rc.Disconnect();
					}
					catch
					{
					}

					dr.Delete();
					_dsSessions.AcceptChanges();
				}
				catch
				{
				}
			}
		}
		/// <summary>
		/// Logs the disconnect of an admin's session.
		/// </summary>
		/// <param name="Token">The token/guid of the executee of the killing of session.</param>
		/// <param name="AdminName">The admin name of the intended killed admin.</param>
		public static void DisconnectAdmin(string Token, string AdminName)
		{
			//check if admin has sufficient rights to kick
			CheckSession(Token, "r_Administrator");

			Log.WriteLog(Token, "Killed Admin Session for: " + AdminName, 107);
		}

		/// <summary>
		/// Checks the session ACL's.
		/// </summary>
		/// <param name="Token">The token.</param>
		/// <param name="RequiredRoles">The required roles.</param>
		public static void CheckSession(string Token, params string[] RequiredRoles)
		{
			//find session
			if (null == GetSessionRow(Token))
				throw new SessionException("Session not found or expired.");

			//check for any role / everyone
			bool bRoleMatch = false;
			foreach (string sRole in RequiredRoles)
			{
				//if everyone check, allow access
				if (sRole == "r_Everyone")
				{
					bRoleMatch = true;
					break;
				}
				if (GetProperty(Token, sRole) == "1")
				{
					bRoleMatch = true;
					break;
				}
			}

			//check for role
			if (!bRoleMatch)
				throw new PermissionException("Your account does NOT have permission to perform the requested funtion!");
		}

		/// <summary>
		/// Start the cleanup thread.
		/// </summary>
		/// <param name="CheckSeconds">The check seconds.</param>
		/// <param name="TimeoutSeconds">The timeout in seconds.</param>
		public static void StartCleanupThread(int CheckSeconds, int TimeoutSeconds)
		{
			_checkSeconds = CheckSeconds;
			_timeoutSeconds = TimeoutSeconds;

			Thread tCleaner = new Thread(new ThreadStart(CleanupOldSessions));
			tCleaner.IsBackground = true;
			tCleaner.Start();
		}
		
		/// <summary>
		/// Cleanup old sessions.
		/// </summary>
		public static void CleanupOldSessions()
		{
			while (true)
			{
				Settings.WriteDebug("CleanupOldSessions() loop");
				Thread.Sleep(_checkSeconds * 1000);

				ArrayList arrTokens = new ArrayList();
				lock(_dsSessions)
					foreach (dsdSessions.SessionsRow row in _dsSessions.Sessions)
					{
						if (row.UpdatedOn < DateTime.Now.Subtract(new TimeSpan(0,0,0,_timeoutSeconds,0)))
						{
							arrTokens.Add(row.Token);
						}
					}

				foreach (object obj in arrTokens)
				{
					KillSession(Convert.ToString(obj));
				}
			}
		}

		//gets the selected property
		public static string GetProperty(string Token, string PropertyName)
		{
			DataRow[] drProp = _dsSessions.Properties.Select("Token='" + Token.ToUpper().Replace("'", "''") + "' AND PropName='" + PropertyName.Replace("'", "''") + "'");
			if (drProp.Length == 0)
				return "";
			else
				return Convert.ToString(drProp[0]["PropValue"]);
		}

		/// <summary>
		/// Gets the session properties.
		/// </summary>
		/// <param name="Token">The token/guid.</param>
		/// <returns>The properties</returns>
		public static DataSet GetProperties(string Token)
		{
			DataSet dsProps = new DataSet();
			DataTable dtProps = _dsSessions.Properties.Clone();
			foreach (DataRow dr in _dsSessions.Properties.Select("Token='" + Token.ToUpper().Replace("'", "''") + "'"))
				dtProps.ImportRow(dr);
			dsProps.Tables.Add(dtProps);
			return dsProps;
		}

		/// <summary>
		/// Gets the session roles.
		/// </summary>
		/// <param name="Token">The token/guid.</param>
		/// <returns>Roles</returns>
		public static string[] GetRoles(string Token)
		{
			DataRow[] drProps = _dsSessions.Properties.Select("Token='" + Token.ToUpper().Replace("'", "''") + "' AND PropName LIKE 'r_%'");
			ArrayList arrRoles = new ArrayList();

			//add all roles
			foreach (dsdSessions.PropertiesRow row in drProps)
				if (row.PropValue == "1")
					arrRoles.Add(row.PropName);

			return (string[]) arrRoles.ToArray(typeof(string));
		}

		/// <summary>
		/// Locates the session row
		/// </summary>
		/// <param name="Token">The token.</param>
		/// <returns>The session datarow.</returns>
		public static DataRow GetSessionRow(string Token)
		{
			DataRow[] drSess = _dsSessions.Sessions.Select("Token='" + Token.ToUpper().Replace("'", "''") + "'");
			if (drSess.Length == 0)
				throw new SessionException("Session not found or has timed out.");

			return drSess[0];
		}
	}
}
