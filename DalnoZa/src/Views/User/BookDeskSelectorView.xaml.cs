/*
 * Shows a filter bar, a list and a floorplan for one bound view model, finds their named elements
 * after LoadFromXaml, and keeps them clear of safe-area insets. A weak subscription to the view
 * model's AvailabilityChanged event redraws floorplan items and is replaced on every binding
 * context change. Floorplan image load events switch between a loading label and the floorplan.
 */
using System;
using System.Runtime.CompilerServices;
using DalnoZa.Controls;
using DalnoZa.Extensions;
using DalnoZa.Interactions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ViewExtensions = DalnoZa.Extensions.ViewExtensions;

namespace DalnoZa.Views.User
{
   /// <summary>
   /// Lets the user pick a desk or room to book, either from a list or from a floorplan with pins.
   /// </summary>
   public partial class BookDeskSelectorView : BaseView
   {
      /// <summary>
      /// Held so the subscription can be disposed when the binding context changes; null while no
      /// view model is bound.
      /// </summary>
      private IDisposable _availabilityChangedSubscription;

      public BookDeskSelectorView()
      {
         InitializeComponent();
      }

      void __InitComponentRuntime()
      {
         this.LoadFromXaml(typeof(BookDeskSelectorView));

         // Each lookup must follow LoadFromXaml, because the named elements exist only once the
         // XAML has been loaded.
         AreaFilterLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("AreaFilterLayout");
         FilterLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("FilterLayout");
         ListView = this.FindByName<global::Xamarin.Forms.ListView>("ListView");
         FloorplanAreaLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("FloorplanAreaLayout");
         FloorplanLayout = this.FindByName<global::DalnoZa.Controls.BindableFlexLayout>("FloorplanLayout");
         LoadingFloorplanLabel = this.FindByName<global::Xamarin.Forms.Label>("LoadingFloorplanLabel");
         FloorplanUnavailableLabel = this.FindByName<global::Xamarin.Forms.Label>("FloorplanUnavailableLabel");
         FloorplanView = this.FindByName<global::DalnoZa.Controls.FloorplanView>("FloorplanView");
      }

      /// <summary>
      /// Every row gets its own ViewCell wrapping a new BookDeskSelectorItemView.
      /// </summary>
      private static DataTemplate CreateItemTemplate()
      {
         return new DataTemplate(() =>
         {
            var cell = new ViewCell();
            cell.View = new BookDeskSelectorItemView();
            return cell;
         });
      }

      protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
      {
         base.OnPropertyChanged(propertyName);

         // Only a change of the safe-area insets property re-applies the insets; other properties
         // go only to the base.
         if (propertyName == ViewExtensions.SafeAreaInsetsProperty.PropertyName)
            OnSafeAreaInsetsChanged();
      }

      private void OnSafeAreaInsetsChanged()
      {
         var safeAreaInsets = this.GetSafeAreaInsets();
         // Left and right insets become the filter bar's padding and the list's margin, while top
         // and bottom go to the list's own insets instead.
         var horizontalSafeAreaInsets = new Thickness(safeAreaInsets.Left, 0, safeAreaInsets.Right, 0);

         FilterLayout.Padding = horizontalSafeAreaInsets;
         ListView.Margin = horizontalSafeAreaInsets;
         ListView.SetInsets(new Thickness(0, safeAreaInsets.Top, 0, safeAreaInsets.Bottom));
      }

      protected override void OnBindingContextChanged()
      {
         base.OnBindingContextChanged();

         // Disposing first means at most one view model's event reaches this view at a time.
         if (_availabilityChangedSubscription != null)
         {
            _availabilityChangedSubscription.Dispose();
            _availabilityChangedSubscription = null;
         }

         // Any other binding context, including null, leaves no subscription.
         if (BindingContext is BookDeskSelectorViewModel viewModel)
            _availabilityChangedSubscription = new WeakEventSubscription<BookDeskSelectorViewModel, EventArgs>(viewModel, "AvailabilityChanged", OnAvailabilityChanged);
      }

      private void OnAvailabilityChanged(object sender, EventArgs e)
      {
         // The null check covers a FloorplanView field that has not been assigned yet.
         FloorplanView?.InvalidateItems();
      }

      private void OnBeginLoadingFloorplanImage(object sender, EventArgs e)
      {
         FloorplanView.IsVisible = false;
         LoadingFloorplanLabel.IsVisible = true;
      }

      private void OnEndLoadingFloorplanImage(object sender, FloorplanLoadCompleteEventArgs e)
      {
         LoadingFloorplanLabel.IsVisible = false;
         // The loading label hides either way, and the floorplan shows only if its image loaded.
         FloorplanView.IsVisible = e.ImageLoaded;
      }
   }
}
