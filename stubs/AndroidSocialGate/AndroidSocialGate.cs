// Stand-in for the phone's share sheet (not rebuilt): it logs what it would share.
using UnityEngine;

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, string subject)
	{
		Debug.Log("Share: " + caption + ": " + message);
	}
}
