using System.Collections.Generic;
using System;

namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Usual order: open with one of the two Open methods, then read or commit with the metadata
/// returned by that open. Every operation except Delete reports through a callback with a status,
/// so check it before using the metadata or data. A filename longer than 100 characters comes back
/// as BadInputError. Callbacks passed to the manual open are kept for later calls. Conflict
/// handlers must not call the manual open directly. Instead, they present the choice and call it
/// again once the player decides.
/// </summary>
public interface ISavedGameClient
    {
        /// <summary>
        /// Opens the a save request with filename and source with the upcoming
        /// save made via the Update methods automatically resolving any
        /// conflicts that occur. The callback will be executed when the
        /// open is complete, or if any conflicts occurred that could not be
        /// automatically resolved.
        /// </summary>
        /// <param name="filename">Filename.</param>
        /// <param name="source">Source.</param>
        /// <param name="resolutionStrategy">Resolution strategy.</param>
        /// <param name="callback">Callback.</param>
        void OpenWithAutomaticConflictResolution(string filename,
                                                 DataSource source,
                                                 ConflictResolutionStrategy resolutionStrategy,
                                                 Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Opens the saved data with the given filename and source. The
        /// provided completedCallback will either be called when the open is
        /// completed successfully and no conflict is encountered, or
        /// conflictCallback if a conflict occurs. The callback
        /// handlers should not make direct calls to openWithManualResolution,
        /// but should instead present the necessary UI and closures in such a
        /// way that the pending call to openWithManualResolution can be called on
        /// resolution of the conflict.
        ///
        /// The callbacks set is retained across calls to this
        /// method, so it is only necessary to pass a non-null set of
        /// callbacks on a single call made.
        /// </summary>
        /// <param name="filename">Filename.</param>
        /// <param name="source">Source.</param>
        /// <param name="prefetchDataOnConflict">Prefetch the save data on conflict.</param>
        /// <param name="conflictCallback">Conflict callback.</param>
        /// <param name="completedCallback">Completed callback.</param>
        void OpenWithManualConflictResolution(string filename, DataSource source,
                bool prefetchDataOnConflict, ConflictCallback conflictCallback,
                Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);

        /// <summary>
        /// Reads the binary data for the given save asynchronously. The
        /// callback is raised when the operation is completed.
        /// </summary>
        /// <param name="metadata">Metadata.</param>
        /// <param name="completedCallback">Completed callback.</param>
        void ReadBinaryData(ISavedGameMetadata metadata,
            Action<SavedGameRequestStatus, byte[]> completedCallback);

        /// <summary>
        /// Lets the user pick the saved game. This will bring a platform specific UI
        /// with all the saved games unless it is overridden to display customized UI.
        /// The call back will be invoked after saved game is selected.
        /// </summary>
        /// <param name="uiTitle"> Title to show on the UI widget</param>
        /// <param name="maxDisplayedSavedGames"> max games that should be displayed</param>
        /// <param name="showCreateSaveUI"> true if the UI should allow games to be created if no games present.</param>
        /// <param name="showDeleteSaveUI"> true if the UI should allow deleting of saved games.</param>
        /// <param name="callback">Callback reporting status and the selected metadata.</param>
        void ShowSelectSavedGameUI(string uiTitle,
                                   uint maxDisplayedSavedGames,
                                   bool showCreateSaveUI,
                                   bool showDeleteSaveUI,
                                   Action<SelectUIStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Commits the update derived from originalMetadata, updateForMetadata, and
        /// updatedBinaryData asynchronously. The callback will be notified when the
        /// request completes or fails.
        /// </summary>
        /// <param name="metadata">Metadata.</param>
        /// <param name="updateForMetadata">Update for metadata.</param>
        /// <param name="updatedBinaryData">Updated binary data.</param>
        /// <param name="callback">Called when commit has completed or failed.</param>
        void CommitUpdate(ISavedGameMetadata metadata,
                                     SavedGameMetadataUpdate updateForMetadata,
                                     byte[] updatedBinaryData,
                                     Action<SavedGameRequestStatus, ISavedGameMetadata> callback);

        /// <summary>
        /// Fetches all saved games, returning them via the callback. Note that at
        /// this time no synchronization of locally cached saved games is performed.
        /// The source is used only to determine if the saved game list is fetched from
        /// local cache or from the server.
        /// </summary>
        /// <param name="source">Where to read the results from.</param>
        /// <param name="callback">Callback to invoke with the results.</param>
        void FetchAllSavedGames(DataSource source,
                                          Action<SavedGameRequestStatus, List<ISavedGameMetadata>> callback);

        /// <summary>
        /// Takes no callback, so the caller gets no status or confirmation that the deletion
        /// succeeded.
        /// </summary>
        void Delete(ISavedGameMetadata metadata);
    }
}
