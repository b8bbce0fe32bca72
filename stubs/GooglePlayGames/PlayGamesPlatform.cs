// Stand-in for the Play Games plug-in (a sign-in service, not rebuilt): activating it logs through
// its logger; sign-in and reports go through the Social stand-in. The types that the BasicApi
// declarations in src/ need are empty.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled
		{
			get { return OurUtils.Logger.DebugLogEnabled; }
			set { OurUtils.Logger.DebugLogEnabled = value; }
		}

		public static PlayGamesPlatform Activate()
		{
			OurUtils.Logger.Log("Play Games activated");
			return new PlayGamesPlatform();
		}
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Logger
	{
		public static bool DebugLogEnabled;

		public static void Log(string message)
		{
			if (DebugLogEnabled)
				UnityEngine.Debug.Log(message);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public class EndpointDetails { }
}
