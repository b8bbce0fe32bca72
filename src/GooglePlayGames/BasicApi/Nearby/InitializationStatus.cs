namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Defines the set of codes that might be returned by the Initialization callback.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// The initialization has been successful.
        /// </summary>
        Success = 0,

        /// <summary>
        /// The initialization encountered a recoverable error. Users should update
        /// the game.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// The initialization encountered a non-recoverable error.
        /// </summary>
        InternalError = 2
    }
}
