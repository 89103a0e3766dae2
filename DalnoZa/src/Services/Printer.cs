/*
 * A data holder for one printer, with its model, location, UUID and print URL set by the
 * constructor and still writable afterwards.
 */
namespace DalnoZa.Services
{
    public class Printer
    {
        public string Model { get; set; }
        public string Location { get; set; }
        public string UUID { get; set; }
        public string PrintUrl { get; set; }

        public Printer(string model, string location, string uuid, string printUrl)
        {
            Model = model;
            Location = location;
            UUID = uuid;
            PrintUrl = printUrl;
        }
    }
}
