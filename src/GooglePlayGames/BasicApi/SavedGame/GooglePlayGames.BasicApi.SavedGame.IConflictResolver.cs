namespace GooglePlayGames.BasicApi.SavedGame
{
/// <summary>
/// Use ChooseMetadata to keep one side unchanged. Use ResolveConflict when the kept bytes merge
/// both sides, and pass the original or unmerged metadata with it. The merged bytes may be larger
/// than either input and are not written to disk, so keep them until the update is committed.
/// </summary>
public interface IConflictResolver
    {
        /// <summary>
        /// Chooses to update the provided metadata.
        ///
        /// A client app may adjust the metadata before keeping it, but this is
        /// not recommended as this version of data may be lost.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);

        /// <summary>
        /// Resolves the conflict between the saved game metadata.
        /// It is required that one of the original or unmerged metadata is
        /// passed in to this method.
        ///
        /// The caller is responsible for creating the merged data. It will be
        /// lost to the server if the updateMetadata is not called with it first.
        /// It will not be persisted to disk - the caller is responsible for
        /// updating or deleting it as necessary after the update request
        /// is committed to the server via update.
        ///
        /// The merged data can be larger in size than either the original
        /// data or the unmerged data.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        /// <param name="metadataUpdate">Metadata update.</param>
        /// <param name="updatedData">The merged data.</param>
        void ResolveConflict(ISavedGameMetadata chosenMetadata,
            SavedGameMetadataUpdate metadataUpdate, byte[] updatedData);
    }
}
