namespace GooglePlayGames.BasicApi.Nearby
{
	/// <summary>
	/// Success is 0, so an uninitialized status reads as Success. Track completion separately
	/// rather than testing for the default.
	/// </summary>
	public enum InitializationStatus
	{
		/// <summary>
		/// The initialization completed successfully.
		/// </summary>
		Success                = 0,

		 /// <summary>
		 /// The initialization failed because Google Play Services needs to be
		 /// either updated or enabled. It is also possible that Google Play
		 /// Services needs to be enabled.
		 /// </summary>
		VersionUpdateRequired  = 1,

		/// <summary>
		/// The initialization failed because of an internal error. The failure
		/// details are printed out to the debug log.
		/// </summary>
		InternalError          = 2,
	}
}
