// Stand-in for the Steamworks.NET wrapper of Steam's API: no Steam client runs here. Achievements
// are kept in memory, as Steam's stats store would keep them for the signed-in user.
using System.Collections.Generic;

namespace Steamworks
{
	public static class SteamAPI
	{
		public static bool IsRunning { get; private set; }
		public static bool Init() { IsRunning = true; return true; }
		public static void Shutdown() { IsRunning = false; }
	}

	public static class SteamUserStats
	{
		static Dictionary<string, bool> achieved = new Dictionary<string, bool>();
		public static bool GetAchievement(string name, out bool achievedOut)
		{
			achievedOut = false;
			if (!SteamAPI.IsRunning) return false;
			achieved.TryGetValue(name, out achievedOut);
			return true;
		}
		public static bool SetAchievement(string name) { if (!SteamAPI.IsRunning) return false; achieved[name] = true; return true; }
		public static bool StoreStats() { return SteamAPI.IsRunning; }
		public static bool ResetAllStats(bool achievementsToo)
		{
			if (!SteamAPI.IsRunning) return false;
			if (achievementsToo) achieved.Clear();
			return true;
		}
	}
}
