/*
 * Adapts the chat interface to an RCON connection: every method ignores its Token argument and
 * forwards to one Command object built from the Connection at construction. The two chat-file
 * methods reach nothing and return null.
 */
using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server.Local
{
	/// <summary>
	/// Local server implement for Chatting events.
	/// </summary>
	public class Chat : IChat
	{
		Command _cmd;
		
		public Chat(Connection con)
		{
			_cmd = new Command(con);
		}

		public string[] GetClientChatBuffer(string Token)
		{
			return _cmd.GetClientChatBuffer();
		}

		public string[] GetServerChatBuffer(string Token)
		{
			return _cmd.GetServerChatBuffer();
		}

		public void SendServerChat(string Token, string ChatMessage)
		{
			_cmd.SendServerChat(ChatMessage);
		}

		public void SendAdminChat(string Token, string AdminName, string ChatMessage)
		{
			_cmd.SendAdminChat(AdminName, ChatMessage);
		}

		public string[] GetAdminList(string Token)
		{
			return _cmd.GetAdminList();
		}

		public void SetAdminName(string Token, string AdminName)
		{
			_cmd.SetAdminName(AdminName);
		}

		/// <summary>
		/// Callers get null here, not an empty array, so code that loops over the result must check
		/// for null first.
		/// </summary>
		public string[] GetListChatFiles(string Token)
		{
			return null;
		}

		public byte[] GetChatFile(string Token, string LogFileName)
		{
			return null;
		}
	}
}
