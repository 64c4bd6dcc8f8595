namespace GooglePlayGames.BasicApi.SavedGame
{
            /// <summary>
            /// Success is 1 and every failure is negative, so a value above 0 means success. No
            /// member is 0, so an unset status matches no name.
            /// </summary>
            public enum SavedGameRequestStatus
    {
        /// <summary>
        /// The request completed successfully.
        /// </summary>
        Success = 1,

        /// <summary>
        /// The request failed because of a time out.
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// The request failed because of an internal error.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// The request failed because the user isn't authenticated.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// The request failed because one or more input parameters is NULL or the passedFilename is too long.
        /// Filenames have a maximum length of 100 characters.
        /// </summary>
        BadInputError = -4
    }
}
