/*
 * Exposes the game server's reserved-slot nick list to remote callers: each method first checks
 * the token against the r_Everyone role, then forwards to the RCON command helpers.
 */
using System;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server
{
    public class ReservedSlots : MarshalByRefObject, IReservedSlots
    {
        public void AddName(String Token, String Name)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            // Each change is followed by ResSlotsSave so the list is persisted after every add,
            // remove or clear.
            Globals.RCON.Cmd.ResSlotsAddNick(Name);
            Globals.RCON.Cmd.ResSlotsSave();
        }

        public string[] GetNames(String Token)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            return Globals.RCON.Cmd.ResSlotsList();
        }

        public void RemoveName(String Token, String Name)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            Globals.RCON.Cmd.ResSlotsRemoveNick(Name);
            Globals.RCON.Cmd.ResSlotsSave();
        }

        public void ClearNames(String Token)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            Globals.RCON.Cmd.ResSlotsClear();
            Globals.RCON.Cmd.ResSlotsSave();
        }
    }
}
