namespace DalnoZa.Views.User
{
    /// <summary>
    /// The header row of one parking area in the space list.
    /// </summary>
    public class ParkingAreaItemViewModel : ParkingItemViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
