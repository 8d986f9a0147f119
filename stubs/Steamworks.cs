// Stand-in for the Steam client and Steamworks.NET, which these machines lack: the host's part
// sets what the client would report.
using UnityEngine;

public class SteamManager : MonoBehaviour {
	public static bool Initialized;
}

namespace Steamworks {
	public static class SteamApps {
		public static string CurrentGameLanguage = "english";
		public static string GetCurrentGameLanguage() {
			return CurrentGameLanguage;
		}
	}
}
