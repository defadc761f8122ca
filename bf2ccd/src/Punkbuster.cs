using System;
using System.IO;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// PunkBuster screenshots: requested from a player, then listed, read and deleted in the game's screenshot folder.
	/// </summary>
	public class Punkbuster : MarshalByRefObject, IPunkbuster
	{
		/// <summary>
		/// Asks the game server for a player's screenshot, at most once in Settings.TimeoutPBScreenshot seconds.
		/// </summary>
		/// <returns>The name of the file the game server will write</returns>
		public string RequestScreenshot(string Token, string PlayerName, int Width, int Height, int XPct, int YPct, int SampleRate)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Kick", "r_Ban");
			lock (typeof(Punkbuster))
			{
				if (Settings.LastPBScreenshot.AddSeconds(Settings.TimeoutPBScreenshot) > DateTime.Now)
					throw new ApplicationException(string.Format("Only one screenshot may be requested every {0} seconds.", Settings.TimeoutPBScreenshot));
				Settings.LastPBScreenshot = DateTime.Now;
			}
			Globals.Log.WriteLog(Token, string.Format("Screenshot requested of {0}", PlayerName));
			return Sessions.GetUserCommand(Token).PBRequestScreenshot(PlayerName, Width, Height, XPct, YPct, SampleRate);
		}

		/// <summary>
		/// The screenshots whose names come after FromScreenshot, all of them when it is empty.
		/// </summary>
		public string[] GetListScreenshots(string Token, string FromScreenshot)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Array.FindAll(ListScreenshots(), delegate(string name) { return string.CompareOrdinal(name, FromScreenshot) > 0; });
		}

		public void DeleteScreenshots(string Token, string[] Screenshots)
		{
			Sessions.CheckSession(Token, "r_Administrator", "r_Kick", "r_Ban");
			foreach (string name in Screenshots)
				if (DoesScreenshotExist(Token, name))
					File.Delete(Settings.PBScreenshotFolder + name);
		}

		public void DeleteAllScreenshots(string Token)
		{
			DeleteScreenshots(Token, ListScreenshots());
		}

		public byte[] GetScreenshot(string Token, string ScreenshotName)
		{
			if (!DoesScreenshotExist(Token, ScreenshotName))
				throw new ApplicationException(string.Format("Screenshot {0} not found.", ScreenshotName));
			return File.ReadAllBytes(Settings.PBScreenshotFolder + ScreenshotName);
		}

		public bool DoesScreenshotExist(string Token, string ScreenshotName)
		{
			Sessions.CheckSession(Token, "r_Everyone");
			return Array.IndexOf(ListScreenshots(), ScreenshotName) >= 0;
		}

		private static string[] ListScreenshots()
		{
			if (!Directory.Exists(Settings.PBScreenshotFolder))
				return new string[0];
			string[] names = Directory.GetFiles(Settings.PBScreenshotFolder, "*.png");
			for (int i = 0; i < names.Length; i++)
				names[i] = Path.GetFileName(names[i]);
			Array.Sort(names, StringComparer.Ordinal);
			return names;
		}
	}
}
