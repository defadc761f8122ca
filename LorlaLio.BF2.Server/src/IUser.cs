/*
 * User administration: read users as dsdUsers, save them from a plain DataSet, and list available
 * properties as dsdProperties.
 */
using System;
using System.Security.Cryptography;
using LorlaLio.BF2.Server.Util;
using System.Data.SqlClient;
using System.Data;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IUser
    {
        dsdUsers GetUsers(String Token);
        void SaveUsers(String Token, DataSet dsUsers);
        dsdProperties GetAvailProperties(String Token);
    }
}
