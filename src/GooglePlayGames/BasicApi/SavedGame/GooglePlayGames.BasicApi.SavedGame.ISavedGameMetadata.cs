using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// LastModifiedTimestamp is always UTC, so compare it with DateTime.UtcNow, not local time.
    /// TotalTimePlayed is what UseLongestPlaytime compares, and the timestamp is what
    /// UseMostRecentlySaved compares.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        /// Gets a value indicating whether this instance is open.
        /// </summary>
        /// <value><c>true</c> if this instance is open; otherwise, <c>false</c>.</value>
        bool IsOpen { get; }

        /// <summary>
        /// Gets the filename that uniquely identifies the saved game data. The
        /// filename is the constant across multiple sessions.
        /// </summary>
        string Filename { get; }

        /// <summary>
        /// Gets the user-supplied description of the SavedGame.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the cover image URL to display alongside of this saved game.
        /// </summary>
        /// <value>The cover image URL.</value>
        string CoverImageURL { get; }

        /// <summary>
        /// Gets the time that the user has spent on the level that is represented
        /// by the saved game.
        /// </summary>
        /// <value>The total time played.</value>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        /// Gets the last modified as a number of milliseconds since the UTC epoch.
        /// This time is always UTC. If the underlying native client returns the
        /// time in another timezone, this will convert the time to UTC before
        /// returning the structure.
        /// <returns>The modified timestamp</returns>
        /// </summary>
        DateTime LastModifiedTimestamp { get; }
    }
}
