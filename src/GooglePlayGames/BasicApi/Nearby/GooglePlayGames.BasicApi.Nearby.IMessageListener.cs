namespace GooglePlayGames.BasicApi.Nearby
{
	/// <summary>
	/// remoteEndpointId can be null, so check it before using it as a key. After a disconnect, drop
	/// any state kept for that id, because a reconnect comes under a new endpoint.
	/// </summary>
	public interface IMessageListener
	{
        /// <summary>
        /// Called when a message has been received on the local endpoint. This
        /// will include when the message was sent as well as who it was sent to
        /// or from. If the sender is unknown the ID will be null. If the
        /// sender of the message is not already known, an endpoint for them
        /// will be created automatically and this will client will raise an
        /// <see cref="IDiscoveryListener.OnEndpointFound"/> event before
        /// calling this., .
        /// </summary>
        /// <param name="remoteEndpointId">Endpoint id.</param>
        /// <param name="data">Data.</param>
        /// <param name="isReliableMessage">If set to <c>true</c> is it a reliable message.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
            bool isReliableMessage);

        /// <summary>
        /// Called when the remote endpoint is disconnected from the local
        /// endpoint. If this is called, no further communication with the
        /// remote endpoint is possible. If a new connection is established with
        /// this endpoint again a new endpoint will be created and an
        /// <see cref="IDiscoveryListener.OnEndpointFound"/> event raised.
        /// </summary>
        /// <param name="remoteEndpointId">The endpoint which disconnected.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
	}
}
