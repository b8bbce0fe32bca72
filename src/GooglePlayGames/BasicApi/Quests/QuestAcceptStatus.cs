namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    ///     Accept status of a quest indicating whether the accept call succeeded or not.
    ///     Accept call can succeed, but it's possible the quest has been cancelled or has expired since
    ///     the callback was sent.
    ///     Use this status to differentiate between different cases.
    ///     Defines all possible accept status codes that might be returned by the Quests.Accept.
    /// </summary>
    public enum QuestAcceptStatus
    {
        /// <summary>
        ///     The accept call has been successful.
        /// </summary>
        Success = 0,

        /// <summary>
        ///     The accept call failed because the input was wrong.
        /// </summary>
        BadInput = 1,

        /// <summary>
        ///     The accept call failed because of invalid state on client or server or unknown issue.
        ///     This should never be returned in normal case.
        /// </summary>
        InternalError = 2,

        /// <summary>
        ///     The accept call failed because this player is not allowed to see this quest.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        ///     The accept call has encountered a timeout while performing an operation.
        /// </summary>
        Timeout = 4,

        /// <summary>
        ///     The quest this player tried to accept is no longer available to accept.
        /// </summary>
        QuestNoLongerAvailable = 5,

        /// <summary>
        ///     The quest this player tried to accept has not started yet.
        /// </summary>
        QuestNotStarted = 6,
    }
}
