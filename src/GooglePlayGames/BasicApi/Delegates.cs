namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Takes a flag saying whether to encrypt or decrypt, and the bytes to process; returns the
    /// processed bytes.
    /// </summary>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
    /// <summary>
    /// Where we get sent invitations.
    /// </summary>
    /// <param name="invitation">
    /// Invitation.
    /// </param>
    /// <param name="shouldAutoAccept">
    /// Should auto accept?
    /// </param>
    public delegate void InvitationReceivedDelegate(
        GooglePlayGames.BasicApi.Multiplayer.Invitation invitation,
        bool shouldAutoAccept);
}
