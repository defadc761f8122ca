/*
 * A token-keyed pair where GetScoreInfo returns the typed dsdScoreInfo and SetScoreInfo accepts a
 * plain DataSet.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IScoring
    {
        dsdScoreInfo GetScoreInfo(String Token);
        void SetScoreInfo(String Token, DataSet dsScoreInfo);
    }
}
