/*
 * Maintains a list of reserved-slot names: read them all, clear them, or add and remove a single
 * name.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;

namespace LorlaLio.BF2.Server
{
    public interface IReservedSlots
    {
        String[] GetNames(String Token);
        void ClearNames(String Token);
        void AddName(String Token, String Name);
        void RemoveName(String Token, String Name);
    }
}
