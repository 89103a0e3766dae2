/*
 * Drives the user side menu. It builds a fixed set of nine menu entries once. On each view
 * appearance, and on the "CurrentSiteChanged" and "SyncComplete" messages, it reloads the
 * signed-in user's profile and the current site's services from the local database on a background
 * task. Results are posted to the main thread, where the avatar, name and company properties are
 * set and MenuItems is rebuilt from the entries whose IsVisible is true. Every entry shares
 * MenuItemTappedCommand, which navigates to the entry's view model type, closes the menu when the
 * entry is already selected, or runs a confirmed logout.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Utilities;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;
using DalnoZa.Data;
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using DalnoZa.Resources;

namespace DalnoZa.Views.User
{
    public class MenuViewModel : BaseViewModel
    {
        #region [ ctor ]
        public MenuViewModel(IFilePathProvider filePathProvider, ISettingsService settingsService)
        {
            _filePathProvider = filePathProvider;
            _settingsService = settingsService;
            // The command must exist before the entries are built, because every entry copies this
            // same instance into its TappedCommand.
            MenuItemTappedCommand = new Command<MenuItemViewModel>(item =>
            {
                OnMenuItemTapped(item);
            });
            // Gives bindings a non-null, empty list until the first refresh fills it.
            MenuItems = Array.Empty<MenuItemViewModel>();

            // Home starts as the selected entry; selection later moves only through
            // OnMenuItemTapped.
            _menuItemHome = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_HomeButton,
                Icon = "menu_home",
                ViewModelType = typeof(HomeViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true,
                IsSelected = true
            };
            _menuItemBookings = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_BookingsButton,
                Icon = "menu_bookings",
                ViewModelType = typeof(BookingsListViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            _menuItemRooms = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_RoomsButton,
                Icon = "menu_rooms",
                ViewModelType = typeof(BookRoomSelectorViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            // Unlike the other entries, the desk label is passed through the portal-specific
            // translator at construction time, so it reflects the portal id stored then.
            _menuItemDesks = new MenuItemViewModel()
            {
                Name = CustomTranslation_Desks(Resources.Strings.Menu_DesksButton),
                Icon = "menu_desks",
                ViewModelType = typeof(BookDeskSelectorViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            _menuItemParking = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_ParkingButton,
                Icon = "menu_parking",
                ViewModelType = typeof(BookParkingSelectorViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            _menuItemDeviceAdmin = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_DeviceAdminButton,
                Icon = "menu_devices",
                ViewModelType = typeof(DeviceAdminViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            _menuItemAbout = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_AboutButton,
                Icon = "menu_about",
                ViewModelType = typeof(UserAboutViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            _menuItemSettings = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_SettingsButton,
                Icon = "menu_settings",
                ViewModelType = typeof(UserSettingsViewModel),
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };
            // Logout has no target view model; OnMenuItemTapped recognises it by reference and
            // runs the logout flow instead of navigating.
            _menuItemLogout = new MenuItemViewModel()
            {
                Name = Resources.Strings.Menu_LogoutButton,
                Icon = "menu_logout",
                ViewModelType = null,
                TappedCommand = MenuItemTappedCommand,
                IsVisible = true
            };

            // Keeps the fixed display order; the filtered MenuItems array preserves this order
            // because Where only drops entries.
            _menuItems = new[]
            {
                _menuItemHome,
                _menuItemBookings,
                _menuItemRooms,
                _menuItemDesks,
                _menuItemParking,
                _menuItemDeviceAdmin,
                _menuItemAbout,
                _menuItemSettings,
                _menuItemLogout
            };
        }
        #endregion

        #region [ props ]
        /// <summary>
        /// Derived from AvatarInitials, so its change is raised from that property's setter rather
        /// than having its own.
        /// </summary>
        public bool ShowAvatarInitials => AvatarInitials != null;
        public string AvatarInitials
        {
            get => _avatarInitials;
            private set
            {
                // Ordinal comparison skips notifications when the text is unchanged; both the
                // derived flag and the value are raised when it does change.
                if (string.Equals(_avatarInitials, value, StringComparison.Ordinal))
                    return;

                _avatarInitials = value;
                RaisePropertyChanged(() => ShowAvatarInitials);
                RaisePropertyChanged(() => AvatarInitials);
            }
        }
        public bool ShowAvatarImage => AvatarImageUri != null;
        public FileImageSource AvatarImageUri
        {
            get => _avatarImageUri;
            private set
            {
                // Equals here compares FileImageSource instances, so a new instance built by each
                // refresh counts as a change and raises both notifications again.
                if (Equals(_avatarImageUri, value))
                    return;

                _avatarImageUri = value;
                RaisePropertyChanged(() => ShowAvatarImage);
                RaisePropertyChanged(() => AvatarImageUri);
            }
        }
        public string FullName
        {
            get => _fullName;
            private set
            {
                if (string.Equals(_fullName, value, StringComparison.Ordinal))
                    return;

                _fullName = value;
                RaisePropertyChanged(() => FullName);
            }
        }
        public string CompanyName
        {
            get => _companyName;
            private set
            {
                if (string.Equals(_companyName, value, StringComparison.Ordinal))
                    return;

                _companyName = value;
                RaisePropertyChanged(() => CompanyName);
            }
        }
        public MenuItemViewModel[] MenuItems
        {
            get => _menuItems2;
            private set
            {
                if (Equals(_menuItems2, value))
                    return;

                _menuItems2 = value;
                RaisePropertyChanged(() => MenuItems);
            }
        }
        public ICommand MenuItemTappedCommand
        {
            get => _menuItemTappedCommand;
            private set
            {
                if (Equals(_menuItemTappedCommand, value))
                    return;

                _menuItemTappedCommand = value;
                RaisePropertyChanged(() => MenuItemTappedCommand);
            }
        }
        /// <summary>
        /// The only settable property from outside; this class itself only ever sets it to false,
        /// when an already-selected entry is tapped and before the logout prompt.
        /// </summary>
        public bool IsPresented
        {
            get => _isPresented;
            set
            {
                if (_isPresented == value)
                    return;

                _isPresented = value;
                RaisePropertyChanged(() => IsPresented);
            }
        }
        #endregion

        #region [ methods ]
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Refresh is started without awaiting, so the view keeps appearing while the data
            // loads.
            Refresh();
            // These subscriptions are paired with the Unsubscribe calls in OnViewDisappearing, so
            // refreshes on these messages happen only while the view is shown.
            MessageService.SubscribeOnSynchronizationContext(this, "CurrentSiteChanged", () => { Refresh(); });
            MessageService.SubscribeOnSynchronizationContext(this, "SyncComplete", () => { Refresh(); });
        }

        private string CustomTranslation_Desks(string phrase)
        {
            // A missing portal id falls back to 0 before translation.
            var currentPortalId = _settingsService.GetInt("currentPortalId") ?? 0;
            return CustomTranslator.Desk(currentPortalId, phrase);
        }


        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            MessageService.Unsubscribe(this, "CurrentSiteChanged");
            MessageService.Unsubscribe(this, "SyncComplete");

        }

        private async Task Refresh()
        {
            // Database reads run off the UI thread; the property setters are posted back to the
            // UI thread.
            await Task.Run(() =>
            {
                // One context serves both queries and is disposed once they finish; the property
                // updates are posted to the main thread and never touch it.
                using (var context = new DaldeVik())
                {
                    BindUserInformation(context);
                    BindMenuItemsBasedOnAvailableServices(context);
                }

                // Runs on every refresh but writes only when the setting has never been stored, so
                // a stored false is kept.
                SetConfigurationDefaults();
            });
        }

        private void SetConfigurationDefaults()
        {
            if (_settingsService.GetBool("ShowBookedOnBehalfOf") == null)
            {
                _settingsService.SetBool("ShowBookedOnBehalfOf", true);
            }
        }

        private void BindUserInformation(DaldeVik context)
        {
            // Reads only the first Myself row; with no row, info is null and every bound value
            // below becomes null, and the device-admin entry is hidden.
            var info = context
                .Myself
                .AsNoTracking()
                .Select(m => new
                {
                    m.Company,
                    m.IsDeviceAdmin,
                    m.User.FirstName,
                    m.User.LastName,
                    m.User.ImageCacheLocation
                })
                .FirstOrDefault();

            Device.BeginInvokeOnMainThread(() =>
            {
                AvatarInitials = StringFormatter.GetAvatarInitials(info?.FirstName, info?.LastName);
                FullName = StringFormatter.GetFullName(info?.FirstName, info?.LastName);
                CompanyName = info?.Company;
                // The cached image file name is resolved against the app's user images folder;
                // without one the image is cleared and ShowAvatarImage turns false.
                AvatarImageUri = info?.ImageCacheLocation != null
                    ? new FileImageSource() { File = Path.Combine(_filePathProvider.UserImagesPath, info.ImageCacheLocation) }
                    : null;

                // This only flags the entry; it appears in or leaves MenuItems when
                // BindMenuItemsBasedOnAvailableServices rebuilds the list.
                _menuItemDeviceAdmin.IsVisible = info != null && info.IsDeviceAdmin;
            });
        }

        private void BindMenuItemsBasedOnAvailableServices(DaldeVik context)
        {
            var currentSite = _settingsService.GetInt("currentSiteId");
            // With no stored site id this returns before MenuItems is rebuilt, so the list keeps
            // its previous contents, empty before any rebuild has happened.
            if (currentSite == null) {
                return;
            }
            var siteServices = context
                .Sites
                .AsNoTracking()
                .Select(s => new
                {
                    s.Id,
                    s.ServiceRoom,
                    s.ServiceDesk,
                    s.ServiceParking
                })
                .FirstOrDefault(s => s.Id == currentSite.Value);

            Device.BeginInvokeOnMainThread(() =>
            {
                // A site id with no matching site hides all three booking entries; the others keep
                // IsVisible true from construction.
                _menuItemRooms.IsVisible = siteServices != null && siteServices.ServiceRoom;
                _menuItemDesks.IsVisible = siteServices != null && siteServices.ServiceDesk;
                _menuItemParking.IsVisible = siteServices != null && siteServices.ServiceParking;
                MenuItems = _menuItems
                    .Where(p => p.IsVisible)
                    .ToArray();
            });
        }

        protected override string GetViewNameForAnalytics()
        {
            return null;
        }

        private async Task OnMenuItemTapped(MenuItemViewModel menuItem)
        {
            // Checked first, so logout never changes selection and never navigates.
            if (menuItem == _menuItemLogout)
            {
                await OnLogout();
                return;
            }

            // Tapping the current entry just closes the menu without reloading its page.
            if (menuItem.IsSelected)
            {
                IsPresented = false;
                return;
            }

            // Compares against the untranslated desk string; on a match the stored desk-booking
            // filter is reset before navigating.
            if (menuItem.Name == Resources.Strings.Menu_DesksButton)
            {
                _settingsService.Set("UserBookDeskFilter", null);
            }

            // Marks exactly one entry selected, the tapped one, and clears all others, including
            // hidden ones.
            foreach (var item in _menuItems)
                item.IsSelected = item == menuItem;

            await Navigator.Show(menuItem.ViewModelType);
        }

        private async Task OnLogout()
        {
            // The menu is closed and given a short pause before the confirmation dialog is shown.
            IsPresented = false;
            await Task.Delay(200);

            var alertService = ServiceLocator.Current.Resolve<IAlertService>();
            var confirm = await alertService.DisplayAlert
            (
                Strings.Dialog_ConfirmTitle,
                Strings.Dialog_LogoutConfirmMessage,
                Strings.Yes,
                Strings.No
            );

            // Cancelling leaves the session untouched.
            if (!confirm)
                return;

            // Only the "other" auth provider gets the OpenID sign-out first; every confirmed
            // logout then ends in LogOutApp.
            if (_settingsService.Get("auth.provider") == "other")
            {
                await LogOutOpenId();
            }
            LogOutApp();
        }

        private async Task LogOutOpenId()
        {
            var authority = _settingsService.Get("auth.authority");
            // The identity token comes from secure storage and is passed along with the stored
            // authority to the OpenID logout command.
            var token = await _settingsService.GetSecure("auth.token.identity");

            var logout = ServiceLocator.Current.Resolve<IAuthorizeOpenIdCommand>();
            await logout.Logout(token, authority);

            await Task.Delay(200);
        }
        private void LogOutApp()
        {
            var command = ServiceLocator.Current.Resolve<ILogoutCommand>();
            // Flagged as user-initiated before Execute so the logout command can tell it apart
            // from other logouts.
            command.IsUserInitiated = true;
            command.Execute();
        }
        #endregion

        private readonly IFilePathProvider _filePathProvider;
        private readonly ISettingsService _settingsService;
        private readonly MenuItemViewModel _menuItemHome;
        private readonly MenuItemViewModel _menuItemBookings;
        private readonly MenuItemViewModel _menuItemRooms;
        private readonly MenuItemViewModel _menuItemDesks;
        private readonly MenuItemViewModel _menuItemParking;
        private readonly MenuItemViewModel _menuItemDeviceAdmin;
        private readonly MenuItemViewModel _menuItemAbout;
        private readonly MenuItemViewModel _menuItemSettings;
        private readonly MenuItemViewModel _menuItemLogout;
        /// <summary>
        /// The full, fixed list of entries in display order; visibility flags are set on these
        /// shared instances.
        /// </summary>
        private readonly MenuItemViewModel[] _menuItems;

        private string _avatarInitials;
        private FileImageSource _avatarImageUri;
        private string _fullName;
        private string _companyName;
        /// <summary>
        /// Backing field for MenuItems, holding only the entries that were visible at the last
        /// rebuild.
        /// </summary>
        private MenuItemViewModel[] _menuItems2;
        private ICommand _menuItemTappedCommand;
        private bool _isPresented;
    }
}
