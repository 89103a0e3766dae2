using System;

namespace DalnoZa.Data.Http
{
    /// <summary>
    /// Lets the work inside the returned scope finish when the app goes to the background.
    /// </summary>
    public interface IBackgroundableTask
    {
        IDisposable Start();
    }

    /// <summary>
    /// Android lets work go on in the background without asking, so the scope has nothing to undo.
    /// </summary>
    public class BackgroundableTask : IBackgroundableTask
    {
        public IDisposable Start()
        {
            return EmptyScope.Instance;
        }
    }
}
