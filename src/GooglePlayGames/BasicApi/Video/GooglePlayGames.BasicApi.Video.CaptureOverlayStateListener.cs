/*
 * Listener that is passed the new state whenever the capture overlay state changes.
 */
namespace GooglePlayGames.BasicApi.Video
{
	public interface CaptureOverlayStateListener
	{
		void OnCaptureOverlayStateChanged(VideoCaptureOverlayState overlayState);
	}
}
