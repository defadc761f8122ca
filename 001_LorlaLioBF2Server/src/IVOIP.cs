using System;
using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Exceptions;

namespace LorlaLio.BF2.Server
{
    public interface IVOIP
    {
        dsdVOIP GetVOIPInfo(String Token);
        void SetVOIPInfo(String Token, DataSet dsVOIPInfo);
    }
}
