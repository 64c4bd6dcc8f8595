using System.Collections.Generic;
using System;

namespace GooglePlayGames.BasicApi.Events
{
	/// <summary>
	/// Fetches answer through callbacks with a ResponseStatus, so check it before using the events.
	/// stepsToIncrement is uint, so a negative step cannot be passed.
	/// </summary>
	public interface IEventsClient
	{
        /// <summary>
        /// Fetches all the events with data from the specified source.
        /// </summary>
        /// <param name="source">Where to get the data from.</param>
        /// <param name="callback">
        /// The callback to call when the fetch request is complete.
        /// </param>
        void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a specific event with data from the specified source.
        /// </summary>
        /// <param name="source">Where to get the data from.</param>
        /// <param name="eventId">Which event to get.</param>
        /// <param name="callback">
        /// The callback to call when the fetch request is complete.
        /// </param>
        void FetchEvent(DataSource source, string eventId,
            Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the specified event by the given number of steps.
        /// </summary>
        /// <param name="eventId">
        /// The event to increment.
        /// </param>
        /// <param name="stepsToIncrement">
        /// The number of steps to increment the event by.
        /// </param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
