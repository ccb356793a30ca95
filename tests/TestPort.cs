using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

// The tests' game server stand-in listens on a free port of their own (GAME_SERVER_PORT, which
// game.Settings.SERVER_PORT reads, and which a program the tests start inherits), so that test
// runs side by side do not meet on the default one.
static class TestPort
{
	[ModuleInitializer]
	internal static void Pick()
	{
		if(!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_PORT")))
			return;
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		Environment.SetEnvironmentVariable("GAME_SERVER_PORT", port.ToString());
	}
}
