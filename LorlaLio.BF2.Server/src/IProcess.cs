/*
 * Controls the server process through a token: ask whether it is running, and start, shut down or
 * restart it.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;

namespace LorlaLio.BF2.Server
{
    public interface IProcess
    {
        Boolean IsRunning(String Token);
        void Shutdown(String Token);
        void Restart(String Token);
        void Start(String Token);
    }
}
