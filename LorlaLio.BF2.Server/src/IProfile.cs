/*
 * Named profiles held as DataSets: save, load, delete or list them, or capture the running
 * configuration; several members take a LoadOnStart flag, and GetStartupProfileName and
 * LoadStartupProfile deal with the startup profile.
 */
using System;
using System.Data;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
    public interface IProfile
    {
        void SaveProfile(String Token, String ProfileName, DataSet dsProfile, bool LoadOnStart);
        void DeleteProfile(String Token, String ProfileName);
        String GetStartupProfileName(String Token);
        DataSet GetRunningProfile(String Token);
        DataSet GetProfile(String Token, String ProfileName);
        void SaveRunningAsProfile(String Token, String ProfileName, bool LoadOnStart);
        /// <summary>
        /// LoadProfile returns a string, unlike SaveProfile and SaveRunningAsProfile, which return
        /// nothing.
        /// </summary>
        String LoadProfile(String Token, String ProfileName, bool LoadOnStart);
        void LoadStartupProfile(String Token);
        String[] GetList(String Token);
    }
}
