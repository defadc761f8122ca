/*
 * CheckTKPunish walks each player row, compares its punished team-kill count with the limits set
 * through the two properties, and for each match builds a KickorBan holding the row, a message and
 * a delay of 10000. It then runs DoBan or DoKick on a new background thread, so the scan does not
 * wait for either.
 */
using System;
using System.Threading;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.AA
{
   /// <summary>
   /// Kicks or bans players whose number of punished team kills
   /// reaches the configured limits. A limit of 0 disables that action.
   /// </summary>
   public class TKPunish
   {
      private int _tksbeforekick=0;
      private int _tksbeforeban=0;

      public TKPunish()
      {
      }

      public int TKsBeforeKick
      {
         get
         {
            return _tksbeforekick;
         }
         set
         {
            _tksbeforekick=value;
         }
      }

      public int TKsBeforeBan
      {
         get
         {
            return _tksbeforeban;
         }
         set
         {
            _tksbeforeban=value;
         }
      }


      public void CheckTKPunish(dsdPlayerList dsPlayerList)
      {
         // With both limits off, the scan is skipped, whatever the list holds.
         if((_tksbeforeban==0)&&(_tksbeforekick==0)) return;

         foreach(dsdPlayerList.PlayerListRow PlayerRow in dsPlayerList.PlayerList)
         {
            // Ban is tested first and kick sits in the else branch, so a row at or over the ban
            // limit is only banned. For example, with ban 5 and kick 3, a count of 4 kicks and a
            // count of 6 bans.
            if((_tksbeforeban!=0)&&(PlayerRow.TKsPunished>=_tksbeforeban))
            {
               if(_tksbeforeban!=0)
               {
                  String Message1="BANNING!!! " +PlayerRow.Name +" for "+PlayerRow.TKsPunished.ToString() +" Punished TK's!";
                  KickorBan Kb1=new KickorBan();
                  Kb1.Delay=10000;
                  Kb1.Message=Message1;
                  Kb1.PlayerRow=PlayerRow;
                  Thread Kct=new Thread(new ThreadStart(Kb1.DoBan));
                  Kct.IsBackground=true;
                  Kct.Start();
               }
            }
            else if(PlayerRow.TKsPunished>=_tksbeforekick)
            {
               // This check is needed because with the kick limit at 0 the test above holds for
               // any count of zero or more, which would kick every player.
               if(_tksbeforekick!=0)
               {
                  String Message2="KICKING!!! "+PlayerRow.Name +" for "+PlayerRow.TKsPunished.ToString() +" Punished TK's!";
                  KickorBan Kb2=new KickorBan();
                  Kb2.Delay=10000;
                  Kb2.Message=Message2;
                  Kb2.PlayerRow=PlayerRow;
                  Thread Kct=new Thread(new ThreadStart(Kb2.DoKick));
                  Kct.IsBackground=true;
                  Kct.Start();
               }
            }
         }
      }
   }
}
