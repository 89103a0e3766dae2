/*
 * Code-behind for a room information view: it shows a tap-to-enlarge label once a cached image
 * loads, pads the scroll view sideways by the safe area insets when that property changes, and
 * builds item and separator templates whose styles come from the view's resources first, then the
 * application's.
 */
using System.Runtime.CompilerServices;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User {
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RoomInformationView : BaseView{

		public RoomInformationView() {
			InitializeComponent();
		}

		private void CachedImage_Success(object sender, CachedImageEvents.SuccessEventArgs e) {
			// The label is changed on the main thread because the success event is not assumed to
			// be raised there.
			Device.BeginInvokeOnMainThread(() => {
				TapToEnlargeLabel.IsVisible = true;
			});
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			base.OnPropertyChanged(propertyName);
			// Other property changes only run the base handling.
			if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName) {
				OnSafeAreaInsetsChanged();
			}
		}

		private void OnSafeAreaInsetsChanged() {
			var safeAreaInsets = this.GetSafeAreaInsets();
			// Only the side insets are applied, so insets of 44, 0, 44, 21 give a margin of 44, 0,
			// 44, 0.
			ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
		}

		private DataTemplate CreateDisplayItemTemplate()
		{
			return new DataTemplate(() =>
			{
				var label = new Label
				{
					Style = FindResourceStyle("ResourceValue"),
					LineBreakMode = LineBreakMode.TailTruncation
				};
				// Each label shows the Display value of its item's binding context.
				label.SetBinding(Label.TextProperty, "Display");
				return label;
			});
		}

		private DataTemplate CreateSeparatorTemplate()
		{
			return new DataTemplate(() => new CustomBoxView
			{
				Style = FindResourceStyle("ResourceSeparator")
			});
		}

		/// <summary>
		/// A missing key, or a value that is not a Style, gives null, leaving the element with no
		/// explicit style.
		/// </summary>
		private Style FindResourceStyle(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value as Style;

			var appResources = Application.Current?.Resources;
			if (appResources != null && appResources.TryGetValue(key, out value))
				return value as Style;

			return null;
		}
	}
}
