// The launcher plays the device for the app, and no more: it starts the activity that the app
// marks MainLauncher through the Android stand-in's lifecycle (create, start, resume), pumps the
// main thread, and prints each page the app shows. When its input closes, it pauses and stops the
// activity and ends.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace DalnoZa.Launcher
{
    public static class Program
    {
        public static void Main()
        {
            Run(Console.In, Console.Out);
        }

        public static void Run(TextReader input, TextWriter output)
        {
            var activityType = Assembly.Load("DalnoZa.Android").GetTypes()
                .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);

            Looper.PrepareMainLooper();
            var mainThread = new Handler(Looper.MainLooper);
            var instrumentation = new Instrumentation();
            var activity = (Activity)Activator.CreateInstance(activityType);

            mainThread.Post(() =>
            {
                instrumentation.CallActivityOnCreate(activity, null);
                instrumentation.CallActivityOnStart(activity);
                instrumentation.CallActivityOnResume(activity);

                // What shows once the activity has resumed, then each page that appears later.
                Print(output, Shown(Application.Current));
                Application.Current.PageAppearing += (sender, page) =>
                {
                    if (!(page is IPageContainer<Page> || page is MasterDetailPage))
                        Print(output, page);
                };
            });

            new Thread(() =>
            {
                while (input.ReadLine() != null)
                {
                }

                mainThread.Post(() =>
                {
                    instrumentation.CallActivityOnPause(activity);
                    instrumentation.CallActivityOnStop(activity);
                    Looper.MyLooper().Quit();
                });
            }) { IsBackground = true }.Start();

            Looper.Loop();
        }

        /// <summary>The page in view: the top modal page, or the main page, down to the current page of its containers (a master-detail page's detail).</summary>
        public static Page Shown(Application application)
        {
            var page = application?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? application?.MainPage;
            while (true)
            {
                if (page is MasterDetailPage masterDetail)
                    page = masterDetail.Detail;
                else if (page is IPageContainer<Page> container && container.CurrentPage != null)
                    page = container.CurrentPage;
                else
                    return page;
            }
        }

        private static void Print(TextWriter output, Page page)
        {
            if (page == null)
                return;

            output.WriteLine(string.IsNullOrEmpty(page.Title) ? $"page: {page.GetType().FullName}" : $"page: {page.GetType().FullName} \"{page.Title}\"");
            output.Flush();
        }
    }
}
