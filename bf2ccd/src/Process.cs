#region using Statements
using System;
using System.Diagnostics;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Globals;
#endregion

namespace LorlaLio.BF2.Server
{

   // Process Class. This class takes care of process specific commands, such as Start, Stop, Reset, and so on.

   public class Process : MarshalByRefObject, IProcess
   {

      #region Start
      // Start - Starts the game server and PunkBuster if enabled.
      public void Start(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_ShutdownServer","r_RestartServer"});
         Globals.Log.WriteLog(Token,string.Format("Process Start Request"));

         if(ProcessManager.IsRunning())
            throw new ApplicationException("The server is already running.");

         ProcessManager.Start();
      }
      #endregion


      
      #region Shutdown
      // Shutdown - Shutsdown the game server and PunkBuster if enabled.
      public void Shutdown(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_ShutdownServer"});
         Globals.Log.WriteLog(Token,string.Format("Process Shutdown Request"));

         if(!ProcessManager.IsRunning())
            throw new ApplicationException("The server is already shutdown.");

         ProcessManager.Kill();

      }
      #endregion



      #region Restart
      // Restart - Restarts the game server and PunkBuster if enabled.
      public void Restart(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_ShutdownServer","r_RestartServer"});
         Globals.Log.WriteLog(Token,string.Format("Process Restart Request"));
         ProcessManager.Restart();
      }
      #endregion
      

      #region IsRunning
      public bool IsRunning(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return ProcessManager.IsRunning();
      }
      #endregion

   }
}
