/*
 * Lets a user search a site's floorplan by free text and an optional area, then shows the matching
 * desks, rooms and people. Init must run first: it stores the site, the search date as text, the
 * exclusion flags and the selection callbacks that both commands later read. SearchCommand fills a
 * UserSearchQuery, trims its response according to the flags, and either opens the results view or
 * shows a connection alert. ChooseAreaCommand loads the site's areas from the local database and
 * opens a list selector whose callback sets Area and AreaDisplay for the next search. While a
 * search runs, IsSearching disables both commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Lists;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class FloorplanSearchViewModel : BaseViewModel
    {
        private string areaDisplay;
        private string searchTitle;
        private int? area;
        private readonly IDaldeVikFactory _dbContextFactory;
        private readonly IAlertService _alertService;
        private int _siteId;
        private Func<int, Task> _onDeskSelectedAsync;
        private bool _excludeDesks;
        private bool _excludeRooms;
        private string _searchDate;
        private Func<int, Task> _onUserSelectedAsync;
        private Func<int, Task> _onRoomSelectedAsync;

        public string AreaDisplay
        {
            get => areaDisplay;
            private set
            {
                // The ordinal comparison skips change notifications when the same text is assigned
                // again.
                if (string.Equals(areaDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }

                areaDisplay = value;
                // IsDefaultArea is computed from AreaDisplay, so bindings to it are told to
                // refresh too.
                OnPropertyChanged(nameof(IsDefaultArea));
                OnPropertyChanged(nameof(AreaDisplay));
            }
        }

        public string SearchTitle
        {
            get => searchTitle;
            private set
            {
                if (string.Equals(searchTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                searchTitle = value;
                OnPropertyChanged(nameof(SearchTitle));
            }
        }

        public int? Area
        {
            get => area;
            private set
            {
                if (area == value)
                {
                    return;
                }

                area = value;
                OnPropertyChanged(nameof(Area));
            }
        }

        /// <summary>
        /// This compares the shown text with the localized all-areas label, so it is true after
        /// Init and after the all-areas entry is picked.
        /// </summary>
        public bool IsDefaultArea => AreaDisplay == Strings.AllAreas;

        public FloorplanSearchViewModel(IAlertService alertService, IDaldeVikFactory dbContextFactory)
        {
            _alertService = alertService;
            _dbContextFactory = dbContextFactory;

            // Both commands are only blocked by IsSearching. Their canExecute is re-queried when
            // the IsSearching setter calls ChangeCanExecute.
            ChooseAreaCommand = new Command(
                () =>
                {
                    OnAreaChange();
                },
                () => !IsSearching);

            SearchCommand = new Command(
                () =>
                {
                    OnSearch();
                },
                () => !IsSearching);
        }

        private bool isSearching;
        public bool IsSearching
        {
            get => isSearching;
            set
            {
                if (isSearching == value)
                {
                    return;
                }

                // After the flag changes, both commands re-evaluate canExecute, so the buttons
                // grey out for the whole search and come back when it ends.
                isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
                (SearchCommand as Command)?.ChangeCanExecute();
                (ChooseAreaCommand as Command)?.ChangeCanExecute();
            }
        }

        private string searchText;
        public string SearchText
        {
            get => searchText;
            set
            {
                if (string.Equals(searchText, value, StringComparison.Ordinal))
                {
                    return;
                }

                searchText = value;
                // IsSearchButtonEnabled depends on SearchText, so it is notified with every text
                // change.
                OnPropertyChanged(nameof(IsSearchButtonEnabled));
                OnPropertyChanged(nameof(SearchText));
            }
        }

        private bool hasNoResults;
        public bool HasNoResults
        {
            get => hasNoResults;
            private set
            {
                if (hasNoResults == value)
                {
                    return;
                }

                hasNoResults = value;
                OnPropertyChanged(nameof(HasNoResults));
            }
        }

        private IEnumerable<AreaItem> areas = new ObservableCollection<AreaItem>();
        public IEnumerable<AreaItem> Areas
        {
            get => areas;
            set
            {
                if (Equals(areas, value))
                {
                    return;
                }

                areas = value;
                OnPropertyChanged(nameof(Areas));
            }
        }

        private AreaItem selectedArea;
        public AreaItem SelectedArea
        {
            get => selectedArea;
            set
            {
                if (Equals(selectedArea, value))
                {
                    return;
                }

                selectedArea = value;
                OnPropertyChanged(nameof(SelectedArea));
            }
        }   

        /// <summary>
        /// Null, empty or whitespace-only text such as "   " gives false.
        /// </summary>
        public bool IsSearchButtonEnabled => !string.IsNullOrWhiteSpace(SearchText);

        public ICommand SearchCommand { get; }
        public ICommand ChooseAreaCommand { get; }

        /// <summary>
        /// Copies the caller's settings into fields used later by OnSearch and OnAreaChange. Before
        /// this runs, _siteId is 0 and the callbacks are null.
        /// </summary>
        public void Init(InitObj initObj)
        {
            _siteId = initObj.SiteId;
            _onDeskSelectedAsync = initObj.OnDeskSelectedAsync;
            _onUserSelectedAsync = initObj.OnUserSelectedAsync;
            _onRoomSelectedAsync = initObj.OnRoomSelectedAsync;
            _excludeDesks = initObj.ExcludeDesks;
            _excludeRooms = initObj.ExcludeRooms;
            // The date is stored as text, e.g. 5 March 2024 becomes "05 Mar 2024". The month
            // abbreviation is the invariant culture's, which the service reads.
            _searchDate = initObj.SearchDate.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
            
            // Desk-excluding (rooms-only) searches get their own title. Otherwise the general
            // description is used.
            SearchTitle = !_excludeDesks
                ? Strings.FloorplanSearch_SearchDescription
                : Strings.FloorplanSearch_SearchDescription_Rooms;

            AreaDisplay = Strings.AllAreas;
        }

        /// <summary>
        /// Started by SearchCommand without a returned task. The finally block clears IsSearching
        /// even if Execute or navigation throws.
        /// </summary>
        private async void OnSearch()
        {
            // Clears the previous no-results message before the new request.
            HasNoResults = false;
            IsSearching = true;

            try
            {
                MessageService.Send("AutoResetPulse");

                var query = ServiceLocator.Current.Resolve<UserSearchQuery>();
                // Area is null when the all-areas entry was chosen or no area was ever picked.
                query.AreaId = Area;
                query.SiteId = _siteId;
                query.SearchTerm = SearchText;
                query.SearchDate = _searchDate;
            
                await query.Execute();

                // Only 200 counts as success. Any other code, including other 2xx codes, shows the
                // connection error.
                if (query.ResponseStatusCode == System.Net.HttpStatusCode.OK)
                {
                    // An excluded category becomes an empty array, so it counts as empty in the
                    // check below and the results view still receives a non-null list.
                    var queryDesks = !_excludeDesks
                        ? query.Response.Desks
                        : Array.Empty<UserSearchQuery.Desk>();

                    var queryRooms = !_excludeRooms
                        ? query.Response.Rooms
                        : Array.Empty<UserSearchQuery.Room>();

                    // Users are kept by the kind of place they occupy. When desks are excluded,
                    // only users with RoomId > 0 stay. Otherwise only users with DeskId > 0 stay.
                    // For example, a user with DeskId 0 and RoomId 7 appears only in rooms-only
                    // mode. ExcludeRooms does not affect users.
                    var queryUsers = _excludeDesks
                        ? query.Response.Users.Where(x => x.RoomId > 0)
                        : query.Response.Users.Where(x => x.DeskId > 0);

                    // For example, 0 desks, 2 rooms and 0 users gives false, so the results view
                    // opens. All three empty gives true, and the view shows its no-results state
                    // instead of navigating.
                    HasNoResults = !queryDesks.Any() && !queryRooms.Any() && !queryUsers.Any();

                    if (HasNoResults == false)
                    {
                        // The callbacks from Init are passed on, so a choice on the results page
                        // reaches the original caller.
                        await Navigator.Show<FloorplanSearchResultsViewModel>(
                            new FloorplanSearchResultsViewModel.InitObj()
                            {
                                Desks = queryDesks,
                                Rooms = queryRooms,
                                Users = queryUsers,
                                OnDeskSelectedAsync = _onDeskSelectedAsync,
                                OnUserSelectedAsync = _onUserSelectedAsync,
                                OnRoomSelectedAsync = _onRoomSelectedAsync
                            });
                    }
                }
                else
                {
                    await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle, Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
                }
            }
            finally
            {
                IsSearching = false;
            }
        }

        /// <summary>
        /// Settings the caller passes to Init. SearchDate is only kept as formatted day-level text.
        /// </summary>
        public class InitObj
        {
            public int SiteId { get; set; }
            public Func<int, Task> OnDeskSelectedAsync { get; set; }
            public Func<int, Task> OnUserSelectedAsync { get; set; }
            public Func<int, Task> OnRoomSelectedAsync { get; set; }
            public bool ExcludeDesks { get; set; }
            public bool ExcludeRooms { get; set; }
            public DateTime SearchDate { get; set; }
        }

        public class AreaItem
        {
            public string Name { get; set; }
            public int? AreaId { get; set; }
            public int DisplaySortOrder { get; set; }
        }

        /// <summary>
        /// Builds the area picker from the local database and reports the choice through
        /// OnItemSelectedAction.
        /// </summary>
        private async Task OnAreaChange()
        {
            ListItemViewModel[] areas;

            // The context is disposed as soon as the area list is built, before the selector is
            // shown.
            using (var dbContext = new DaldeVik())
            {
                // Only the site's areas that are not restricted for users are listed, ordered by
                // DisplayOrder and then by name. The first ToArray runs the query. The projection
                // then runs in memory and marks the current Area as selected, so a null Area
                // selects none of these rows.
                areas = dbContext.Areas
                    .Where(a => a.SiteId == _siteId && a.RestrictedForUser == false)
                    .OrderBy(a => a.DisplayOrder)
                    .ThenBy(a => a.Name)
                    .AsNoTracking()
                    .ToArray()
                    .Select(a => new ListItemViewModel
                    {
                        Id = a.Id,
                        Name = a.Name,
                        IsSelected = Area == a.Id
                    })
                    .ToArray();
            }

            var viewModel = new StringListSelectorViewModel.InitObj
            {
                Title = Strings.BookRoomSelectorFilter_AreaLabel,
                Items = new[]
                {
                    new ListItemViewModel()
                    {
                        // The all-areas entry always comes first with Id 0. It is selected while
                        // AreaDisplay still shows the all-areas label.
                        Id = 0,
                        Name = Strings.AllAreas,
                        IsSelected = AreaDisplay == Strings.AllAreas
                    }
                }
                .Concat(areas)
                .ToArray(),
                OnItemSelectedAction = i =>
                {
                    // The all-areas entry is recognized by its name, not its Id. An area whose
                    // name equals the localized label would also reset the filter.
                    if (i.Name == Strings.AllAreas)
                    {
                        Area = null;
                        AreaDisplay = Strings.AllAreas;
                    }
                    else
                    {
                        // Area and AreaDisplay are set together, so the next search sends this Id
                        // and the button shows the area name.
                        Area = i.Id;
                        AreaDisplay = i.Name;
                    }
                }
            };

            // Returns once the selector is shown. The selection itself arrives later through the
            // callback above.
            await Navigator.Show<StringListSelectorViewModel>(viewModel);
        }
    }
}
