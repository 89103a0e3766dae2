/*
 * Code-behind for a popup dialog view that loads its XAML layout when constructed; its appearing
 * and disappearing overrides only call the base class.
 */
using Xamarin.Forms;

namespace DalnoZa.Views.Shared
{
    public partial class MobileDialogView : PopupView
    {
        #region Constructors

        public MobileDialogView()
        {
            // Builds the controls from the paired XAML, so named elements stay null until this
            // runs.
            InitializeComponent();
        }

        #endregion

        #region Overrides

        protected override void OnViewAppearing()
        {
            base.OnViewAppearing();
        }

        protected override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
        }

        #endregion
    }
}
