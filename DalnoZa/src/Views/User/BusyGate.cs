using System;
using System.Threading.Tasks;

namespace DalnoZa.Views.User
{
    /// <summary>
    /// Lets one of a screen's actions run at a time: an action asked for while another runs is
    /// dropped.
    /// </summary>
    internal sealed class BusyGate
    {
        public bool IsBusy { get; private set; }

        public async Task Run(Func<Task> action)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await action();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
