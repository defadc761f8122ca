/*
 * Passes a free-form command string with a token and returns its textual result.
 */
using System;
using LorlaLio.BF2.Server.RCON;

namespace LorlaLio.BF2.Server
{
    public interface ICustom
    {
        String ExecCommand(String Token, String Command);
    }
}
