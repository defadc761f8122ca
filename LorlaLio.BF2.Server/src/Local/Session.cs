/*
 * Implements ISession over a single RCON.Command. Login records the username as the admin name,
 * and Logout disconnects the command. The other members do nothing and return null, or an empty
 * string for the daemon version.
 */
using System.Data;

namespace LorlaLio.BF2.Server.Local
{
	public class Session : ISession
	{
		private RCON.Command _cmd;

		public Session(RCON.Connection con)
		{
			_cmd = new RCON.Command(con);
		}

		public string Login(string Username, string PasswordHash, string ClientVersion)
		{
			_cmd.SetAdminName(Username);
			// Login returns null rather than a token; PasswordHash and ClientVersion are not used.
			return null;
		}

		public void Logout(string Token)
		{
			_cmd.Disconnect();
		}

		public void Tick(string Token)
		{

		}

		public string[] GetRoles(string Token)
		{
			return null;
		}

		public void ChangePassword(string Token, string CurrentPasswordHash, string NewPasswordHash)
		{

		}

		public DataSet GetList(string Token)
		{
			return null;
		}

		public string GetChallengeHash(string Username)
		{
			return null;
		}

		public DataSet GetProperties(string Token)
		{
			return null;
		}

		public string GetDaemonVersion()
		{
			return "";
		}

		public void DisconnectAdmin(string Token, string AdminName)
		{
			
		}
	}
}
