/*
 * Moves players from the larger team to the smaller one when the snapshot's player counts differ
 * by at least TriggerThreshold. It ranks a copy of the player list through an added Priority
 * column, where low values are moved first. The copy is sorted by priority and then newest
 * connection. The larger team's players are then walked, and only those not alive are switched
 * through RCON, up to half the difference.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server.AA
{
    public class SmartBalance
    {
        private int _triggerThreshold = 3;
        private string _clanTagPriority = "]V[";

        public int TriggerThreshold
        {
            get { return _triggerThreshold; }
            set
            {
                // A threshold of at least 2 guarantees that switchUntil below is at least 1.
                if (value < 2) throw (new ApplicationException("You cannot switch players with an imbalance less than 2"));
                _triggerThreshold = value;
            }
        }

        public string ClanTagPriority
        {
            get { return _clanTagPriority; }
            set { _clanTagPriority = value; }
        }


        public void CheckSmartBalance(LorlaLio.BF2.Server.Data.dsdPlayerList dsPlayersList, LorlaLio.BF2.Server.Data.dsdServerSnap dsServerSnap)
        {
            //Determine if smart balance needs to run
            int Team1 = dsServerSnap.ServerSnap[0].Team1Players;
            int Team2 = dsServerSnap.ServerSnap[0].Team2Players;
			int TeamDiff = Team1 - Team2;
			// Players of the larger team are moved to team TeamMove: with 20 players against 15,
			// TeamDiff is 5 and players go to team 2.
			int TeamMove = 2;

            //Team2 is more than Team1, Team2 player will be switched
            if (TeamDiff < 0)
            {
                TeamMove = 1;
                TeamDiff *= -1;
            }

            if (TeamDiff < _triggerThreshold) return;

            // Constraints are cleared on the caller's table before Copy, so the copy carries none
            // while the added column and row edits are made on the copy.
            dsPlayersList.PlayerList.Constraints.Clear();
            dsdPlayerList.PlayerListDataTable ptListSorted = (dsdPlayerList.PlayerListDataTable)dsPlayersList.PlayerList.Copy();
			
			if(ptListSorted.Count < 2) return;

            ptListSorted.Columns.Add("Priority", typeof (int));

            // Values set here, in ascending order: unsquadded 0, lone squad leader 1, squad member
            // 9995, leader with members 9996, fixed name tags 9997, commander 9998. A priority
            // clan tag raises the value to 9999, or to 10000 for a commander.
            foreach(dsdPlayerList.PlayerListRow pRow in ptListSorted)
            {
                if(pRow.IsCommander)
                {
                    pRow["Priority"] = 9998;
                }
                else if(pRow.Name.StartsWith("]V[") || pRow.Name.EndsWith("[2142cc]"))
                {
                    pRow["Priority"] = 9997;
                }
                else if(pRow.IsSquadLeader)
                {
                    // A leader counts as lone when no other row has the same SquadID.
                    if(ptListSorted.Select(String.Format("SquadID = {0} AND PlayerID <> {1}", pRow.SquadID,pRow.PlayerID)).Length == 0) pRow["Priority"] = 1;
                    else pRow["Priority"] = 9996; 
                }
                else if(pRow.SquadID > 0)
                {
                    pRow["Priority"] = 9995;
                }
                else
                {
                    pRow["Priority"] = 0;
                }

				string[] ClanTags = _clanTagPriority.ToUpper().Split(new char[] {',','\t'});

                foreach(string sTag in ClanTags)
                {
                    if (sTag.Trim() == "" ) continue;

                    if(pRow.Name.ToUpper().StartsWith(sTag.Trim()) || pRow.Name.ToUpper().EndsWith(sTag.Trim()))
                    {
                        if(pRow.IsCommander) pRow["Priority"] = 10000;
                        else pRow["Priority"] = 9999;
                    }
                }
            }

            DataView pDataView = new DataView(ptListSorted);
            // Within one priority, the most recently connected players come first.
            pDataView.Sort = "Priority ASC,ConnectedAt DESC";
			
			int LowPri = 0;
            int Switched = 0;
            int processedPlayers = 0;
			bool NoMoreSquads = false;
			int switchUntil;

			// Both branches give TeamDiff / 2 rounded down, so 5 gives 2 and 4 gives 2.
			if ( TeamDiff % 2 == 0 )
			{
				switchUntil = TeamDiff / 2;
			}
			else
			{
				switchUntil = (TeamDiff - 1) / 2;
			}
				
			foreach (DataRowView rowP in pDataView)
			{
				dsdPlayerList.PlayerListRow p = (dsdPlayerList.PlayerListRow)rowP.Row;

				//Ignore people on the same team
				if(p.Team == TeamMove) continue;

				//once enough players have been processed, only continue within the same priority
				if ( processedPlayers == switchUntil ) NoMoreSquads = true;

				//If no more squads exist, and there is a lower priority player, break;
				if(NoMoreSquads && LowPri != Convert.ToInt32(p["Priority"])) 
				{
					break;
				}

				// Once switchUntil players have been looked at, later players are still taken, but
				// only while their priority equals the last one seen, so ties keep being tried.
				processedPlayers++;

				//Check to see if player is alive
				if(!p.IsAlive)
				{
					// Only dead players are switched, yet alive players also count as processed.
					// With switchUntil 2, an alive and then a dead priority-0 player give one
					// switch, and a third priority-0 player can still be switched.
					Switched++;
					p.Team = TeamMove;

					if( Globals.RCON.LastGameStatus > 0 )
					{
						Globals.RCON.Cmd.SwitchPlayer(p.PlayerID,RCON.Command.SwitchTypes.NowNoMove);
					}
					else
					{
						Settings.WriteDebug("Will not switch player because of game mode.");
					}

					//Got as many as we need to switch
					if(switchUntil == Switched) break;
				}

				LowPri = Convert.ToInt32(p["Priority"]);
			}
        }
    }
}
