using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using LorlaLio.BF2.Server;
using LorlaLio.BF2.Server.Data;
using LorlaLio.BF2.Server.Util;

/// <summary>
/// Example client of the daemon's remote contract: gets a challenge, logs in and lists the players.
/// Usage: mono ListPlayers.exe host:port username password
/// </summary>
class ListPlayers
{
	static void Main(string[] args)
	{
		ChannelServices.RegisterChannel(new TcpClientChannel(), false);
		string url = "tcp://" + args[0] + "/BF2/";
		ISession session = (ISession)RemotingServices.Connect(typeof(ISession), url + "Session.soap");
		string challenge = session.GetChallengeHash(args[1]);
		string token = session.Login(args[1], Password.GeneratePasswordHash(challenge, args[2]), "ListPlayers example");

		IPlayer player = (IPlayer)RemotingServices.Connect(typeof(IPlayer), url + "Player.soap");
		foreach (dsdPlayerList.PlayerListRow p in player.GetPlayerList(token).PlayerList)
			Console.WriteLine("{0}\t{1}\tteam {2}\tscore {3}\tping {4}", p.PlayerID, p.Name, p.Team, p.Score, p.Ping);
		session.Logout(token);
	}
}
