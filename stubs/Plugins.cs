// Stand-ins for plugin types that src/'s plugin interfaces name and nothing calls (Google Play
// Games, Google Play services, Google Mobile Ads): empty, so that the interfaces compile.
namespace GooglePlayGames.OurUtils
{
	public class Logger
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
	}

	public enum CommonStatusCodes
	{
	}

	public class PlayerStats
	{
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}

	public class PendingResult<R>
	{
	}

	public class GoogleApiClient
	{
	}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdFailedToLoadEventArgs : System.EventArgs
	{
	}

	public class CustomNativeEventArgs : System.EventArgs
	{
	}
}
