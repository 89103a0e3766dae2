namespace DalnoZa.Views.User
{
	using Xamarin.Forms;
	using Xamarin.Forms.Xaml;

	public partial class BookDeskSelectorView : BaseView
	{
		void __InitComponentRuntime()
		{
			// Names are registered only when the XAML loads, so every lookup below must come after
			// this call.
			this.LoadFromXaml(typeof(BookDeskSelectorView));
			
			// Each string must match an x:Name in the XAML; a name not found leaves its field
			// null.
			AreaFilterLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("AreaFilterLayout");
			FilterLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("FilterLayout");
			ListView = this.FindByName<global::Xamarin.Forms.ListView>("ListView");
			FloorplanAreaLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("FloorplanAreaLayout");
			FloorplanLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("FloorplanLayout");
			LoadingFloorplanLabel = this.FindByName<global::Xamarin.Forms.Label>("LoadingFloorplanLabel");
			FloorplanUnavailableLabel = this.FindByName<global::Xamarin.Forms.Label>("FloorplanUnavailableLabel");
			FloorplanView = this.FindByName<global::DalnoZa.Controls.FloorplanView>("FloorplanView");
		}
	}
}
