namespace DalnoZa.Data.Http
{
    /// <summary>
    /// The kinds of device a portal entity can be provisioned as.
    /// </summary>
    public enum DeviceEntityType
    {
        Floor,
        CheckIn,
        Screen,
    }
}
