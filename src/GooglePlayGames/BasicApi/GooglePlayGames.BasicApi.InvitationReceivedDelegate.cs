/*
 * Handler for an incoming invitation, with a flag saying whether to auto-accept it.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate (Invitation invitation, bool shouldAutoAccept);
}
