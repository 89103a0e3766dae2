/*
 * Holds the attendees filter chip view, a model whose attendee count raises a change notification
 * only when the value really changes, and a selector that picks each chip model's view by its
 * runtime type.
 */
using DalnoZa.Controls;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Chips
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterChipAttendees : Grid
    {
        public FilterChipAttendees()
        {
            InitializeComponent();
        }
    }

    public class FilterChipAttendeesModel : FilterChipModel
    {
        private int _attendees;
        public int Attendees
        {
            get => _attendees;
            set
            {
                // Returning early on an equal value keeps bindings from getting a redundant
                // PropertyChanged.
                if (_attendees == value) return;

                _attendees = value;
                OnPropertyChanged(nameof(Attendees));
            }
        }
    }

    public class FilterChipDataTemplateSelector : DataTemplateSelector
    {
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The checks run in order and the first match wins, so an item that passes several
            // checks gets the earliest view; any other item gets null.
            if (item is FilterChipTitleModel) return new DataTemplate(typeof(FilterChipTitle));
            if (item is FilterChipStringModel) return new DataTemplate(typeof(FilterChipString));
            if (item is FilterChipAttendeesModel) return new DataTemplate(typeof(FilterChipAttendees));
            if (item is FilterChipImageModel) return new DataTemplate(typeof(FilterChipImage));
            return null;
        }
    }
}
