using System;
using System.IO;
using System.Data;

using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using Path = LorlaLio.BF2.Server.Util.Path;

namespace LorlaLio.BF2.Server.AA
{
	/// <summary>
	/// Summary description for ChatFilter.
	/// </summary>
	public class ChatFilter
	{
		private DataTable _dtPlayersWarned = new DataTable();

		// private variables and constructor
		private static dsdPlayerList _dsPlayerList = null;
		private string _bannedWords = "";
		private int _kicksBeforeBan = 1;
		private int _warnsBeforeKick = 2;
		private int _minutesTimeout = 60;

		private static StreamWriter _fileOut = null;
		public static DateTime _lastWriteLogDate = DateTime.Now;

		public ChatFilter()
		{
			//
			// Create the table for tracking players warned and their warning counts
			//
			_dtPlayersWarned.Columns.Add("PlayerName",typeof(System.String));
			_dtPlayersWarned.Columns.Add("Warned",typeof(System.Int32));
			_dtPlayersWarned.Columns.Add("Kicked",typeof(System.Int32));
			_dtPlayersWarned.Columns.Add("LastWarned",typeof(System.DateTime));
		}

		public string BannedWords
		{
			get { return _bannedWords; }
			set { _bannedWords = value.ToUpper(); }
		}

		public int KicksBeforeBan
		{
			get { return _kicksBeforeBan; }
			set { _kicksBeforeBan = value; }
		}
	
		public int WarnsBeforeKick
		{
			get { return _warnsBeforeKick; }
			set { _warnsBeforeKick = value; }
		}

		public int MinutesTimeout
		{
			get { return _minutesTimeout; }
			set { _minutesTimeout = value; }
		}
	
		public void CheckChatFilter()
		{

			string[] chatValues = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetClientChatBuffer();

			//---------------------------------------
			// Output our chat log (optional)
			//---------------------------------------
			try
			{
				if (_fileOut == null)
				{
					FileStream LogFileStream;
					// Add appending
					LogFileStream = File.Open(String.Format("{0}bf2dchat_{1}_{2}_{3}.log",Path.RootPath,System.DateTime.Now.Year,String.Format("{0:00}",System.DateTime.Now.Month),String.Format("{0:00}",System.DateTime.Now.Day)), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

					_fileOut = new StreamWriter(LogFileStream);
					_fileOut.AutoFlush = true;
				}

				lock (_fileOut)
				{
					if (_lastWriteLogDate.Day != DateTime.Now.Day)
					{
						_lastWriteLogDate = DateTime.Now;
						
						// Close the logfile
						_fileOut.Close();

						// Purge the log file
					        DateTime Date = DateTime.Now.Subtract(new TimeSpan(30,0,0,0));
						string LogFilePath = String.Format("{0}bf2dchat_{1}_{2}_{3}.log",Path.RootPath,Date.Year,String.Format("{0:00}",Date.Month),String.Format("{0:00}",Date.Day));
	                                        if (File.Exists(LogFilePath))
                	                        {
                                                	try { File.Delete(LogFilePath); }
                                                	catch { Globals.Log.WriteLog("","Could not delete chat log file because it was locked: " + LogFilePath); }
                                        	}

						// Create a new file
						FileStream LogFileStream;
						LogFileStream = File.Open(String.Format("{0}bf2dchat_{1}_{2}_{3}.log",Path.RootPath,System.DateTime.Now.Year,String.Format("{0:00}",System.DateTime.Now.Month),String.Format("{0:00}",System.DateTime.Now.Day)), FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
						_fileOut = new StreamWriter(LogFileStream);
			
                                        	_fileOut.WriteLine("[{0}]\tDate change detected, new chat file started.", DateTime.Now.ToString());
					}
					foreach (string chatLine in chatValues) 
					{ 
						// Check for blank
						if (chatLine.TrimEnd() == "")
						{ 
							continue; 
						}
	
						// Check for Welcome Message
						if (chatLine.IndexOf("*** Server Powered By 2142CC Daemon - www.daemon-home.example ***") > 0)
						{
							continue;
						}

						_fileOut.WriteLine("{0}", chatLine);
						_fileOut.Flush();
					}
				}
			}
			catch 
			{ 
			}

			//---------------------------------------
			// Send chat info to the WebDAO interface
			//---------------------------------------

			foreach (string chatLine in chatValues)
			{
				// Parse the line
				string value = chatLine;

				string[] values = value.Split('\t');

				// skip any returns that do not have 6 values
				if (values.Length < 6) { continue; }

				// The message value has the team info so lets do some replacements of common key words
                                string sChatMessage = values[5].ToUpper();
                                sChatMessage = sChatMessage.Replace("HUD_TEXT_CHAT_TEAM", "");
                                sChatMessage = sChatMessage.Replace("HUD_CHAT_DEADPREFIX", "");
                                sChatMessage = sChatMessage.Replace("HUD_TEXT_CHAT_SQUAD", "");
                                sChatMessage = sChatMessage.Replace("HUD_TEXT_CHAT_COMMANDER", "");
                                sChatMessage = sChatMessage.Replace("*'1DEAD'0*", "");

				//Convert the tokens to the correct data type
				int iplayerID = Convert.ToInt32(values[0]);
				// send to the instant action handler
				LorlaLio.BF2.Server.Globals.IGA.ActOnChat(iplayerID,sChatMessage);
			}

			//-------------------------------------------------------
			// If the language filter is enabled, lets check the chat
			//-------------------------------------------------------
			if (!LorlaLio.BF2.Server.Globals.AutoAdmin.AutoAdminSettings.LanguageFilterEnabled) return;
			if (_bannedWords.Trim() == "") return;

			

			// Prune times from WarnedArray
			foreach (DataRow AdminRow in _dtPlayersWarned.Rows)
			{
				if (Convert.ToDateTime(AdminRow["LastWarned"]) < DateTime.Now.Subtract(new TimeSpan(0,_minutesTimeout,0)))
				{
					AdminRow.Delete();
				}
			}
			_dtPlayersWarned.AcceptChanges();

			// NEeded for exception checks
			string[] splitBannedWords = _bannedWords.ToUpper().Split(',');	// the chat text is compared in upper case		

			//---------------------------------------
			// Scan for bad words
			//---------------------------------------

			foreach (string chatLine in chatValues)
			{
				// Parse the line
				string value = chatLine;

				//Skip if line is empty
				if (value == "") { continue; }

				string[] values = value.Split('\t');

				// skip any returns that do not have 6 values
				if (values.Length < 6) { continue; }

                                string sChatMessage = values[5].ToUpper();
				sChatMessage = sChatMessage.Replace("HUD_TEXT_CHAT_TEAM","");
				sChatMessage = sChatMessage.Replace("HUD_CHAT_DEADPREFIX","");
				sChatMessage = sChatMessage.Replace("HUD_TEXT_CHAT_SQUAD","");
				sChatMessage = sChatMessage.Replace("HUD_TEXT_CHAT_COMMANDER","");
				sChatMessage = sChatMessage.Replace("*'1DEAD'0*","");
				string[] splitsChatMessage = sChatMessage.Split(' ');

				string sPlayerName = values[1];
				int iPlayerID = Convert.ToInt32(values[0]);

				if (sPlayerName == "") { continue; }
				if (sPlayerName == "Admin") { continue; }

				bool catchword = false;
				bool exceptionMatched = false;
				string badWord = "";

				foreach (string banWord in splitBannedWords)
				{
					//Skip BanWord if it is null
					if (banWord == "") { continue; }
					// First lets check to see if it in an exception, and don't catch it

					// Full word match check - **WORD == hypocrite
					if (banWord.StartsWith("**"))
					{
						if (Array.IndexOf(splitsChatMessage,banWord.Trim('*')) > -1)
						{
							exceptionMatched = true;
						}
					}
					// Partial word match check - *WORD == cocksucker
					else if (banWord.StartsWith("*"))
					{
						string partialWord = banWord.Replace("*","");
						if (sChatMessage.IndexOf(partialWord) > -1) { exceptionMatched = true; }

					}

					// Don't go any further, because we have an execption
					// break out of this loop
					if (exceptionMatched) 
					{ 
						// Lets do a perm ban inside here in the admin global structure
						_dsPlayerList = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetPlayerList();
                        string BanMessage = String.Format("Banning player {0}, {2}, {3}, for using bad language -> {1}",sPlayerName, sChatMessage, GetPlayerHash(sPlayerName),GetPlayerIP(sPlayerName));
                        Globals.Log.WriteLog("", BanMessage);
                        LorlaLio.BF2.Server.Globals.RCON.Cmd.MMBanPlayerByKey(iPlayerID, "2142cc", "perm", BanMessage);
						break; 
					}

					// First handle quoted sentances
					string partialOrQuotedWord;
					if (banWord.StartsWith("\""))
					{
						if (Array.IndexOf(splitsChatMessage,banWord.Trim('"')) > -1)
						{
							partialOrQuotedWord = banWord.Trim('"');
							catchword = true; 
							badWord = partialOrQuotedWord;
							break;  
						}
					}
					// Partial word match check - profan == profanity
					else if (sChatMessage.IndexOf(banWord) > -1) 
					{ 
						badWord = banWord;
						catchword = true; 
						break;
					}
					
				}

				// do not go any further
				if (exceptionMatched) { continue; }
				// Go on to next chat line if catchword is not true
				if (!catchword) { continue; }
				
				// Check the collection for the warned player
				DataRow[] drs = _dtPlayersWarned.Select(string.Format("PlayerName='{0}'",sPlayerName.Replace("'","''")));
				DataRow WarnedRow = null;
				// If there is a match
				if (drs.Length > 0) WarnedRow = drs[0];

				// if there is no match, lets add a new row
				if (WarnedRow == null)
				{
					WarnedRow = _dtPlayersWarned.Rows.Add(new object[] {sPlayerName,0,0,DateTime.Now});
				}
				
				if (Convert.ToInt32(WarnedRow["Warned"]) >= _warnsBeforeKick)
				{
					// The players now, for the hash and IP that the kick or ban logs
					_dsPlayerList = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetPlayerList();
					// Check to see if we should ban instead
					if (Convert.ToInt32(WarnedRow["Kicked"]) >= _kicksBeforeBan)
					{
						string BanMessage = String.Format("Banning player {0}, {2}, {3}, for using bad language -> {1}",sPlayerName, sChatMessage, GetPlayerHash(sPlayerName),GetPlayerIP(sPlayerName));
						Globals.Log.WriteLog("", BanMessage);
                        LorlaLio.BF2.Server.Globals.RCON.Cmd.MMBanPlayerByKey(iPlayerID, "2142cc", "perm", BanMessage);
					}
					else
					{
						if (LorlaLio.BF2.Server.Globals.Settings.PunkBusterEnabled)
						{
							string KickMessage = String.Format("Kicking player {0}, {2}, {3}, for using bad language -> {1}",sPlayerName, sChatMessage, GetPlayerHash(sPlayerName),GetPlayerIP(sPlayerName));
							Globals.Log.WriteLog("", KickMessage);
							LorlaLio.BF2.Server.Globals.RCON.Cmd.PBKickPlayer(sPlayerName,0,String.Format("Kicked for saying banned word: {0}",badWord),iPlayerID+1);
						}
						else
						{
							string KickMessage = String.Format("Kicking player {0}, {2}, {3}, for using bad language -> {1}",sPlayerName, sChatMessage, GetPlayerHash(sPlayerName),GetPlayerIP(sPlayerName));
							Globals.Log.WriteLog("", KickMessage);
							LorlaLio.BF2.Server.Globals.RCON.Cmd.KickPlayerByName(sPlayerName);
						}
						WarnedRow["Kicked"] = Convert.ToInt32(WarnedRow["Kicked"]) + 1;
					}
				}
				else
				{
					WarnedRow["Warned"] = Convert.ToInt32(WarnedRow["Warned"]) + 1;
					WarnedRow["LastWarned"] = DateTime.Now;
					LorlaLio.BF2.Server.Globals.RCON.Cmd.Say(String.Format("*** WARNING: {0}, your language is unacceptable.  Please keep it clean.",sPlayerName));
				}
				_dtPlayersWarned.AcceptChanges();				
			}
		}
		
		private static String GetPlayerIP(string Name)
		{
			if (_dsPlayerList == null) _dsPlayerList = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetPlayerList();
			DataRow[] results = _dsPlayerList.PlayerList.Select(string.Format("Name='{0}'",Name.Replace("'","''"))); 
			if (results.Length > 0) return results[0]["IPAddress"].ToString();
			else return "";
		}
		private static String GetPlayerHash(string Name)
		{
			if (_dsPlayerList == null) _dsPlayerList = LorlaLio.BF2.Server.Globals.RCON.Cmd.GetPlayerList();
			DataRow[] results = _dsPlayerList.PlayerList.Select(string.Format("Name='{0}'",Name.Replace("'","''"))); 
			if (results.Length > 0) return results[0]["Hash"].ToString();
			else return "";
		}
	}
}
