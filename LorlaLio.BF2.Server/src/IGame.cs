/*
 * Game rules keyed by a token: the whole game info moves as a DataSet, while single settings such
 * as tickets, ticket loss, supply drop height, AI wave timing and team auto-balance each have
 * their own getter and setter taking plain ints or bools.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IGame
    {
        dsdGameInfo GetGameInfo(String Token);
        void SetGameInfo(String Token, DataSet dsGameInfo);
        void Say(String Token, String SayText);
        /// <summary>
        /// Per-team members take a TeamNumber int, and these signatures set no bounds on its value.
        /// </summary>
        int GetDefaultNumberOfTickets(String Token, int TeamNumber);
        int GetCurrentTickets(String Token, int TeamNumber);
        void SetCurrentTickets(String Token, int TeamNumber, int TicketCount);
        int GetEndingTicketLoss(String Token);
        void SetEndingTicketLoss(String Token, int LossPerMin);
        int GetSupplyDropHeight(String Token);
        void SetSupplyDropHeight(String Token, int Height);
        /// <summary>
        /// WaveTime is a plain int, and the signature does not state its unit.
        /// </summary>
        int GetTimeToNextAIWave(String Token);
        void SetTimeToNextAIWave(String Token, int WaveTime);
        int GetTeamTicketLoss(String Token, int TeamNumber);
        void SetTeamTicketLoss(String Token, int TeamNumber, int TicketLossPerMin);
        /// <summary>
        /// Team flag, language and name can only be read, because no setter is declared for them.
        /// </summary>
        String GetTeamFlag(String Token, int TeamNumber);
        String GetTeamLanguage(String Token, int TeamNumber);
        String GetTeamName(String Token, int TeamNumber);
        bool GetAutoBalanceTeam(String Token);
        void SetAutoBalanceTeam(String Token, bool AutoBalanceTeam);
     }
}
