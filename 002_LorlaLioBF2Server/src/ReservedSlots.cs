using System;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server
{
    public class ReservedSlots : MarshalByRefObject, IReservedSlots
    {
        public void AddName(String Token, String Name)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            RCON.Cmd.ResSlotsAddNick(Name);
            RCON.Cmd.ResSlotsSave();
        }

        public string[] GetNames(String Token)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            return RCON.Cmd.ResSlotsList();
        }

        public void RemoveName(String Token, String Name)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            RCON.Cmd.ResSlotsRemoveNick(Name);
            RCON.Cmd.ResSlotsSave();
        }

        public void ClearNames(String Token)
        {
            Sessions.CheckSession(Token, "r_Everyone");
            RCON.Cmd.ResSlotsClear();
            RCON.Cmd.ResSlotsSave();
        }
    }
}
