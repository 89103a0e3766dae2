namespace DalnoZa.Data.Sync
{
    /// <summary>
    /// How a sync ended, as sent with the "SyncComplete" message.
    /// </summary>
    public enum SyncManagerSyncResult
    {
        NoData,
        NewData,
        Uptodate,
        Aborted,
        Canceled,
        Failed,
    }
}
