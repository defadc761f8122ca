using System;
using System.Collections;
using System.Threading;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.AA
{
	/// <summary>
	/// Kicks players who have been idle longer than the limit, sparing those with a priority clan tag.
	/// </summary>
	public class IdleKick
	{
		private int _idleKickMinutes = 5;
		private string _clanTagPriority = "";
		private Hashtable _htKicked = new Hashtable();

		public int IdleKickMinutes
		{
			get { return _idleKickMinutes; }
			set { _idleKickMinutes = value; }
		}

		public string ClanTagPriority
		{
			get { return _clanTagPriority; }
			set { _clanTagPriority = value; }
		}

		public void KickIdlePlayers(dsdPlayerList dsPlayerList, dsdServerSnap dsServerSnap)
		{
			string[] ClanTags = _clanTagPriority.ToUpper().Split(new char[] { ',', '\t' });

			foreach (dsdPlayerList.PlayerListRow pRow in dsPlayerList.PlayerList)
			{
				if (pRow.IsIdleTimeNull() || pRow.IdleTime <= _idleKickMinutes * 60) continue;

				bool clanFound = false;
				foreach (string sTag in ClanTags)
					if (sTag.Trim() != "" && (pRow.Name.ToUpper().StartsWith(sTag) || pRow.Name.ToUpper().EndsWith(sTag)))
						clanFound = true;
				if (clanFound) continue;

				// one kick a minute for each player, as the kick waits for its message
				if (_htKicked.ContainsKey(pRow.Name) && (DateTime)_htKicked[pRow.Name] > DateTime.Now.AddMinutes(-1)) continue;
				_htKicked[pRow.Name] = DateTime.Now;

				KickorBan TempKB = new KickorBan();
				TempKB.Delay = 10000;
				TempKB.PlayerRow = pRow;
				TempKB.Message = String.Format("KICKING!!! {0}: you have been idle for more than {1} minutes", pRow.Name, _idleKickMinutes);

				Thread tmpDoKickThread = new Thread(new ThreadStart(TempKB.DoKick));
				tmpDoKickThread.IsBackground = true;
				tmpDoKickThread.Start();
			}
		}
	}
}
