/*
 * A token-keyed pair where reads return the typed dsdAA and writes accept a plain DataSet.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server
{
    public interface IAutoAdmin
    {
        dsdAA GetAutoAdminInfo(String Token);
        void SetAutoAdminInfo(String Token, DataSet dsAA);
    }
}
