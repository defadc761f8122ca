/*
 * Creates a new WinConfig on each call and returns its ConfigServer result for the given daemon
 * row.
 */
#region using Statements
using System.Windows.Forms;
using LorlaLio.BF2.Server.Data;
#endregion

namespace LorlaLio.BF2.Server.Globals
{
   class WinConfigAbs
   {
	   public bool ConfigServer(Data.dsdDaemonInfo.DaemonInfoRow dr)
	   {
         WinConfig winconfig= new WinConfig();
         return winconfig.ConfigServer(dr);
      }
   }
}
