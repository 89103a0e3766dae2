// Stand-in for Xamarin.Essentials' Email (the served package throws on this runtime): there is no
// mail app on this machine, so a composed message is recorded in Composed instead of being shown.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Email
    {
        static readonly List<EmailMessage> _composed = new List<EmailMessage>();

        public static IReadOnlyList<EmailMessage> Composed => _composed;

        public static Task ComposeAsync(EmailMessage message)
        {
            lock (_composed)
                _composed.Add(message);
            return Task.CompletedTask;
        }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public List<string> To { get; set; }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
