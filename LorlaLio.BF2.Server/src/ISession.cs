/*
 * Session handling: only Login, GetChallengeHash and GetDaemonVersion take no Token, and Login
 * returns a String and receives a PasswordHash and a ClientVersion rather than a plain password.
 */
using System;
using System.Security.Cryptography;
using System.Data;
using LorlaLio.BF2.Server.Util;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface ISession
    {
        String Login(String Username, String PasswordHash, String ClientVersion);
        void Logout(String Token);
        void Tick(String Token);
        String[] GetRoles(String Token);
        DataSet GetProperties(String Token);
        /// <summary>
        /// Both passwords are passed as hashes, the current one and the new one.
        /// </summary>
        void ChangePassword(String Token, String CurrentPasswordHash, String NewPasswordHash);
        DataSet GetList(String Token);
        String GetChallengeHash(String Username);
        String GetDaemonVersion();
        void DisconnectAdmin(String Token, String AdminName);
       
    }
}
