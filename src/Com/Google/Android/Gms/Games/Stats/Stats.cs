/*
 * loadPlayerStats takes a client and a flag and returns a pending result; the result interface
 * extends Result and yields PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{

		global::Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg0, bool arg1);

	}

	public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
	{
		PlayerStats getPlayerStats();
	}

}
