/*
 * Kicks each player in a player list whose score is at or below a settable threshold, logging
 * every kick and sending it over RCON as a PunkBuster kick when enabled, otherwise as a kick by
 * name.
 */
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.AA {
	public class NegativeScoreKick {

		int _negativeScoreKickThreshold = -30;
		public int NegativeScoreThreshold {
			get { return _negativeScoreKickThreshold; }
			set { _negativeScoreKickThreshold = value; }
		}

		public void KickNegativeScorePlayers(dsdPlayerList dsPlayers) {
			foreach (dsdPlayerList.PlayerListRow PLRow in dsPlayers.PlayerList) {
				// The comparison is inclusive, so with the default of -30 a score of exactly -30
				// is kicked, while -29 is not.
				if (PLRow.Score <= _negativeScoreKickThreshold) {
					Globals.Log.WriteLog("",
						string.Format("Kicking player {0} for Negative Score: {1} (Hash: {2} IP: {3})", 
						PLRow.Name, PLRow.Score, PLRow.Hash, PLRow.IPAddress
					));
					if(Settings.PunkBusterEnabled)
						Globals.RCON.Cmd.PBKickPlayer(PLRow.Name, 1, "You were Kicked for having a Negative Score!", PLRow.PlayerID + 1);
					else
						Globals.RCON.Cmd.KickPlayerByName(PLRow.Name);
				}

			}
		}

	}
}
