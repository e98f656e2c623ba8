// Stand-in for the SteamManager component of a Steamworks.NET project: the scene holds it, it
// starts Steam's API (here the in-memory stand-in) when it wakes, and Initialized tells whether it did.
using Steamworks;
using UnityEngine;

public class SteamManager : MonoBehaviour
{
	public static bool Initialized { get { return SteamAPI.IsRunning; } }
	void Awake() { SteamAPI.Init(); }
}
