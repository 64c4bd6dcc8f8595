/*
 * Declares loading a player's stats, optionally forcing a reload, returning a pending result.
 */
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.BasicApi;

namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats
	{
		PendingResult<Stats_LoadPlayerStatsResult> loadPlayerStats (GoogleApiClient apiClient, bool forceReload);
	}
}
