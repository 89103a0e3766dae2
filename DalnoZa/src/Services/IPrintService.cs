/*
 * Prints an HTML string to the printer at the given URL and returns a bool result.
 */
using System.Threading.Tasks;

namespace DalnoZa.Services
{
    public interface IPrintService
    {
        Task<bool> Print(string htmlToPrint, string printerUrl);
    }
}
