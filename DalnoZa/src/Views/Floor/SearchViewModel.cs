/*
 * Searches the floor display through FloorSearchQuery and turns the answer into one flat list of
 * group headers and result rows. Init stores the page options. Search sends the term, with the
 * area filter, and groups rooms, desks and bookers under headers, leaving out empty groups.
 * SearchDataTemplateSelector gives headers and results their own cells. The two area flags are
 * kept opposite each other through their change hooks.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services.Navigation;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// Searches the display's rooms, desks and today's bookers by name, in the current area or all
    /// areas; a tapped result is sent as "FloorSearchItemSelected" and the search closes.
    /// </summary>
    public class SearchViewModel : BaseViewModel
    {
        /// <summary>
        /// Search reads this, so Init must run before a search.
        /// </summary>
        private InitObj _init;

        public SearchViewModel()
        {
            // Closing from here sends no selection.
            CloseCommand = new Command(async () => await Navigator.Close());
            SearchCommand = new Command(async () => await Search());
            ItemTappedCommand = new Command<ItemTappedEventArgs>(async e =>
            {
                // Taps on header rows are ignored.
                if (!(e.Item is SearchItemViewModel item)) return;
                // The item is sent before the page closes.
                MessageService.Send("FloorSearchItemSelected", item);
                await Navigator.Close();
            });
        }

        public string SearchPlaceholder { get; private set; }
        public string SearchTerm { get; set; }
        public bool IsBusy { get; private set; }
        public bool IsSearchBusy { get; private set; }
        public bool ShowAreaFilter { get; private set; }
        public bool SearchCurrentArea { get; set; } = true;
        public bool SearchAllAreas { get; set; }
        public string CurrentAreaName { get; private set; }
        public object[] SearchResults { get; private set; }
        public bool ShowNoResultsMessage { get; private set; }

        public ICommand CloseCommand { get; }
        public ICommand SearchCommand { get; }
        public ICommand ItemTappedCommand { get; }

        public void Init(InitObj init)
        {
            _init = init;
            CurrentAreaName = init.AreaName;
            ShowAreaFilter = init.CanChangeArea;
            // When neither rooms nor desks are shown, the placeholder falls through to the
            // desks-only text.
            SearchPlaceholder = init.ShowRooms && init.ShowDesks ? Strings.Search_Placeholder_RoomsAndDesks : init.ShowRooms ? Strings.Search_Placeholder_RoomsOnly : Strings.Search_Placeholder_DesksOnly;
        }

        /// <summary>
        /// Fody calls these: the two area choices act as one pair of radio buttons.
        /// </summary>
        public void OnSearchCurrentAreaChanged() => SearchAllAreas = !SearchCurrentArea;
        public void OnSearchAllAreasChanged() => SearchCurrentArea = !SearchAllAreas;

        private async Task Search()
        {
            // A blank term, or a search already running, returns and leaves the current results as
            // they are.
            if (IsBusy || string.IsNullOrWhiteSpace(SearchTerm)) return;
            IsBusy = IsSearchBusy = true;
            try
            {
                MessageService.Send("AutoResetPulse");
                // With all areas chosen, the area filter is null, so the search covers every area.
                var query = new FloorSearchQuery { Request = new FloorSearchQuery.RequestModel { SearchTerm = SearchTerm, AreaIdFilter = SearchCurrentArea ? _init.AreaId : (int?)null } };
                await query.Execute();
                var response = query.Response;
                // A missing response is shown as "no results".
                if (response == null)
                {
                    SearchResults = null;
                    ShowNoResultsMessage = true;
                    return;
                }

                // Any entity type other than Room maps to Desk.
                SearchItemViewModel Entity(FloorSearchQuery.EntityModel e, string hint) => new SearchItemViewModel
                {
                    EntityId = e.EntityId,
                    ServiceType = e.EntityType == FloorSearchQuery.EntityTypeEnum.Room ? ServiceType.Room : ServiceType.Desk,
                    AreaId = e.AreaId,
                    Name = e.EntityName,
                    Hint = hint,
                };
                var entities = response.Entities ?? Array.Empty<FloorSearchQuery.EntityModel>();
                // Rooms and desks are dropped when Init turned them off, ordered by area display
                // order and then entity display order, with the area name as the hint.
                var rooms = entities.Where(e => e.EntityType == FloorSearchQuery.EntityTypeEnum.Room && _init.ShowRooms).OrderBy(e => e.AreaDisplayOrder).ThenBy(e => e.EntityDisplayOrder).Select(e => Entity(e, e.AreaName)).ToArray();
                var desks = entities.Where(e => e.EntityType == FloorSearchQuery.EntityTypeEnum.Desk && _init.ShowDesks).OrderBy(e => e.AreaDisplayOrder).ThenBy(e => e.EntityDisplayOrder).Select(e => Entity(e, e.AreaName)).ToArray();
                // People are not filtered by the room and desk flags. They keep the server's
                // order, with the booker's full name as the hint.
                var people = (response.Bookings ?? Array.Empty<FloorSearchQuery.BookingModel>()).Select(b => Entity(b.Entity, b.PersonFullName)).ToArray();

                // Example: 2 rooms, 0 desks and 1 person give five rows: rooms header, 2 rooms,
                // people header, 1 person.
                object[] Group(string name, SearchItemViewModel[] items) => items.Length == 0 ? Array.Empty<object>() : new object[] { new SearchGroupViewModel { Name = name } }.Concat(items).ToArray();
                SearchResults = Group(Strings.Search_RoomsHeader, rooms).Concat(Group(Strings.Search_DesksHeader, desks)).Concat(Group(Strings.Search_PeopleHeader, people)).ToArray();
                ShowNoResultsMessage = SearchResults.Length == 0;
            }
            finally
            {
                // Runs on every path, including the early return for a null response.
                IsBusy = IsSearchBusy = false;
            }
        }

        public class InitObj
        {
            public int AreaId { get; set; }
            public string AreaName { get; set; }
            public bool CanChangeArea { get; set; }
            public bool ShowRooms { get; set; }
            public bool ShowDesks { get; set; }
        }
    }

    /// <summary>
    /// A group header row or a result row, by the item's type; the list recycles by template,
    /// which takes only templates made from a type.
    /// </summary>
    public class SearchDataTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Both templates are built once per selector and reused for every row.
        /// </summary>
        private readonly DataTemplate _group = new DataTemplate(typeof(GroupCell));
        private readonly DataTemplate _item = new DataTemplate(typeof(ItemCell));

        private class GroupCell : ViewCell
        {
            public GroupCell()
            {
                var label = new Label { FontAttributes = FontAttributes.Bold, Margin = new Thickness(20, 10, 20, 0) };
                label.SetBinding(Label.TextProperty, nameof(SearchGroupViewModel.Name));
                View = label;
            }
        }

        private class ItemCell : TextCell
        {
            public ItemCell()
            {
                this.SetBinding(TextProperty, nameof(SearchItemViewModel.Name));
                this.SetBinding(DetailProperty, nameof(SearchItemViewModel.Hint));
            }
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // Anything that is not a group header gets the result cell.
            return item is SearchGroupViewModel ? _group : _item;
        }
    }
}
