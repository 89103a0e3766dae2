/*
 * Loads the XAML layout, then on tablets only switches the page and its dialog layout into a
 * visual state named after the device idiom.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using DalnoZa.Views.Screen;

namespace DalnoZa.Views.Screen

{   [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RestrictionsView : BaseView
    {
        public RestrictionsView()
        {
			

             // Must run first, since it builds DialogLayout, which is used below.
             InitializeComponent();



			if (Device.Idiom == TargetIdiom.Tablet)
			{
				// On a tablet this gives "Tablet", the state name the XAML must define.
				var currentstate = Device.Idiom.ToString();
				VisualStateManager.GoToState(this, currentstate);
				VisualStateManager.GoToState(DialogLayout, currentstate);
			}
		}

    }
}
