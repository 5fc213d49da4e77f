// GameVersion: the client version sent to the servers and shown on screen.
using UnityEngine;

public static class GameVersion
{
	const string VERSION = "1.0.0";

	public static string GetVersionString() {
		return VERSION;
	}
}
