/*
 * Screenshot handling: request one of a named player with width, height, position percentages and
 * a sample rate, then list, check, fetch as bytes or delete stored screenshots.
 */
using System;
using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server
{
    public interface IPunkbuster
    {
        String RequestScreenshot(String Token, String PlayerName, int Width, int Height, int XPct, int YPct, int SampleRate);
        /// <summary>
        /// Listing starts from a FromScreenshot name, and screenshots are identified by name
        /// strings throughout.
        /// </summary>
        String[] GetListScreenshots(String Token, String FromScreenshot);
        void DeleteScreenshots(String Token, String[] Screenshots);
        void DeleteAllScreenshots(String Token);
        byte[] GetScreenshot(String Token, String ScreenshotName);
        bool DoesScreenshotExist(String Token, String ScreenshotName);
    }
}
