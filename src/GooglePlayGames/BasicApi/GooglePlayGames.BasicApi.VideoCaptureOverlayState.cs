namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// No member is 0, so the default value matches no name. Shown through Dismissed run from 1 to
	/// 4, and Unknown is -1. Compare against named members, not ranges.
	/// </summary>
	public enum VideoCaptureOverlayState
	{

    /// <summary>
    /// Default state when the video library detects that the capture overlay
    /// state is undetermined.
    /// </summary>
    Unknown = -1,

    /// <summary>
    /// The capture overlay has been shown to the player. The capture may or
    /// may not have started, but it will be reflected in other overlay states.
    /// </summary>
    Shown = 1,

    /// <summary>
    /// The capture itself has been started via code outside of the capture
    /// overlay UI. It may have been started before the overlay was shown or
    /// triggered by an overlay event in which case the STARTED event will
    /// also trigger.
    /// </summary>
    Started = 2,

    /// <summary>
    /// The capture itself has been stopped via code outside of the capture
    /// overlay UI. It may have been stopped because the overlay was dismissed
    /// or triggered by an overlay event in which case the STOPPED event will
    /// also trigger.
    /// </summary>
    Stopped = 3,

    /// <summary>
    /// The overlay is no longer being shown.
    /// </summary>
    Dismissed = 4,
}
}
