/*
 * Chooses between reading cached-or-network data and reading network-only data.
 */
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
        ReadCacheOrNetwork,

        ReadNetworkOnly,
	}
}
