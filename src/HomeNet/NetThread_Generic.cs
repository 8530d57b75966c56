using System.Threading;

namespace HomeNet
{
	/// <summary>
	/// Remembers the thread that initialized HomeNet, the engine's main thread, from the first call only.
	/// </summary>
	public static class NetThread_Generic
	{
		public static Thread mainThread;

		public static void Initialize()
		{
			if (mainThread == null)
			{
				mainThread = Thread.CurrentThread;
			}
		}
	}
}
