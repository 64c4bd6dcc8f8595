/*
 * TopScores is 1, and PlayerCentered is 1 shifted left once, which gives 2.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart {
	TopScores = 1,
	PlayerCentered = TopScores << 1
	}
}
