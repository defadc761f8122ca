using System;

namespace LorlaLio.BF2.Server.RCON
{
    public delegate void evtHandleException(Exception e, ref bool RetryCommand);
}
