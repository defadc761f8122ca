/*
 * Runs an endless loop that broadcasts configured auto messages through the RCON say command.
 * Every 5 seconds, while the last game status is above 0, it walks the message rows in order. Each
 * enabled row first blocks the thread for its FrequencyMinutes, and then its pipe-separated parts
 * are said one by one. Sending also needs status 1, a running server process and the global auto
 * message switch.
 */
using System;
using System.IO;
using System.Threading;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.AA
{
    public class AutoMessage
    {
        
        public void StartAutoMessage()
        {
            // Fills a null UseAADelay with false, so the setting has a value before the loop
            // starts.
            if (Globals.AutoAdmin.AutoAdminSettings.IsUseAADelayNull()) Globals.AutoAdmin.AutoAdminSettings.UseAADelay = false;

            while (true)
            {
                Settings.WriteDebug("StartAutoMessage() Loop");

                Thread.Sleep(5000);

                if (Globals.RCON.LastGameStatus > 0)
                {
                    try
                    {
                        dsdAA.AutoMessagesDataTable tmpData = Globals.AutoAdmin.AutoMessages;

                        foreach (dsdAA.AutoMessagesRow row in tmpData)
                        {
                            if (row.IsFrequencyMinutesNull() || row.IsMessageNull()) continue;

                            // Rows are waited on in turn, so one cycle lasts 5 seconds plus the
                            // sum of the enabled frequencies: rows of 2 and 3 minutes sleep 120000
                            // ms and then 180000 ms. Disabled rows skip both the wait and the
                            // sending.
                            if (row.Enabled) Thread.Sleep(row.FrequencyMinutes * 60000);

                            string[] messages = row.Message.Split(new char[] { '|' });

                            foreach (string m in messages)
                            {
                                if (m == "") continue;

                                // The status is read again here because it may have changed during
                                // the long sleep above.
                                if (Globals.RCON.LastGameStatus == 1)
                                {
                                    if (ProcessManager.IsRunning())
                                    {
                                        if (Globals.AutoAdmin.AutoAdminSettings.AutoMessagesEnabled)
                                        {
                                            if (row.Enabled) Globals.RCON.Cmd.Say(m);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (IOException)
                    {
                        Globals.Log.WriteIOExceptionLog("");
                    }
                    catch (Exception exc)
                    {
                        Globals.Log.WriteLog("", "Player check loop exception: " + exc.ToString());
                    }
                }
            }
        }
    }
}
