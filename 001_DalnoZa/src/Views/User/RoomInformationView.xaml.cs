using System.Runtime.CompilerServices;
using DalnoZa.Extensions;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RoomInformationView : BaseView{

		public RoomInformationView() {
			InitializeComponent();
		}

		private void CachedImage_Success(object sender, CachedImageEvents.SuccessEventArgs e) {
			// FFImageLoading may raise Success off the UI thread, and Xamarin.Forms views must be
			// changed on the main thread, so the label update is marshalled there.
			Device.BeginInvokeOnMainThread(() => {
				TapToEnlargeLabel.IsVisible = true;
			});
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			base.OnPropertyChanged(propertyName);
			if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName) {
				OnSafeAreaInsetsChanged();
			}
		}

		private void OnSafeAreaInsetsChanged() {
			var safeAreaInsets = this.GetSafeAreaInsets();
			// Only left and right insets are applied; top and bottom stay zero.
			ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
		}
	}
}
