namespace DalnoZa.Views.User
{
    using System.Collections.Generic;
    using DalnoZa.ViewModels.User;

    using Xamarin.Forms;

    /// <summary>
    /// Book Room selector.
    /// </summary>
    public partial class BookRoomSelectorView : BaseView
    {
        /// <summary>
        /// Creates the bindings of the floorplan to the view model, keyed by view model property.
        /// </summary>
        /// <returns>The bindings.</returns>
        private static IReadOnlyDictionary<string, Binding> CreateFloorplanBindings()
        {
            // Each key equals its binding path, so renaming a view model property updates both.
            // The bindings carry no Source and resolve against the target's BindingContext. Only
            // PinTappedCommand forces OneWay; the rest use the target property's default mode. The
            // indexer initialiser overwrites a repeated key instead of throwing.
            return new Dictionary<string, Binding>
            {
                [nameof(BookRoomSelectorViewModel.FloorplanImageLoaded)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanImageLoaded)),
                [nameof(BookRoomSelectorViewModel.FloorplanUri)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanUri)),
                [nameof(BookRoomSelectorViewModel.PinTappedCommand)] = new Binding(nameof(BookRoomSelectorViewModel.PinTappedCommand), BindingMode.OneWay),
                [nameof(BookRoomSelectorViewModel.FloorplanPins)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanPins)),
                [nameof(BookRoomSelectorViewModel.ShowFloorplan)] = new Binding(nameof(BookRoomSelectorViewModel.ShowFloorplan)),
                [nameof(BookRoomSelectorViewModel.ShowDesks)] = new Binding(nameof(BookRoomSelectorViewModel.ShowDesks)),
                [nameof(BookRoomSelectorViewModel.ShowRooms)] = new Binding(nameof(BookRoomSelectorViewModel.ShowRooms)),
                [nameof(BookRoomSelectorViewModel.UseAssignedPinColourScheme)] = new Binding(nameof(BookRoomSelectorViewModel.UseAssignedPinColourScheme)),
                [nameof(BookRoomSelectorViewModel.FloorplanSearchCommand)] = new Binding(nameof(BookRoomSelectorViewModel.FloorplanSearchCommand)),
            };
        }

        /// <summary>
        /// Creates the template of a room in the list.
        /// </summary>
        /// <returns>The item template.</returns>
        private static DataTemplate CreateRoomItemTemplate()
        {
            // The factory builds a fresh item view per cell, since one view instance cannot sit in
            // several cells.
            return new DataTemplate(() => new ViewCell
            {
                View = new BookRoomSelectorItemView(),
            });
        }
    }
}
