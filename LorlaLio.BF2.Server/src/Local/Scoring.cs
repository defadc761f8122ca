/*
 * Reads and writes score settings for IScoring through one Command on the given Connection. The
 * Token argument is not used.
 */
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.RCON;
using LorlaLio.BF2.Server.Data;

namespace LorlaLio.BF2.Server.Local
{
	public class Scoring : IScoring
	{
		private Command _cmd;

		public Scoring(Connection con)
		{
			_cmd = new Command(con);
		}

		#region Scoring
    
		public dsdScoreInfo GetScoreInfo(string Token)
		{
			return _cmd.GetScoreInfo();
		}

		public void SetScoreInfo(string Token, System.Data.DataSet dsScoreInfoUT)
		{
			// Merge copies the untyped set's matching tables into a typed dsdScoreInfo, the type
			// Command.SetScoreInfo takes.
			dsdScoreInfo ds = new dsdScoreInfo();
			ds.Merge(dsScoreInfoUT);

			_cmd.SetScoreInfo(ds);
		}

		#endregion
	}
}
