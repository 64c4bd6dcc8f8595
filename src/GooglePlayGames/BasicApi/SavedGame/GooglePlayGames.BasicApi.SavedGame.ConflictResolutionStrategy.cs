namespace GooglePlayGames.BasicApi.SavedGame
{
	/// <summary>
	/// Values run from 0 to 5. UseLongestPlaytime is 0 and therefore the default. UseManual leaves
	/// the choice to the conflict callback instead of picking a side. UseLastKnownGood works only
	/// with manual resolution and prefetchDataOnConflict set. Both tie-breaking strategies fall
	/// back to UseUnmerged, so unmerged wins when playtime or timestamps are equal.
	/// </summary>
	public enum ConflictResolutionStrategy
	{
        /// <summary>
        /// The metadata & data with the longest total playtime will be chosen.
        /// In the event of a tie, the metadata will be chosen using the
        /// algorithm for UseUnmerged.
        /// </summary>
        UseLongestPlaytime = 0,

        /// <summary>
        /// The original metadata & data will be used. If only one metadata has
        /// its data opened, that metadata & data will be chosen.
        /// </summary>
        UseOriginal        = 1,

        /// <summary>
        /// The unmerged metadata & data will be used. If only one metadata has
        /// its data opened, that metadata & data will be chosen.
        /// </summary>
        UseUnmerged        = 2,

        /// <summary>
        /// Allows the user to manually pick which metadata to keep. The data
        /// that gets kept depends on how the conflict callback was made. If the
        /// callback was made via OpenWithAutomaticConflictResolution, only
        /// the chosen metadata will have its data opened. If the callback was
        /// made via OpenWitManualConflictResolution, depending on the value of
        /// prefetchDataOnConflict, the chosen metadata & data will be returned
        /// without any additional steps, or else the chosen metadata's data
        /// will be fetched either until a subsequent conflict, or a successful
        /// open occurs.
        /// </summary>
        UseManual          = 3,

        /// <summary>
        /// The lastKnownGood metadata & data will be used. This only works when
        /// the client uses &#39;manual&#39; conflict resolution with
        /// prefetchDataOnConflict, as if this callback is required, the data for either the Original
        /// or Unmerged metadata will not be returned. If the data is already
        /// available, the lastKnownGood data will be returned directly,
        /// otherwise the data fetch will be retried until lastKnownGood
        /// metadata & data is retrieved, or a subsequent conflict occurs.
        /// </summary>
        UseLastKnownGood = 4,

        /// <summary>
        /// The metadata & data with the most recent lastModified time stamp
        /// will be chosen. In the event of a tie, the metadata will be chosen
        /// using the algorithm for UseUnmerged.
        /// </summary>
        UseMostRecentlySaved = 5,
    };
}
