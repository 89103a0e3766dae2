/*
 * Turns desk, room and user search hits into result rows by looking each one up in the database. A
 * tapped row is sent, by its kind, to a callback the caller supplies. Init must run before any
 * tap, because it stores the three callbacks. A tap awaits the matching callback with the row's
 * id, then closes navigation twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public class FloorplanSearchResultsViewModel : BaseViewModel
    {
        private readonly IDaldeVikFactory _daldeVikFactory;
        private Func<int, Task> _onDeskSelected;
        private Func<int, Task> _onUserSelected;
        private Func<int, Task> _onRoomSelected;
        private IEnumerable<FloorplanSearchResultsItemViewModel> results;

        public FloorplanSearchResultsViewModel(IDaldeVikFactory daldeVikFactory)
        {
            _daldeVikFactory = daldeVikFactory;
            // The command parameter must be an ItemTappedEventArgs whose Item is a result row, or
            // one of the casts throws.
            ItemTappedCommand = new Command(async item => await OnItemTappedAsync(this, (ItemTappedEventArgs) item));
        }

        public IEnumerable<FloorplanSearchResultsItemViewModel> Results
        {
            get => results;
            private set
            {
                // Equals on a new list is a reference check, so each Init call notifies even when
                // the rows are the same.
                if (Equals(results, value)) return;
                results = value;

                NotifyPropertyChanged(nameof(Results));
            }
        }

        public ICommand ItemTappedCommand { get; }
        
        public void Init(InitObj initObj)
        {
            _onDeskSelected = initObj.OnDeskSelectedAsync;
            _onUserSelected = initObj.OnUserSelectedAsync;
            _onRoomSelected = initObj.OnRoomSelectedAsync;
            
            // AddRange enumerates each lazy Select at once, so every lookup runs before the
            // context is disposed at the end of this block.
            using (var dbContext = _daldeVikFactory.Create())
            {
                var items = new List<FloorplanSearchResultsItemViewModel>();
                
                // Desks, Rooms and Users must all be non-null, because Any throws on null. Rows
                // come out ordered as desks, then rooms, then users.
                if (initObj.Desks.Any())
                {
                    items.AddRange(initObj.Desks.Select(x => GetDesk(dbContext, x)));
                }
                
                if (initObj.Rooms.Any())
                {
                    items.AddRange(initObj.Rooms.Select(x => GetRoom(dbContext, x)));
                }
                
                if (initObj.Users.Any())
                {
                    items.AddRange(initObj.Users.Select(x => GetUser(dbContext, x)));
                }
                
                Results = items;
            }
        }

        private async Task OnItemTappedAsync(object sender, ItemTappedEventArgs e)
        {
            await OnItemTappedAsync((FloorplanSearchResultsItemViewModel) e.Item);
        }
        
        /// <summary>
        /// Kinds are checked in the order desk, user, room. A row of kind None calls no callback
        /// but still closes navigation.
        /// </summary>
        private async Task OnItemTappedAsync(FloorplanSearchResultsItemViewModel item)
        {
            if (item.IsDesk)
            {
                await _onDeskSelected(item.Id);
            }
            else if (item.IsUser)
            {
                await _onUserSelected(item.Id);
            }
            else if (item.IsRoom)
            {
                await _onRoomSelected(item.Id);
            }
            
            // Both closes wait until the callback has finished.
            await Navigator.Close();
            await Navigator.Close();
        }

        /// <summary>
        /// A missing room gives the unknown-name text and Id 0. A found room reads room name, dash,
        /// area name, or just the room name when it has no area. Room rows stay unselectable.
        /// </summary>
        private FloorplanSearchResultsItemViewModel GetRoom(DaldeVik dbContext, UserSearchQuery.Room search)
        {
            var room = dbContext.Rooms
                .Include(r => r.Area)
                .FirstOrDefault(x => x.Id == search.Id);
            
            if (room == null)
            {
                return new FloorplanSearchResultsItemViewModel(FloorplanSearchResultsItemViewModel.ResultType.Room)
                {
                    Name = Resources.Strings.Unknown
                };
            }
            
            return new FloorplanSearchResultsItemViewModel(FloorplanSearchResultsItemViewModel.ResultType.Room)
            {
                Name = room.Area != null ? room.Name + " - " + room.Area.Name : room.Name,
                Id = room.Id
            };
        }
        
        /// <summary>
        /// The row's Id is a desk or room id, not a user id, and it is what the user callback
        /// receives.
        /// </summary>
        private FloorplanSearchResultsItemViewModel GetUser(DaldeVik dbContext, UserSearchQuery.User search)
        {
            var id = 0;
            var location = Resources.Strings.Unknown;

            if (search.DeskId > 0)
            {
                id = search.DeskId;
                var desk = dbContext.Desks.FirstOrDefault(x => x.Id == search.DeskId);
                location = desk != null ? desk.Name : Resources.Strings.Unknown;
            }
            
            // This is checked after the desk, so when both ids are positive the room wins. For
            // example, DeskId 5 and RoomId 9 give Id 9 and the room's name. With neither positive,
            // Id stays 0 and the location reads unknown.
            if (search.RoomId > 0)
            {
                id = search.RoomId;
                var room = dbContext.Rooms.FirstOrDefault(x => x.Id == search.RoomId);
                location = room != null ? room.Name : Resources.Strings.Unknown;
            }
            
            return new FloorplanSearchResultsItemViewModel(FloorplanSearchResultsItemViewModel.ResultType.User)
            {
                Name = search.Name + " - " + location,
                Id = id,
                IsSelectable = true
            };
        }

        /// <summary>
        /// Only a found desk is selectable and carries its id. A missing desk gets Id 0 and the
        /// unknown-name text.
        /// </summary>
        private FloorplanSearchResultsItemViewModel GetDesk(DaldeVik dbContext, UserSearchQuery.Desk search)
        {
            var desk = dbContext.Desks.FirstOrDefault(x => x.Id == search.Id);
            if (desk == null)
            {
                return new FloorplanSearchResultsItemViewModel(FloorplanSearchResultsItemViewModel.ResultType.Desk)
                {
                    Name = Resources.Strings.Unknown
                };
            }

            return new FloorplanSearchResultsItemViewModel(FloorplanSearchResultsItemViewModel.ResultType.Desk)
            {
                Name = desk.Name,
                Id = desk.Id,
                IsSelectable = true
            };
        }

        /// <summary>
        /// Input for Init: the search hits and the callbacks, each of which is given a row's Id.
        /// </summary>
        public class InitObj
        {
            public IEnumerable<UserSearchQuery.Desk> Desks { get; set; }
            public IEnumerable<UserSearchQuery.User> Users { get; set; }
            public IEnumerable<UserSearchQuery.Room> Rooms { get; set; }
            public Func<int, Task> OnDeskSelectedAsync { get; set; }
            public Func<int, Task> OnUserSelectedAsync { get; set; }
            public Func<int, Task> OnRoomSelectedAsync { get; set; }
        }
    }
}
