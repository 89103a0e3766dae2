namespace DalnoZa.Controls
{
    /// <summary>
    /// The state a floor plan pin shows for the selected day.
    /// </summary>
    public enum ItemStatus
    {
        Unknown,
        Unbooked,
        Booked,
        BookedForMe,
        Assigned,
        AssignedToMe,
        Private,
        Unavailable,
        Restricted,
        RestrictedByAllocations,
        FullDayRestricted,
        Covid,
    }
}
