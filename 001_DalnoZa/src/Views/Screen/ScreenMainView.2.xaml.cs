using System.Windows;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Services;
using DalnoZa.Models;
using DalnoZa.Controls;

namespace DalnoZa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScreenMainView : BaseView
    {
        /// <summary>
        /// Code-behind for the main screen's XAML; the layout and bindings live in the markup.
        /// </summary>
        public ScreenMainView()
        {
            // Must run first in the constructor, or named XAML elements stay null.
            InitializeComponent ();
        }
    }
}
