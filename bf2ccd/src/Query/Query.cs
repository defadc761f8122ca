namespace LorlaLio.BF2.Server.Query
{
	/// <summary>
	/// The game server's status, as the status field of its `bf2cc si` reply gives it.
	/// </summary>
	public class Query
	{
		public enum gamestates
		{
			GAMESTATUS_PLAYING = 1
		}
	}
}
