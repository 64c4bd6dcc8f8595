namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Not every positive value is a success: UserClosedUI is 2. Test for SavedGameSelected rather
    /// than for a value above 0.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        ///  The user has selected the game to be played.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// The UI request failed because of an internal error.
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// The user closed the UI, without selecting a game.
        /// </summary>
        UserClosedUI = 2,

        /// <summary>
        /// The request failed because of a time out.
        /// </summary>
        TimeoutError = -2,

        /// <summary>
        /// The request failed because the user isn't authenticated.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// The request failed because one or more input parameters is NULL.
        /// </summary>
        BadInputError = -4
    }
}
