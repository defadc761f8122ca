/*
 * A token-keyed pair where reads return the typed dsdVOIP and writes accept a plain DataSet.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IVOIP
    {
        dsdVOIP GetVOIPInfo(String Token);
        void SetVOIPInfo(String Token, DataSet dsVOIPInfo);
    }
}
