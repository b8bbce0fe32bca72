namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    ///     * Claiming a milestone status indicating whether the claim call succeeded or not.
    ///     You need a claim token for each milestone returned from
    ///     <see cref="GooglePlayGames.Native.PInvoke.NativeQuest.Milestone.ClaimMilestone" />
    ///     call.
    /// </summary>
    public enum QuestClaimMilestoneStatus
    {
        /// <summary>
        ///     The call has been successful.
        /// </summary>
        Success = 0,

        /// <summary>
        ///     The call failed because the input was wrong.
        /// </summary>
        BadInput = 1,

        /// <summary>
        ///     The call failed because of an invalid state on client or server or other unknown issues.
        /// </summary>
        InternalError = 2,

        /// <summary>
        ///     The call failed because this player is not allowed to see this quest.
        /// </summary>
        NotAuthorized = 3,

        /// <summary>
        ///     The call has encountered a timeout while performing an operation.
        /// </summary>
        Timeout = 4,

        /// <summary>
        ///     The call failed because this milestone has already been claimed.
        /// </summary>
        MilestoneAlreadyClaimed = 5,

        /// <summary>
        ///     The call failed because the give claim token is unknown.
        /// </summary>
        MilestoneClaimFailed = 6,
    }
}
