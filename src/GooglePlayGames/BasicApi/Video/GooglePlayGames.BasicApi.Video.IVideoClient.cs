using System;

namespace GooglePlayGames.BasicApi.Video
{
	/// <summary>
	/// IsCaptureSupported answers directly. The other queries answer through callbacks with a
	/// ResponseStatus, so check it before using the value. Only one overlay listener is kept at a
	/// time, and a new registration replaces the old one. Passing null or calling Unregister stops
	/// the notifications.
	/// </summary>
	public interface IVideoClient
	{
        /// <summary>
        /// Gets the capabilities of the video API.
        /// </summary>
        /// <param name="callback">
        /// The callback to invoke when the request is completed.
        /// </param>
        void GetCaptureCapabilities(Action<ResponseStatus, VideoCapabilities> callback);

        /// <summary>
        /// Displays the capture overlay to record video of the app.
        /// </summary>
        void ShowCaptureOverlay();

        /// <summary>
        /// Retrieves the current state of capture.
        /// </summary>
        /// <param name="callback">
        /// The callback to invoke when the request is completed.
        /// </param>
        void GetCaptureState(Action<ResponseStatus, VideoCaptureState> callback);

        /// <summary>
        /// Determines if the current state of capture will allow the specified.
        /// </summary>
        /// <param name="captureMode">
        /// Capture mode to check for support in the current state.
        /// </param>
        /// <param name="callback">
        /// The callback to invoke when the request is completed.
        /// </param>
        void IsCaptureAvailable(VideoCaptureMode captureMode, Action<ResponseStatus, bool> callback);

        /// <summary>
        /// Determines if the device supports video capture.
        /// </summary>
        bool IsCaptureSupported();

        /// <summary>
        /// Registers a listener for notification of capture overlay state changes.  If a
        /// listener is already registered to receive updates, calling this method will 
        /// replace that listener for future updates.
        /// </summary>
        /// <param name="listener">
        /// Listener to use for notification.  Overwrites any existing listener registered
        /// through this interface.  May be null to remove any existing listener.
        /// </param>
        void RegisterCaptureOverlayStateChangedListener(CaptureOverlayStateListener listener);

        /// <summary>
        /// Unregisters the currently registered listener from receiving further
        /// change notifications.
        /// </summary>
        void UnregisterCaptureOverlayStateChangedListener();
	}
}
