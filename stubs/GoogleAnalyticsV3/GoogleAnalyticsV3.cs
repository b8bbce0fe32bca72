// Stand-in for the analytics plug-in's script (an analytics service, not rebuilt): it logs what it would send.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void DispatchHits() { Debug.Log("Analytics: hits dispatched"); }
	public void StartSession() { Debug.Log("Analytics: session started"); }
	public void LogScreen(string title) { Debug.Log("Analytics: screen " + title); }
}
