using System;
using System.Xml.XPath;

using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// This class is the main RCON Proxy interface that deals with custom functionality
	/// </summary>
	public class Custom : MarshalByRefObject, ICustom
	{
		public string ExecCommand(string Token, string Command)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_CustomCommands");

			Globals.Log.WriteLog(Token, string.Format("Custom Command Executed: {0}", Command));

			return Sessions.GetUserCommand(Token).ExecCommand(Command);
		}
	}
}
