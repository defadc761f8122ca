/*
 * Server-wide settings and state: bulk info as a DataSet, a snapshot, getter and setter pairs for
 * the welcome message, god mode, LOV distance and round count, plus pause control and the last
 * game status with its change time.
 */
using System;
using System.Security.Cryptography;
using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IServer
    {
        dsdServerInfo GetServerInfo(String Token);
        void SetServerInfo(String Token, DataSet dsServerInfo);
        dsdServerSnap GetServerSnapshot(String Token);
        void StopServer(String Token);
        void SetWelcomeMessage(String Token, String Message);
        String GetWelcomeMessage(string Token);
        void SetGodModeStatus(String Token, bool GodModeOn);
        bool GetGodModeStatus(string Token);
        /// <summary>
        /// The getter is named GetMaximumLOVDistance but the setter is SetMaxLOVDistance, so the
        /// two names do not pair exactly.
        /// </summary>
        int GetMaximumLOVDistance(String Token);
        void SetMaxLOVDistance(String Token, int LOVDistance);
        int GetNumberOfRounds(String Token);
        void SetNumberOfRounds(String Token, int Rounds);
        void ResetRound(String Token);
        /// <summary>
        /// TogglePause returns a string, while Pause and Unpause return nothing.
        /// </summary>
        String TogglePause(String Token);
        void Pause(String Token);
        void Unpause(String Token);
        String[] Check(String Token);
        /// <summary>
        /// The last game status is an int, and its change time comes from
        /// GetLastGameStatusChangeTime as a DateTime.
        /// </summary>
        int GetLastGameStatus(String Token);
        DateTime GetLastGameStatusChangeTime(String Token);
    }
}
