/*
 * Delegate that receives a resolver plus the original and unmerged saved-game metadata, each with
 * its data, when a save conflict occurs.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
	public delegate void ConflictCallback(IConflictResolver resolver,
                                              ISavedGameMetadata original,
                                              byte[] originalData,
                                              ISavedGameMetadata unmerged,
                                              byte[] unmergedData);
}
