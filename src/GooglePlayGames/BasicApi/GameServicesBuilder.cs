/*
 * Declares callbacks for a received multiplayer invitation and for encrypting or decrypting a byte
 * buffer.
 */
namespace GooglePlayGames.BasicApi
{
	public delegate void InvitationReceivedDelegate (GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
	                                                 bool shouldAutoAccept);
	
	public delegate byte[] BufferEncrypter (bool encrypt, byte[] data);
}
