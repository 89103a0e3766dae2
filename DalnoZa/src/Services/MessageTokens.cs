namespace DalnoZa.Services
{
    /// <summary>
    /// Message keys sent through IMessageService.
    /// </summary>
    public static class MessageTokens
    {
        public const string IdentityChanged = "IdentityChanged";
        public const string SyncComplete = "SyncComplete";
        public const string NfcIdReceived = "NfcIdReceived";
    }
}
