/*
 * Daily is 1, Weekly is 1 << 1 = 2, and AllTime is set explicitly to 3.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardTimeSpan {
		Daily = 1,
		Weekly = Daily << 1,
		AllTime = 3,
	}
}
