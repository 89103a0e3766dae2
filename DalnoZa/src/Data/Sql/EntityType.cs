namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The server's entity type ids, as Unavailability.EntityTypeIdToServiceType maps them.
    /// </summary>
    public enum EntityType
    {
        Room = 7,
        Desk = 8,
        ParkingSpace = 31,
    }
}
