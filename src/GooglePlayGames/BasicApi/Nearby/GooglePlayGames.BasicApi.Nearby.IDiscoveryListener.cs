namespace GooglePlayGames.BasicApi.Nearby
{
	/// <summary>
	/// OnEndpointLost gives only the id. Keep endpoints from OnEndpointFound keyed by their id so
	/// the lost one can be matched.
	/// </summary>
	public interface IDiscoveryListener
	{
        /// <summary>
        /// Called when an endpoint is discovered and the local device should
        /// attempt to establish a connection.
        /// </summary>
        /// <param name="discoveredEndpoint">Endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// Called when an endpoint that was previously discovered is lost.
        /// This happens if the discovered endpoint is killed or has moved out
        /// of range before a connection is established. If the local endpoint
        /// has already initiated a connection to the lost endpoint then this
        /// will not be called.
        /// </summary>
        /// <param name="lostEndpointId">Lost endpoint identifier.</param>
        void OnEndpointLost(string lostEndpointId);
	}
}
