namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// File is 0, so an unset VideoCaptureMode reads as File, not Unknown.
	/// </summary>
	public enum VideoCaptureMode
	{
     /// <summary>
     /// The default capture mode value, this is only used when there is a
     /// failure response status to avoid accidental successes.
     /// </summary>
     Unknown = -1,

     /// <summary>
     /// The capture is saved to a local file.
     /// </summary>
     File = 0,

     /// <summary>
     /// The capture is streamed to a Youtube channel.
     /// </summary>
     Stream = 1
	}
}
