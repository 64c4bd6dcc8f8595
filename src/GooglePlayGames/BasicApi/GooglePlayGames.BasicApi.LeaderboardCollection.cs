/*
 * Public is 1, and Social is 1 shifted left once, which gives 2.
 */
namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardCollection {
		Public = 1,
		Social = (Public << 1),
	}
}
