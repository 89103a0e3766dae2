using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Runtime.CompilerServices;
using DalnoZa.Extensions;
using DalnoZa.Services;
using DalnoZa.Models;
using DalnoZa.Controls;
using DalnoZa.ViewModels.User;

namespace DalnoZa.Views.User
{
    [XamlFilePath("Views/User/DeskInformationView.xaml")]
    public partial class DeskInformationView : BaseView
    {
        public DeskInformationView()
        {
            InitializeComponent();
        }

        void CachedImage_Success(object sender, CachedImageEvents.SuccessEventArgs e)
        {
            // FFImageLoading may raise Success off the UI thread, so the label change is
            // marshalled to the main thread; touching the view from a background thread can throw
            // or be ignored.
            Device.BeginInvokeOnMainThread(() => { TapToEnlargeLabel.IsVisible = true; });
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Margins are recomputed whenever the attached safe-area insets change, such as on
            // rotation.
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
                OnSafeAreaInsetsChanged();
        }

        private void OnSafeAreaInsetsChanged()
        {
            var safeAreaInsets = this.GetSafeAreaInsets();
            // Only left and right insets are applied; top and bottom stay zero, so content may
            // still scroll under those edges.
            this.ScrollView.Margin = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);
        }
    }
}
