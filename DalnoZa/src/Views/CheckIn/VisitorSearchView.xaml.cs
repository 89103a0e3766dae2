using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VisitorSearchView : CheckInTemplatedView
	{
		/// <summary>
		/// Builds the search page from its XAML; it has no code of its own.
		/// </summary>
		public VisitorSearchView()
		{
			InitializeComponent();
		}
	}
}
