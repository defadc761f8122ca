/*
 * Forwards command text to a Command that wraps the given connection; ExecCommand ignores its
 * token and returns the Command's reply.
 */
using LorlaLio.BF2.Server.Util;

using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server.Local
{
	public class Custom : ICustom
	{
		private Command _cmd;

		public Custom(Connection con)
		{
			_cmd = new Command(con);
		}

		public string ExecCommand(string Token, string Command)
		{
			return _cmd.ExecCommand(Command);
		}
	}
}
