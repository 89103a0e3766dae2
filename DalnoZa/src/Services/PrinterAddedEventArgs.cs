/*
 * Carries the Printer that was added, set once in the constructor.
 */
namespace DalnoZa.Services
{
    public class PrinterAddedEventArgs
    {
        public Printer Printer { get; private set; }

        public PrinterAddedEventArgs (Printer printer)
        {
            Printer = printer;
        }
    }
}
