namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Revealed takes 2 implicitly. Zero matches no member.
	/// </summary>
	public enum EventVisibility
	{
        /// <summary>
        /// Events that are not visible to the user.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Events that are visible to the user.
        /// </summary>
        Revealed
	}
}
