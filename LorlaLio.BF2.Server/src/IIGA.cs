/*
 * Reads and saves a dsdIGA, and neither member takes a Token, unlike most members across these
 * interfaces.
 */
using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IIGA
    {
        dsdIGA GetIGA();
        void SaveIGA(DataSet ds);
    }
}
