using System;
using System.Xml.XPath;

using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// This class is the main RCON Proxy interface that deals with scoring
	/// </summary>
	public class Scoring : MarshalByRefObject, IScoring
	{
		/// <summary>
		/// Gets the current Scoring Information
		/// </summary>
		/// <returns>dsdScoreInfo - The dataset.</returns>
		public dsdScoreInfo GetScoreInfo(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetScoreInfo();
		}

		/// <summary>
		/// Sets the scoring meta-data.
		/// </summary>
		/// <param name="dsScoreInfoUT">dataset</param>
		public void SetScoreInfo(string Token, System.Data.DataSet dsScoreInfoUT)
		{
			dsdScoreInfo dsScoreInfo = new dsdScoreInfo();
			dsScoreInfo.Merge(dsScoreInfoUT);

			Sessions.CheckSession(Token, "r_Administrator", "r_EditProfiles", "r_LoadProfiles" ,"r_EditBF2Settings");

			Globals.Log.WriteLog(Token, string.Format("Scoring Information Changed"));

			Sessions.GetUserCommand(Token).SetScoreInfo(dsScoreInfo);
		}
	}
}
