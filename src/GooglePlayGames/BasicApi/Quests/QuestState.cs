using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.Quests
{
    /// <summary>
    ///     A quest can be in 6 different states. You can retrieve the state of a quest using
    ///     <see cref="IQuest.State" />
    /// </summary>
    /// Defines all the possible values of quest states.
    public enum QuestState
    {
        /// <summary>
        ///     Quest is upcoming, the date to start the quest has not come yet.
        ///     A quest must be in OPEN state to be accepted by user.
        /// </summary>
        Upcoming = 1,

        /// <summary>
        ///     Quest is open and available to this player to be accepted. Quest window is between start and end time.
        /// </summary>
        Open,

        /// <summary>
        ///     Quest has been accepted by the player and the player is making progress.
        /// </summary>
        Accepted,

        /// <summary>
        ///     Quest has been completed successfully.
        /// </summary>
        Completed,

        /// <summary>
        ///     Quest was an open available to accept but not accepted, then it went past the end date.
        /// </summary>
        Expired,

        /// <summary>
        ///     Quest that the player has accepted did not complete when the quest timed out.
        /// </summary>
        Failed,
    }
}
