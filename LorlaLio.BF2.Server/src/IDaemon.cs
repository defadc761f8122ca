/*
 * Daemon settings move as a typed dsdDaemonInfo on read and a plain DataSet on write, alongside
 * restart and profile-restore actions.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IDaemon
    {
        dsdDaemonInfo GetDaemonInfo(String Token);
        void SetDaemonInfo(String Token, DataSet dsDaemonInfo);
        void Restart(String Token);
        void RestoreProfiles(String Token);
    }
}
