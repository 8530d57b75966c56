using System.Net.Sockets;

namespace HomeNet
{
	/// <summary>
	/// HomeNet's UDP socket, on a port that the system picks: opened once, a later call keeps it.
	/// </summary>
	public static class NetUdpSocket_Generic
	{
		public static UdpClient socket;

		public static void Initialize()
		{
			if (socket == null)
			{
				socket = new UdpClient(0);
			}
		}
	}
}
