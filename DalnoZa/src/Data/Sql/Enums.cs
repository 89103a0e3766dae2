namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// The service a booking, an unavailability or a site's opening hours are for; the values are
    /// the server's service ids.
    /// </summary>
    public enum ServiceType
    {
        Room = 1,
        Desk = 2,
        ParkingSpace = 6,
    }

    /// <summary>
    /// The unit of a maximum notice period.
    /// </summary>
    public enum PeriodType
    {
        Days = 1,
        Weeks = 2,
        Months = 3,
    }

    public enum AgreementType : byte
    {
        CheckIn = 1,
        CheckOut = 2,
    }

    /// <summary>
    /// The kind of answer a check-in question takes; the values are the server's answer type ids.
    /// </summary>
    public enum AnswerType
    {
        YesNo = 1,
        Text = 2,
        Date = 3,
        Integer = 4,
        Number = 5,
        Subset_All_YesNo = 6,
        Subset_Mixed = 7,
    }
}
