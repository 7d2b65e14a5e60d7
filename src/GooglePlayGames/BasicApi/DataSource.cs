using System.Linq;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// ReadCacheOrNetwork is 0, the default for an unset value.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Causes data to be fetched from cache, with a possible refresh
        /// if the cache is stale.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Causes data to be fetched from network, bypassing the cache.
        /// </summary>
        ReadNetworkOnly
    };
}
