using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Globals;
using System;
using System.IO;
using System.Text.RegularExpressions;
using Path = System.IO.Path;

namespace LorlaLio.BF2.Server
{
   public class Map : MarshalByRefObject, IMap
   {
      #region GetMapList
      public dsdMapInfo GetMapList(string Token)
      {
         // Any user may request the available maplist.
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});

         if(Globals.Settings.TitanModeAllowed==false)
         {
            Globals.Log.WriteLog("","Generating Map List EXCLUDING Titan Maps because Titan Mode");
            Globals.Log.WriteLog("","is DISABLED on this server.");}

         // We load the maplist as provided by the GameServerProcess, if we are
         // allowed that is. If we are not allowed - just send a blank maplist.
         dsdMapInfo dsMapInfo;
         try
         {
            dsMapInfo=Sessions.GetUserCommand(Token).GetMapList();
         }
         catch
         {
            //Create a blank dsdMapInfo
            dsMapInfo=new dsdMapInfo();
         }
         
         //
         // Now we need to add the available maps and gamemodes.
         // 

         // First we load a list of MODS
         string[] ModList=Directory.GetDirectories(Settings.BF2ServerFolder + "mods");

         // Set up a index count.
         int i=0;

         // Go through all MODS
         foreach (string ModFolder in ModList)
         {
            // Check if levels exist for this mod.
            if(Directory.Exists(Settings.BF2ServerFolder+"mods"+Path.DirectorySeparatorChar+Path.GetFileName(ModFolder)+Path.DirectorySeparatorChar+@"levels"))
            {
               // Load a list of all of the Levels
               string[] MapList=Directory.GetDirectories(Settings.BF2ServerFolder+"mods"+Path.DirectorySeparatorChar+Path.GetFileName(ModFolder)+Path.DirectorySeparatorChar+@"levels");

               // Go through all levels
               foreach(string MapFolder in MapList)
               {
                  // Get the name of the level
                  string MapName=Path.GetFileName(MapFolder);

                  // Increase the index count.
                  i=i+1;

                  // Figure out the gamemodes for the level
                  string AvailGameModes=GetAvailGameModes(MapFolder);


                  // Let us add the map with the gamemode(s) to the list of available maps.
                  dsMapInfo.AvailMapList.AddAvailMapListRow(i,MapName,MapName.Replace("_"," "),Path.GetFileName(ModFolder),AvailGameModes,"");
               }
            }
         }
         return dsMapInfo;
      }


      private string GetAvailGameModes(string MapFileName)
      {
         try
         {
            // Fetch the name of the level folder
            string TempMapFileName=Path.GetFileName(MapFileName);

            // Generate the path for the .desc file.
            MapFileName=MapFileName+Path.DirectorySeparatorChar+"info"+Path.DirectorySeparatorChar+TempMapFileName+".desc";

            // Variabes to hold the gamemodes that are placed in the .desc file.
            string GameModes="";

            // Does the .desc file exist?
            if (File.Exists(MapFileName))
            {
               // Yes, it exists, so lets read it.
               // Load the map .desc file into a dataset.
               System.Data.DataSet dsMapInfo=new System.Data.DataSet();
               dsMapInfo.ReadXml(MapFileName);

               // Now lets create a XMLdoc representation of the map .desc file
               System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
               xmlDoc.Load(MapFileName);

               // Go through all for the map modes listed in the .desc file.
               foreach (System.Xml.XmlElement modes in xmlDoc.GetElementsByTagName("mode"))
               {
                  foreach (System.Xml.XmlElement maptype in modes.GetElementsByTagName("maptype"))
                  {   
                     if(Globals.Settings.TitanModeAllowed==false)
                     {
                        if(modes.GetAttribute("type").ToLower()!="gpm_ti")
                        {
                           GameModes=GameModes + modes.GetAttribute("type") + "/" + maptype.GetAttribute("players") + ",";
                        }
                     }
                     else
                     {
                        GameModes=GameModes + modes.GetAttribute("type") + "/" + maptype.GetAttribute("players") + ",";
                     }
                  }
               }
            }
            else
            {
               // Lets guess
               GameModes="gpm_cq" + "/" + "32" + ",";
            }
            return GameModes;
         }
         catch
         {
            try
            {
               // Seems we got a bogus mapfile so lets try to guess it.
               string GameModes="";

               // Open the .desc file for reading.
               StreamReader sr=File.OpenText(MapFileName);

               // The line variable will hold the text of the file.
               string line=null;

               // The regex is useed to search the text for the modes that are listed.
               string regex="gpm_[a-zA-Z]*";

               line=sr.ReadToEnd();
               sr.Close();

               // DEBUGGING ONLY, output the text that was read.
               Console.WriteLine(line);

               // Search for any occurences of gpm_... any of the words after gpm_ will be considered a mode.
               foreach(Match m in Regex.Matches(line, regex))
               {
                  if(Globals.Settings.TitanModeAllowed==false)
                  {
                     string Mode=m.ToString();
                     if(Mode.ToLower()!="gpm_ti")
                     {
                        GameModes=GameModes + m.ToString() + "/" + "32" + ",";
                     }
                  }
                  else
                  {
                     GameModes=GameModes + m.ToString() + "/" + "32" + ",";
                  }
               }
         
               // Return the modes.
               return GameModes;
            }
            catch
            {
               // Last resort... make it guess a gpm_cq!
               return "gpm_cq/32,";
            }
         }
      }
      #endregion
      
      #region SetNextMap
      public void SetNextMap(string Token, int MapIndex)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Next Map Changed To: {0}",MapIndex));
         Sessions.GetUserCommand(Token).SetNextMap(MapIndex);
      }
      #endregion

      
      #region GetNextMap
      public int GetNextMap(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetNextMap();
      }
      #endregion
      
      
      #region GetCurrentMap
      public int GetCurrentMap(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetCurrentMap();
      }
      #endregion
      
      
      #region RunNextLevel
      public void RunNextLevel(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Run Next Level"));
         Sessions.GetUserCommand(Token).RunNextLevel();
      }
      #endregion
      
      #region RestartMap
      public void RestartMap(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Restart Map"));
         Sessions.GetUserCommand(Token).RestartMap();
      }
      #endregion
      
      #region AppendMap
      public void AppendMap(string Token, string MapName, string GameMode, int MaxPlayers)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Map Appended: {0} {1} {2}", MapName, GameMode, MaxPlayers));
         Sessions.GetUserCommand(Token).AppendMap(MapName,GameMode,MaxPlayers);
      }
      #endregion
      
      #region ClearMaplist
      public void ClearMaplist(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Map List Cleared"));
         Sessions.GetUserCommand(Token).ClearMaplist();
      }
      #endregion
      
      #region SaveMaplist
      public void SaveMaplist(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Maplist Saved To Disk"));
         Sessions.GetUserCommand(Token).SaveMaplist();
      }
      #endregion
      
      #region LoadMaplist
      public void LoadMaplist(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Maplist Loaded"));
         Sessions.GetUserCommand(Token).LoadMaplist();
      }
      #endregion
      
      
      #region RemoveMap
      public void RemoveMap(string Token, int MapIndex)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Map Removed From Rotation: {0}",MapIndex));
         Sessions.GetUserCommand(Token).RemoveMap(MapIndex);
      }
      #endregion
      
      #region ChangeMap
      public void ChangeMap(string Token, int MapIndex)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Map Changed: {0}",MapIndex));
         Sessions.GetUserCommand(Token).ChangeMap(MapIndex);
      }
      #endregion

      #region Change_Map_By_Name
      public void ChangeMapByName(string Token, string MapName, string GPM, string MaxPlayers)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditMapList","r_ChangeMap","r_EditProfiles"});
         Globals.Log.WriteLog(Token,String.Format("Map Changed: {0} {1} {2}", MapName, GPM, MaxPlayers));
         Sessions.GetUserCommand(Token).ChangeMapByName(MapName, GPM, MaxPlayers);
      }
      #endregion

   }
}
