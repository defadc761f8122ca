using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Globals;

namespace LorlaLio.BF2.Server.AA
{
	/// <summary>
	/// Summary description for KickorBan.
	/// To use this struct, create it with a player row, then set the other parameters.
	/// When a message is set, it is announced to the players and the delay is waited
	/// before the player is kicked or banned.
	/// </summary>
	public class KickorBan
	{

		private dsdPlayerList.PlayerListRow _playerRow;
        	private int _delay;
        	private string _message;
	
		public KickorBan()
		{
		}

		public dsdPlayerList.PlayerListRow PlayerRow
		{
			get { return _playerRow; }
			set { _playerRow = value; }
		}

		public int Delay
		{
			get { return _delay; }
			set { _delay = value; }
		}

		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		public void DoKick()
		{

			if (_message.Length > 0)
			{
				Globals.RCON.Cmd.Say(_message);
				System.Threading.Thread.Sleep(_delay);
			}

			Globals.Log.WriteLog("", _message + " (Hash: " + _playerRow.Hash + " IP: " + _playerRow.IPAddress + ")");

			if (Settings.PunkBusterEnabled)
			{
				Globals.RCON.Cmd.PBKickPlayer(_playerRow.Name, 1, _message, _playerRow.PlayerID+1);
			}
			else
			{
				Globals.RCON.Cmd.KickPlayerByID(_playerRow.PlayerID);
			}
		}

		public void DoBan()
		{
			if (_message.Length > 0)
			{
				Globals.RCON.Cmd.Say(_message);
				System.Threading.Thread.Sleep(_delay);
			}

			Globals.Log.WriteLog("", _message + " (Hash: " + _playerRow.Hash + " IP: " + _playerRow.IPAddress + ")");
			
			Globals.RCON.Cmd.MMBanPlayerByKey(_playerRow.PlayerID, "2142cc", "perm", _message);
		}
	}
}
