using System;
using System.Diagnostics;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Times the work inside the returned scope.
    /// </summary>
    public interface IStopwatchFactory
    {
        IDisposable Start(string nameOf, string comment = null);
    }

    /// <summary>
    /// Writes each timing to the debug output when its scope ends.
    /// </summary>
    public class StopwatchFactory : IStopwatchFactory
    {
        public IDisposable Start(string nameOf, string comment = null)
        {
            return new Scope(nameOf, comment);
        }

        private sealed class Scope : IDisposable
        {
            private readonly string _nameOf;
            private readonly string _comment;
            private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

            public Scope(string nameOf, string comment)
            {
                _nameOf = nameOf;
                _comment = comment;
            }

            public void Dispose()
            {
                _stopwatch.Stop();
                Debug.WriteLine($"{_nameOf} {_comment}: {_stopwatch.ElapsedMilliseconds} ms");
            }
        }
    }
}
