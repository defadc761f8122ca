/*
 * Kicks players whose recent average ping is above a limit. Each call to CheckPlayerPings records
 * every listed player's ping in a per-name ring buffer of SampleCount slots, kept in a hashtable
 * across calls. It then starts a delayed kick on a background thread when the buffer average
 * exceeds PingLimit, unless the player is commander or carries a priority clan tag. Afterwards
 * buffers are advanced and entries averaging 0 are dropped.
 */
using System;
using System.Collections;
using System.Threading;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server.AA
{
    public class HighPing
    {
        private int _pingLimit = 300;
        private int _sampleCount = 12;
        private bool _warningsEnabled = false;
        private Hashtable _htPlayerHistory = new Hashtable();
        private string _clanTagPriority = "]V[";

        /// <summary>
        /// Ring buffer of ping samples, where curPos is the slot the next AddPing overwrites.
        /// </summary>
        private class PingBuffer
        {
            private int[] p;
            private int curPos = 0;

            public PingBuffer(int SampleCount)
            {
                //Allocate an array
                //Initialize the array to 0
                p = new int[SampleCount];

                for (int i = 0; i < p.Length; i++) p[i] = 0;
            }

            public int AveragePing
            {
                get 
                {
                    int intTotalPing = 0;
                    for (int i = 0; i < p.Length; i++) intTotalPing += p[i];

                    // Divides by the full length, so empty slots count as 0. With 12 slots, nine
                    // pings of 400 average 3600 / 12 = 300, which does not exceed a 300 limit,
                    // while a tenth gives 4000 / 12 = 333.
                    return intTotalPing / p.Length;
                }
            }

            public void AddPing(int ping)
            {
                p[curPos] = ping;            
            }

            public void Increment()
            {
                if (curPos == p.Length - 1) curPos = 0;
                else curPos++;

                // Clearing the new slot drops the oldest sample, so after the next AddPing the
                // buffer holds that ping plus at most SampleCount - 1 older ones.
                p[curPos] = 0;
            }
        }

        public HighPing()
        {
        }

        public bool WarningsEnabled
        {
            get
            { return _warningsEnabled;} 
            set
            { _warningsEnabled = true;} //Currently cannot be set to false
        }

        public int SampleCount
        {
            get { return _sampleCount; }
            set
            {
                if (value <= 0) throw (new ApplicationException("The high ping sample count must be greater than 0"));
                _sampleCount = value;
            }
        }

        public int PingLimit
        {
            get { return _pingLimit; }
            set { _pingLimit = value; }
        }

        public string ClanTagPriority
        {
            get { return _clanTagPriority; }
            set { _clanTagPriority = value; }
        }

        public void CheckPlayerPings(LorlaLio.BF2.Server.Data.dsdPlayerList dsPlayerList)
        {
            // Tags are split on commas or tabs and uppercased. Below, each tag is trimmed and
            // matched against the start or end of the uppercased name, so "]V[,ABC" exempts
            // "]v[Sam" and "Bob ABC".
            string[] ClanTags = _clanTagPriority.ToUpper().Split(new char[] { ',', '\t' });

            foreach (dsdPlayerList.PlayerListRow pRow in dsPlayerList.PlayerList)
            {
                if (!_htPlayerHistory.ContainsKey(pRow.Name)) _htPlayerHistory.Add(pRow.Name, new PingBuffer(_sampleCount));

                PingBuffer pBuff = (PingBuffer)_htPlayerHistory[pRow.Name];

                pBuff.AddPing(pRow.Ping);

                // Commanders still get their ping recorded but are never checked against the
                // limit.
                if (pRow.IsCommander) continue;

                bool clanFound = false;

                foreach (string sTag in ClanTags)
                {
                    if (sTag.Trim() == "") continue;

                    if (pRow.Name.ToUpper().StartsWith(sTag.Trim()) || pRow.Name.ToUpper().EndsWith(sTag.Trim()))
                    {
                        clanFound = true;
                        break;
                    }
                }

                if (clanFound)
                {
                    continue;
                }

                if (pBuff.AveragePing > _pingLimit) 
                {
                    string msgWarning = String.Format("KICKING!!! {0}: you have a high average ping of {1}", pRow.Name, pBuff.AveragePing.ToString());

                    KickorBan TempKB = new KickorBan();
                    TempKB.Delay = 10000;
                    TempKB.PlayerRow = pRow;

                    if (_warningsEnabled) TempKB.Message = msgWarning;
                    else TempKB.Message = "";

                    // The kick runs on its own background thread with a Delay of 10000, so this
                    // check does not wait for it.
                    System.Threading.Thread tmpDoKickThread = new System.Threading.Thread(new ThreadStart(TempKB.DoKick));
                    tmpDoKickThread.IsBackground = true;
                    tmpDoKickThread.Start();

                    // Removing the entry makes a later check for this name start from a new, empty
                    // buffer.
                    _htPlayerHistory.Remove(pRow.Name);
                }

                pBuff.Increment();
            }

            //Cleanup _htPlayerHistory
            string[] tmpKeys = new string[_htPlayerHistory.Keys.Count];
            // Keys are copied first because removing entries while enumerating the hashtable's
            // Keys collection would break that enumeration.
            _htPlayerHistory.Keys.CopyTo(tmpKeys, 0);

            foreach (string sKey in tmpKeys)
            {
                // Integer division makes any buffer whose total is below its length average 0, for
                // example 11 / 12, so such entries are removed as well.
                if (((PingBuffer)_htPlayerHistory[sKey]).AveragePing == 0) _htPlayerHistory.Remove(sKey);
            }
        }
    }
}
