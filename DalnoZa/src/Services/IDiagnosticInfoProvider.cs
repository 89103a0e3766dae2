/*
 * Gives diagnostic info either appended to a StringBuilder or as one JSON string.
 */
using System.Text;

namespace DalnoZa.Services
{
    public interface IDiagnosticInfoProvider
    {
        void Append(StringBuilder b);

        string AsJson();
    }
}
