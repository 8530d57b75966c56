//The build flags that MUI components read
public static class Platform {
#if UNITY_STANDALONE_LINUX
	public static bool linuxStandalone = true;
#else
	public static bool linuxStandalone = false;
#endif
	// Set by the game's Steam build
	public static bool steam = false;
}
