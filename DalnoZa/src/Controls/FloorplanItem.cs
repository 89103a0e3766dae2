namespace DalnoZa.Controls
{
    /// <summary>
    /// One pin of a floor plan: a desk or a room at its position on the plan image (image pixels),
    /// with the state it shows for the selected day.
    /// </summary>
    public class FloorplanItem
    {
        public int Id { get; set; }

        public bool IsRoom { get; set; }

        public string Name { get; set; }

        public int PosX { get; set; }

        public int PosY { get; set; }

        public int Size { get; set; }

        public ItemStatus Status { get; set; }
    }
}
