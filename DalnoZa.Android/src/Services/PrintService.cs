/*
 * Printing is not supported here: Print always completes with false and ignores its arguments.
 */
using System.Threading.Tasks;
using DalnoZa.Services;

namespace DalnoZa.Android.Services
{
    public class PrintService : IPrintService
    {
        public Task<bool> Print(string htmlToPrint, string printerUrl)
        {
            return Task.FromResult(false);
        }
    }
}
