using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Interactions;
using DalnoZa.Resources;
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
    public partial class AlternativeDeskSelectorView : BaseView
    {
        // Constructor
        public AlternativeDeskSelectorView()
        {
            // Initialize the screen
            InitializeComponent();
        }
        // Overridden Methods
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Pass the event on and raise it
            base.OnPropertyChanged(propertyName);
            // Check if this is notifying us that the safe area has changed
            if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            {
                // Handle the safe area event
                OnSafeAreaInsetsChanged();
            }
        }
        // Event Handlers
        private void OnSafeAreaInsetsChanged()
        {
            // Get the new safe area
            var insets = this.GetSafeAreaInsets();
            // Apply the horizontal insets to the filter layout (where we know how it hsould look)
            var horizontalInsets = new Thickness(insets.Left, 0, insets.Right, 0);
            // Only horizontal insets go on the filter chips and list edges. The top and bottom
            // insets go to the list through SetInsets, so its rows can scroll under the bars. The
            // chip row's padding drops the XAML default of 10, 0, 10, 0, so chips sit flush when
            // the insets are zero. SetInsets must run after Margin is assigned.
            FilterLayout.Padding = horizontalInsets;
            // Apply the horizontal insets to the list
            ListView.Margin = horizontalInsets;
            // Apply the safe area insets to the list (note that this has to be set back AFTER any changes to Margin)
            ListView.SetInsets(new Thickness(0, insets.Top, 0, insets.Bottom));
        }
    }
}
