namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// SD is 0, so an unset VideoQualityLevel reads as SD. Failures are marked only by Unknown,
	/// which is -1.
	/// </summary>
	public enum VideoQualityLevel
	{
     /// <summary>
     /// The default quality level value, this is only used when there is a
     /// failure response status to avoid accidental successes.
     /// </summary>
     Unknown = -1,

     /// <summary>
     /// Standard Definition mode.
     /// </summary>
     SD = 0,

     /// <summary>
     /// High Definition mode.
     /// </summary>
     HD = 1,

     /// <summary>
     /// Extreme High Definition mode.
     /// </summary>
     XHD = 2,

     /// <summary>
     /// FullHD (1080p) mode
     /// </summary>
     FullHD = 3
	}
}
