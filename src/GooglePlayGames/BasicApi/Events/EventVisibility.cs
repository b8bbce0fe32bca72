namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    ///     Events can be in 2 different visibility states.
    /// </summary>
    /// Defines all the possible values of event Visibility.
    public enum EventVisibility
    {
        /// <summary>
        ///     This event can be only seen by the developer and cannot be seen by the player.
        /// </summary>
        Hidden = 1,

        /// <summary>
        ///     This event can be seen by both the developer and the player.
        /// </summary>
        Revealed,
    }
}
