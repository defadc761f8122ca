using System.Data;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Exceptions;

namespace LorlaLio.BF2.Server
{
    public interface IIGA
    {
        dsdIGA GetIGA();
        void SaveIGA(DataSet ds);
    }
}
