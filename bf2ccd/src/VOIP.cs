using System;
using LorlaLio.BF2.Server.Globals;
using LorlaLio.BF2.Server.Data;
using System.Data;

namespace LorlaLio.BF2.Server
{
	/// <summary>
	/// VOIP Class To Handle Sending and Getting of the VOIP object
	/// </summary>
	public class VOIP : MarshalByRefObject, IVOIP
	{
		/// <summary>
		/// Gets the VOIP Object from the VOIPPS XML Settings File
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <returns>VOIP object in the form of a Complex Dataset</returns>
		public dsdVOIP GetVOIPInfo(string Token)
		{
			Sessions.CheckSession(Token, "r_Everyone");

			return Sessions.GetUserCommand(Token).GetVOIPInfo();
		}

		/// <summary>
		/// Sets the VOIP information in the VOIPPS XML Settings File
		/// </summary>
		/// <param name="Token">Session Token</param>
		/// <param name="dsVOIPInfoUT">VOIP Information</param>
		public void SetVOIPInfo(string Token, DataSet dsVOIPInfoUT)
		{
			dsdVOIP dsVOIPInfo = new dsdVOIP();

			dsVOIPInfo.Merge(dsVOIPInfoUT);

			Sessions.CheckSession(Token, "r_Administrator", "r_EditVOIPSettings");

			Globals.Log.WriteLog(Token, "VOIP Settings Changed");

			Sessions.GetUserCommand(Token).SetVOIPInfo(dsVOIPInfo);
		}
	}
}
