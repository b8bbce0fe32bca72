namespace GooglePlayGames.BasicApi
{
    /// <summary>
    ///     Defines where Google Play games will try to get game data from when attempting a
    ///     fetch. Depending on the value of the flag, Google Play games may return
    ///     cached data even if the cached data is expired.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        ///     * Reads data from cache, data will be returned immediately unless cache is stale or does
        ///     not exist.
        ///     In the event of stale or not existing data, data will be read from the network.
        ///     If no network connection exists ResponseStatus.NetworkError will be returned.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        ///     * Looks at data from the server. Data will always to be read from the server.
        ///     If no network connection is available ResponseStatus.NetworkError will be returned.
        /// </summary>
        ReadNetworkOnly,
    }
}
