/*
 * On Start, initializes the generic thread layer, then the UDP socket layer.
 */
using UnityEngine;

namespace HomeNet
{
	public class HomeNetInitialize : MonoBehaviour
	{
		public static void Initialize()
		{
			NetThread_Generic.Initialize();
			NetUdpSocket_Generic.Initialize();
		}
		
		void Start()
		{
			Initialize();
		}
	}
}
