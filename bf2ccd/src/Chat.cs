using System;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// Chat Class To Handle Sending Server Chat Messages to the Frontends
	/// </summary>
	public class Chat : MarshalByRefObject, IChat
	{
		/// <summary>
		/// Gets the Client/Everyone Chat Buffer (Chat History)
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>Chat History (String Array)</returns>
		public string[] GetClientChatBuffer(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetClientChatBuffer();
		}

		/// <summary>
		/// Gets the Server/Admin Chat Buffer (Admin Chat Plus Extra Things)
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>Chat History (String Array)</returns>
		public string[] GetServerChatBuffer(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetServerChatBuffer();
		}

		/// <summary>
		/// Sends Server Messages (Server/Admin Chat)
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="ChatMessage">Message To Send</param>
		public void SendServerChat(string Token, string ChatMessage)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			Globals.Log.WriteLog(Token, string.Format("Server Chat Sent: {0}", ChatMessage));

			Sessions.GetUserCommand(Token).SendServerChat(ChatMessage);
		}
		
		/// <summary>
		/// Send An Admin Chat With The Admin Name
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="AdminName">Admin Name To Send</param>
		/// <param name="ChatMessage">Message To Send</param>
		public void SendAdminChat(string Token, string AdminName, string ChatMessage)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			Globals.Log.WriteLog(Token, string.Format("Admin Chat ({0}): {1}", AdminName, ChatMessage));

			Sessions.GetUserCommand(Token).SendAdminChat(AdminName, ChatMessage);
		}

		/// <summary>
		/// Gets A List of Admins/Moderators
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>String Array of Admins/Moderators</returns>
		public string[] GetAdminList(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetAdminList();
		}

		/// <summary>
		/// Sets Your Admin Name For When You Send A Chat Message
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="AdminName">Admin Name</param>
		public void SetAdminName(string Token, string AdminName)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			Globals.Log.WriteLog(Token, string.Format("Admin Name Set To: {0}", AdminName));

			Sessions.GetUserCommand(Token).SetAdminName(AdminName);
		}

		/// <summary>
		/// Gets A List of Chat History Files
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>String Array of File Names</returns>
		public string[] GetListChatFiles(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Globals.Log.GetListChatFiles();
		}

		/// <summary>
		/// Gets A Chat Log File
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="LogFileName">Name of Log File</param>
		/// <returns>Byte array of File</returns>
		public byte[] GetChatFile(string Token, string LogFileName)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Globals.Log.GetChatFile(LogFileName);
		}
	}
}
