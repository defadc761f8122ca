/*
 * Exposes the in-process IGA data store as a remotable object, passing reads and saves through to
 * the global IGA class.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;

namespace LorlaLio.BF2.Server
{
    public class IGA : MarshalByRefObject, IIGA
    {
        public LorlaLio.BF2.Server.Data.dsdIGA GetIGA()
        {
            return LorlaLio.BF2.Server.Globals.IGA.GetIGA();
        }

        public void SaveIGA(System.Data.DataSet dsUT)
        {
            LorlaLio.BF2.Server.Data.dsdIGA dsIGA = new LorlaLio.BF2.Server.Data.dsdIGA();
            // The untyped incoming dataset is merged into a new typed dsdIGA before saving.
            dsIGA.Merge(dsUT);
            LorlaLio.BF2.Server.Globals.IGA.Save(dsIGA);
        }
    }
}
