/*
 * Exposes game-round settings to remote clients, and each method follows two steps:
 * Sessions.CheckSession with the roles listed for that call, then a call on the command object
 * that Sessions.GetUserCommand returns for the same token. Read methods list only r_Everyone and
 * return the command's value unchanged. Write methods list r_Administrator, r_EditProfiles and
 * r_EditBF2Settings and write a log line before forwarding, so the entry is written even when the
 * forwarded call throws. The class keeps no state, and SetGameInfo is the only method that reads
 * or writes Settings.
 */
#region using Statements
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Globals;
#endregion

namespace LorlaLio.BF2.Server
{
   public class Game : MarshalByRefObject, IGame
   {
      #region GetGameInfo
      public Data.dsdGameInfo GetGameInfo(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         // The dataset comes straight from the session's command object; nothing is added or
         // filtered here.
         return Sessions.GetUserCommand(Token).GetGameInfo();
      }
      #endregion


      #region SetGameInfo
      public void SetGameInfo(string Token,DataSet dsGameInfoUT)
      {
         // The client's untyped DataSet is merged into a typed dsdGameInfo so its rows can be read
         // as GameInfo rows; this runs before the session check, even when the token is then
         // rejected.
         Data.dsdGameInfo dsGameInfo = new Data.dsdGameInfo();
         dsGameInfo.Merge(dsGameInfoUT);

         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});

         // When demo recording is locked, AutoRecordDemo is forced to false before forwarding,
         // whatever the client sent. GameInfo[0] expects at least one merged row, and an empty set
         // throws at the first such access.
         if(Globals.Settings.DemoRecordingLocked)
         {
            dsGameInfo.GameInfo[0].AutoRecordDemo=false;
         }

         Globals.Log.WriteLog(Token,string.Format("Game Settings Changed"));
         Sessions.GetUserCommand(Token).SetGameInfo(dsGameInfo);

         // This runs only after the command call returns, so a failing SetGameInfo leaves
         // Settings.CurrentServerName at its old value.
         Settings.CurrentServerName=dsGameInfo.GameInfo[0].ServerName;
      }
      #endregion


      #region Say
      public void Say(string Token, string SayText)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         // Say admits r_Everyone like the readers, yet it is logged with the full text, unlike
         // them.
         Globals.Log.WriteLog(Token,string.Format("Server Say: {0}",SayText));
         Sessions.GetUserCommand(Token).Say(SayText);
      }
      #endregion


      #region GetNumberOfTickets
      public int GetDefaultNumberOfTickets(string Token, int TeamNumber)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         // TeamNumber is passed through unchecked, so which team numbers are valid is decided by
         // the command object, here and in the other per-team methods.
         return Sessions.GetUserCommand(Token).GetDefaultNumberOfTickets(TeamNumber);
      }
      #endregion


      #region GetCurrentTickets
      public int GetCurrentTickets(string Token, int TeamNumber)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetCurrentTickets(TeamNumber);
      }
      #endregion
      

      #region SetCurrentTickets
      public void SetCurrentTickets(string Token, int TeamNumber,int TicketCount)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});
         Globals.Log.WriteLog(Token,string.Format("Current Tickets Changed: Team - {0}  Tickets - {1}",TeamNumber,TicketCount));
         Sessions.GetUserCommand(Token).SetCurrentTickets(TeamNumber,TicketCount);
      }
      #endregion


      #region GetEndingTicketLoss
      public int GetEndingTicketLoss(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetEndingTicketLoss();
      }
      #endregion


      #region SetEndingTicketLoss
      public void SetEndingTicketLoss(string Token, int LossPerMin)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});
         Globals.Log.WriteLog(Token,string.Format("Ending Ticket Loss Per Min Changed: {0}",LossPerMin));
         // LossPerMin is not range-checked here; zero or negative values reach the command object
         // as given.
         Sessions.GetUserCommand(Token).SetEndingTicketLoss(LossPerMin);
      }
      #endregion


      #region GetSupplyDropHeight
      public int GetSupplyDropHeight(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetSupplyDropHeight();
      }
      #endregion


      #region SetSupplyDropHeight
      public void SetSupplyDropHeight(string Token, int Height)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});
         Globals.Log.WriteLog(Token,string.Format("Supply Drop Height Changed: {0}",Height));
         Sessions.GetUserCommand(Token).SetSupplyDropHeight(Height);
      }
      #endregion


      #region GetTimeToNextAIWave
      public int GetTimeToNextAIWave(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetTimeToNextAIWave();
      }
      #endregion


      #region SetTimeToNextAIWave
      public void SetTimeToNextAIWave(string Token, int WaveTime)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});
         Globals.Log.WriteLog(Token,string.Format("Time To Next AI Wave Changed: {0}",WaveTime));
         Sessions.GetUserCommand(Token).SetTimeToNextAIWave(WaveTime);
      }
      #endregion


      #region GetTeamTicketLossPerMin
      public int GetTeamTicketLoss(string Token, int TeamNumber)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetTeamTicketLoss(TeamNumber);
      }
      #endregion


      #region SetTeamTicketLossPerMin
      public void SetTeamTicketLoss(string Token, int TeamNumber, int TicketLossPerMin)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});
         Globals.Log.WriteLog(Token,string.Format("Team Ticket Loss Per Min Rate Changed: Team - {0}  Rate - {1}",TeamNumber,TicketLossPerMin));
         // The team number and rate are forwarded in the same order they are logged, Team then
         // Rate.
         Sessions.GetUserCommand(Token).SetTeamTicketLoss(TeamNumber,TicketLossPerMin);
      }
      #endregion


      #region GetTeamFlag
      public string GetTeamFlag(string Token, int TeamNumber)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         // This and the two team getters below return strings for one team number and change
         // nothing.
         return Sessions.GetUserCommand(Token).GetTeamFlag(TeamNumber);
      }
      #endregion


      #region GetTeamLanguage
      public string GetTeamLanguage(string Token, int TeamNumber)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetTeamLanguage(TeamNumber);
      }
      #endregion


      #region GetTeamName
      public string GetTeamName(string Token, int TeamNumber)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetTeamName(TeamNumber);
      }
      #endregion

      
      #region GetAutoBalanceTeam
      public bool GetAutoBalanceTeam(string Token)
      {
         Sessions.CheckSession(Token,new string[] {"r_Everyone"});
         return Sessions.GetUserCommand(Token).GetAutoBalanceTeam();
      }
      #endregion


      #region SetAutoBalanceTeam
      public void SetAutoBalanceTeam(string Token, bool AutoBalanceTeam)
      {
         Sessions.CheckSession(Token,new string[] {"r_Administrator","r_EditProfiles","r_EditBF2Settings"});
         // string.Format writes the bool as True or False in the log line.
         Globals.Log.WriteLog(Token,string.Format("AutoBalanceTeam: {0}",AutoBalanceTeam));
         Sessions.GetUserCommand(Token).SetAutoBalanceTeam(AutoBalanceTeam);
      }
      #endregion

   }
}
