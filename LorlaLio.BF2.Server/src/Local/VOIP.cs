/*
 * Reads and writes voice-chat settings for IVOIP through one Command on the given Connection.
 * SetVOIPInfo first merges the untyped DataSet into a typed dsdVOIP.
 */
using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;
using System;

namespace LorlaLio.BF2.Server.Local
{
    public class VOIP : IVOIP
    {
        private Command _cmd;

        public VOIP(Connection con) { _cmd = new Command(con); }

        public dsdVOIP GetVOIPInfo(string Token)
        {
            return _cmd.GetVOIPInfo();
        }

        public void SetVOIPInfo(string Token, DataSet dsVOIPInfoUT)
        {
            dsdVOIP ds = new dsdVOIP();
            ds.Merge(dsVOIPInfoUT);
            _cmd.SetVOIPInfo(ds);
        }
    }
}
