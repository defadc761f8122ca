/*
 * Serves daemon-level requests to remote clients, and each method first calls
 * Sessions.CheckSession with the roles it admits. GetDaemonInfo reads config.xml into a new
 * dataset. Restart logs the request and hands RestartDaemon to a background thread, which stops
 * the game server, unregisters the BF2CC channel, launches a new daemon process and raises
 * Settings.TerminateDaemon. SetDaemonInfo ends in an exception once the check passes, and
 * RestoreProfiles rebuilds the profiles around a single default one.
 */
using System;
using System.IO;
using System.Data;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Threading;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Globals;
using Path = System.IO.Path;

namespace LorlaLio.BF2.Server
{
   public class Daemon : MarshalByRefObject, IDaemon
   {
      #region GetDaemonInfo
      public Data.dsdDaemonInfo GetDaemonInfo(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_Everyone","r_DaemonOptions"});

         Data.dsdDaemonInfo dsDaemonInfo=new dsdDaemonInfo();

         // A new dataset is filled from the file on every call, so edits to config.xml show on the
         // next request.
         dsDaemonInfo.ReadXml(LorlaLio.BF2.Server.Util.Path.RootPath+"config.xml");

         return dsDaemonInfo;
      }
      #endregion
      
      #region Restart
      public void Restart(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_DaemonOptions"});
      
         Globals.Log.WriteLog(Token,String.Format("Daemon Restart"));

         Thread restart=new Thread(new ThreadStart(RestartDaemon));
         restart.IsBackground=true;
         restart.Start();
      }

      // Stops the game server and frees the daemon port once the client has its answer, starts a new daemon
      // with the arguments this one was started with, and ends this one.
      private static void RestartDaemon()
      {
         Thread.Sleep(1000);
         if(Globals.ProcessManager.IsRunning())
            Globals.ProcessManager.Kill();
         ChannelServices.UnregisterChannel(ChannelServices.GetChannel("BF2CC"));
         string exe=Assembly.GetExecutingAssembly().Location;
         string[] args=Environment.GetCommandLineArgs();
         // Element 0 of GetCommandLineArgs is the program itself and is dropped; with no further
         // arguments the count is 0 and argsGiven is empty.
         string argsGiven=string.Join(" ",args,1,args.Length-1);
         // When the Mono runtime type is present, the mono executable is started with the quoted
         // assembly path ahead of the arguments.
         if(Type.GetType("Mono.Runtime")!=null)
            System.Diagnostics.Process.Start("mono","\""+exe+"\" "+argsGiven);
         else
            System.Diagnostics.Process.Start(exe,argsGiven);
         // The current process is not ended here; it only raises the flag for other code to act
         // on.
         Settings.TerminateDaemon=true;
      }
      #endregion
      
      #region SetDaemonInfo
      public void SetDaemonInfo(string Token,DataSet dsDaemonInfoUT)
      {
         Data.dsdDaemonInfo dsDaemonInfo=new Data.dsdDaemonInfo();
         dsDaemonInfo.Merge(dsDaemonInfoUT);

         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_DaemonOptions"});

         throw new ApplicationException("You must change these settings from the server.");
      }
      #endregion
      
      #region RestoreProfiles

      public void RestoreProfiles(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_CreateProfiles"});

         // Delete all profiles
         Util.Profile.DeleteAllProfiles();

         // Create and save new default profile
         DataSet dsProfile=Util.Profile.GenerateDefaultProfile(Settings.BF2ServerFolder + "mods" + Path.DirectorySeparatorChar + Settings.CurrentModName + Path.DirectorySeparatorChar + "settings" + Path.DirectorySeparatorChar);
         // The default is generated and saved after all profiles are deleted, and
         // StartupProfileName is pointed at it only once it exists.
         Util.Profile.SaveProfile("default",dsProfile);

         // Boot up with default profile
         Settings.StartupProfileName="default";

         Globals.Log.WriteLog(Token,"default.profile Restored",103);
      }
      #endregion
   }
}
