using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    ///     * The current state of this milestone. When retrieving a milestone, users should check this field
    ///     before proceeding, as it indicates that the milestone either requires some action to complete,
    ///     or has multiple events that need to be claimed separately.
    ///     NOT_STARTED is an event type will not occur on an IMilestone object as we have not established communication with
    ///     the game to obtain claim tokens. This state is provided for developers convenience when storing
    ///     milestones in an array the same size as the requested milestones.
    /// </summary>
    public enum MilestoneState
    {
        /// <summary>
        ///     The milestone has not been started.
        /// </summary>
        NotStarted = 1,

        /// <summary>
        ///     The milestone has not been reached yet, more progress is needed.
        /// </summary>
        NotCompleted,

        /// <summary>
        ///     The milestone has been completed, but this milestone is not up to the player compared to the other milestones
        ///     returned.
        ///     Since we do not know how the player is progressing when consuming the milestones, we send back all milestone
        ///     events in the range from the player's last completed milestone to the current one, along with claiming their
        ///     rewards.
        ///     At any given point only on of the milestones can be completed, others before this point will have returned as
        ///     CompletedButNotClaimed, ones after this milestone will be returned as NotCompleted, we do not know if the player
        ///     is progressing forward or back so do not know which milestone may care about at any given point.
        /// </summary>
        CompletedNotClaimed,

        /// <summary>
        ///     The milestone marks current progress that the player has claimed the rewards of.
        /// </summary>
        Claimed,
    }
}
