namespace DalnoZa.Views.User
{
	using System.Diagnostics.CodeAnalysis;

	using Xamarin.Forms.Xaml;

	[ExcludeFromCodeCoverage]
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookParkingView : BaseView
	{
	}
}
