/*
 * Runs the sign-in step where the user enters a username and the app works out which login
 * provider, and possibly which portal, to use. Init must be called with a controller before the
 * view appears, because the appearing logic and every command handler call into it. OnNext checks
 * for a rooted device and requires a username. If a portal is already selected it asks for that
 * portal's provider; otherwise it fetches the portal list, resolving a single portal at once or
 * offering a picker when there are several. IsLoginBusy and IsOtherBusy combine into IsBusy, and
 * each handler returns early while it is set, so only one action runs at a time. Results go back
 * to the controller through its LoginProvider_ methods.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Http;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.RootCheck;

namespace DalnoZa.Views.Onboarding
{
	public class GetLoginProviderViewModel : BaseViewModel
	{
		private readonly IAlertService _alertService;
		private readonly IConfigurationProvider _configurationProvider;
		private readonly IGetLoginProviderCommand _getProviderCommand;
		private readonly IGetPortalListCommand _getPortalsCommand;
		private readonly ISettingsService _settingsService;
		private readonly IPopupService _popupService;
		/// <summary>
		/// Separates the first appearance, which may open the device code view automatically, from
		/// later returns to the page, which only clear SelectedPortal.
		/// </summary>
		private bool _hasAlreadyAppeared;
		private ILoginController _controller;
		private bool _nfcRegistration;
		/// <summary>
		/// Set by OnNext once the username check passes, to the trimmed name with any configuration
		/// part removed by SetByUsername. It stays null before that, and diagnostics receives that
		/// value.
		/// </summary>
		private string _usernameWithoutConfiguration;
		private string _username;
		public string Username
		{
			get { return _username; }
			set
			{
				if (!string.Equals(_username, value, StringComparison.Ordinal))
				{
					_username = value;
					OnPropertyChanged(nameof(Username));
				}
			}
		}

		/// <summary>
		/// Has no backing field, so both busy setters raise a change for IsBusy as well as for
		/// themselves.
		/// </summary>
		public bool IsBusy => IsLoginBusy || IsOtherBusy;

		private bool _isLoginBusy;
		public bool IsLoginBusy
		{
			get { return _isLoginBusy; }
			private set
			{
				if (_isLoginBusy != value)
				{
					_isLoginBusy = value;
					OnPropertyChanged(nameof(IsBusy));
					OnPropertyChanged(nameof(IsLoginBusy));
				}
			}
		}

		private bool _isOtherBusy;
		public bool IsOtherBusy
		{
			get { return _isOtherBusy; }
			private set
			{
				if (_isOtherBusy != value)
				{
					_isOtherBusy = value;
					OnPropertyChanged(nameof(IsBusy));
					OnPropertyChanged(nameof(IsOtherBusy));
				}
			}
		}

		private bool _showBackButton;
		public bool ShowBackButton
		{
			get { return _showBackButton; }
			private set
			{
				if (_showBackButton != value)
				{
					_showBackButton = value;
					OnPropertyChanged(nameof(ShowBackButton));
				}
			}
		}

		private ICommand _backCommand;
		public ICommand BackCommand
		{
			get { return _backCommand; }
			private set
			{
				if (Equals(_backCommand, value))
				{
					return;
				}
				_backCommand = value;
				OnPropertyChanged(nameof(BackCommand));
			}
		}

		private bool _showDiagnosticsButton;
		public bool ShowDiagnosticsButton
		{
			get { return _showDiagnosticsButton; }
			private set
			{
				if (_showDiagnosticsButton != value)
				{
					_showDiagnosticsButton = value;
					OnPropertyChanged(nameof(ShowDiagnosticsButton));
				}
			}
		}

		private ICommand _showDiagnosticsCommand;
		public ICommand ShowDiagnosticsCommand
		{
			get { return _showDiagnosticsCommand; }
			private set
			{
				if (Equals(_showDiagnosticsCommand, value))
				{
					return;
				}
				_showDiagnosticsCommand = value;
				OnPropertyChanged(nameof(ShowDiagnosticsCommand));
			}
		}

		private bool _showDeviceCodeButton;
		public bool ShowDeviceCodeButton
		{
			get { return _showDeviceCodeButton; }
			private set
			{
				if (_showDeviceCodeButton != value)
				{
					_showDeviceCodeButton = value;
					OnPropertyChanged(nameof(ShowDeviceCodeButton));
				}
			}
		}

		private ICommand _showDeviceCodeCommand;
		public ICommand ShowDeviceCodeCommand
		{
			get { return _showDeviceCodeCommand; }
			private set
			{
				if (Equals(_showDeviceCodeCommand, value))
				{
					return;
				}
				_showDeviceCodeCommand = value;
				OnPropertyChanged(nameof(ShowDeviceCodeCommand));
			}
		}

		private bool _showNextButton;
		public bool ShowNextButton
		{
			get { return _showNextButton; }
			private set
			{
				if (_showNextButton != value)
				{
					_showNextButton = value;
					OnPropertyChanged(nameof(ShowNextButton));
				}
			}
		}

		private ICommand _nextCommand;
		public ICommand NextCommand
		{
			get { return _nextCommand; }
			private set
			{
				if (Equals(_nextCommand, value))
				{
					return;
				}
				_nextCommand = value;
				OnPropertyChanged(nameof(NextCommand));
			}
		}

		/// <summary>
		/// Static and shared by all instances. Every constructor sets it to true, and OnNext sets
		/// it again on each press from the NFC flag.
		/// </summary>
		public static bool RootDetection { get; set; }

		private bool _showPortalButton;
		public bool ShowPortalButton
		{
			get { return _showPortalButton; }
			private set
			{
				if (_showPortalButton != value)
				{
					_showPortalButton = value;
					OnPropertyChanged(nameof(ShowPortalButton));
				}
			}
		}

		private ICommand _portalSelectionCommand;
		public ICommand PortalSelectionCommand
		{
			get { return _portalSelectionCommand; }
			private set
			{
				if (Equals(_portalSelectionCommand, value))
				{
					return;
				}
				_portalSelectionCommand = value;
				OnPropertyChanged(nameof(PortalSelectionCommand));
			}
		}

		private PortalModel[] _portalList;
		public PortalModel[] PortalList
		{
			get => _portalList;
			private set
			{
				if (Equals(_portalList, value)) return;
				_portalList = value;
				OnPropertyChanged(nameof(PortalList));
			}
		}

		private MobileDialogItemsViewModel[] _portalListItems;
		/// <summary>
		/// Filled by OnNext only when more than one portal comes back, and passed as the item list
		/// to the portal picker popup.
		/// </summary>
		public MobileDialogItemsViewModel[] PortalListItems
		{
			get => _portalListItems;
			set
			{
				if (Equals(_portalListItems, value)) return;
				_portalListItems = value;
				OnPropertyChanged(nameof(PortalListItems));
			}
		}

		private PortalModel _selectedPortal;
		/// <summary>
		/// When this is non-null with an Id, OnNext skips the portal list and asks for that
		/// portal's provider directly.
		/// </summary>
		public PortalModel SelectedPortal
		{
			get => _selectedPortal;
			set
			{
				if (Equals(_selectedPortal, value)) return;
				_selectedPortal = value;
				OnPropertyChanged(nameof(SelectedPortal));
			}
		}

		private string _defaultPortalDisplay;
		public string DefaultPortalDisplay
		{
			get { return _defaultPortalDisplay; }
			private set
			{
				if (!string.Equals(_defaultPortalDisplay, value, StringComparison.Ordinal))
				{
					_defaultPortalDisplay = value;
					OnPropertyChanged(nameof(DefaultPortalDisplay));
				}
			}
		}

		/// <summary>
		/// Each command wraps one async handler. RootDetection is forced back to true whenever a
		/// new instance is created.
		/// </summary>
		public GetLoginProviderViewModel(IAlertService alertService, IConfigurationProvider configurationProvider, IGetLoginProviderCommand getProviderCommand, ISettingsService settingsService, IGetPortalListCommand getPortalListCommand, IPopupService popupService)
		{
			_alertService = alertService;
			_configurationProvider = configurationProvider;
			_getProviderCommand = getProviderCommand;
			_settingsService = settingsService;
			_getPortalsCommand = getPortalListCommand;
			_popupService = popupService;

			NextCommand = new Command( () => OnNext() );
			ShowDiagnosticsCommand = new Command( () => OnShowDiagnostics() );
			ShowDeviceCodeCommand = new Command( () => OnShowDeviceCode() );
			BackCommand = new Command( () => OnBack() );
			PortalSelectionCommand = new Command( () => OnPortalSelection() );
			RootDetection = true;

		}

		/// <summary>
		/// Throws ArgumentNullException for a null object and ArgumentException for a null
		/// Controller. The configuration indicator is appended only when switching is allowed and
		/// the username is not empty; for example, a name u with indicator X shows as uX.
		/// SetByUsername later receives that full text. The device code button appears only when
		/// the flow is enabled and the device is a known manufacturer or a tablet.
		/// </summary>
		public void Init(InitObj initObj)
		{
			if (initObj == null)
			{
				throw new ArgumentNullException();
			}
			if (initObj.Controller == null)
			{
				throw new ArgumentException();
			}
			_controller = initObj.Controller;
			_nfcRegistration = initObj.NFCRegistration;
			Username = _controller.Username;
			ShowPortalButton = false;
			ShowNextButton = true;
			ShowDeviceCodeButton = _controller.DeviceCodeFlowEnabled && (IsKnownEnterpriseDeviceManufacturer() || IsAndroidTablet());
			if (_controller.AllowConfigurationSwitching && !string.IsNullOrEmpty(Username))
			{
				var configurationIndicator = _configurationProvider.Get()?.Indicator;
				if (configurationIndicator != null)
				{
					Username += configurationIndicator;
				}
			}
			ShowBackButton = _controller.AllowBackOnLoginProvider;

		}

		/// <summary>
		/// After the first appearance, a return to this page clears the chosen portal, so the next
		/// Next press fetches the portal list again instead of reusing the earlier choice.
		/// </summary>
		public override void OnViewAppearing()
		{
			base.OnViewAppearing();
			if (!_hasAlreadyAppeared)
			{
				_hasAlreadyAppeared = true;
				NavigateToDeviceCodeViewIfAppropriate();
			}
			else
			{
				SelectedPortal = null;
			}
		}

		private async Task NavigateToDeviceCodeViewIfAppropriate()
		{
			if (!ShouldAutomaticallyShowDeviceCodeView())
			{
				return;
			}
			// Waits one second before opening the device code view. OnShowDeviceCode does nothing
			// if another action became busy during that wait.
			await Task.Delay(1000);
			await OnShowDeviceCode();
		}

		private bool ShouldAutomaticallyShowDeviceCodeView()
		{
			return _controller.DeviceCodeFlowEnabled && IsKnownEnterpriseDeviceManufacturer();
		}

		/// <summary>
		/// Compares the lowercased manufacturer against a fixed set of names. A null manufacturer
		/// stays null and returns false.
		/// </summary>
		private bool IsKnownEnterpriseDeviceManufacturer()
		{
			var manufacturer = DeviceInfo.Manufacturer?.ToLower();
			if (manufacturer == "qbic" || manufacturer == "zdmid" || manufacturer == "rockchip" || manufacturer == "hht")
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Non-Android devices are never tablets here. Two specific models, and one model paired
		/// with a specific manufacturer, count as tablets whatever their idiom; every other device
		/// falls back to the reported idiom.
		/// </summary>
		private bool IsAndroidTablet()
		{
			if (DeviceInfo.Platform != DevicePlatform.Android)
			{
				return false;
			}
			if (DeviceInfo.Model == "KOB-W09" || DeviceInfo.Model == "BG2-W09")
			{
				return true;
			}

			if (DeviceInfo.Model == "ER")
			{
				if (DeviceInfo.Manufacturer?.ToLower() == "hht")
				{
					return true;
				}
			}
			return DeviceInfo.Idiom == DeviceIdiom.Tablet;
		}

		/// <summary>
		/// Either resolves the login provider and hands it to the controller, or prepares portal
		/// choices for a later press. Connection failures show an alert and reveal the diagnostics
		/// button; a success hides it again.
		/// </summary>
		private async Task OnNext()
		{
			if (IsBusy)
			{
				return;
			}


			try
			{
				if (_nfcRegistration)
				{
					// RootDetection is static, so clearing it for an NFC registration turns the
					// rooted-device check off for every instance until a non-NFC sign-in turns it
					// back on.
					RootDetection = false;
				}
				else
				{
					RootDetection = true;
				}
				IsLoginBusy = true;

				// On a rooted device with the check on, control passes to the controller's
				// rooted-mode screen and the method stops; the finally block still clears the busy
				// flag.
				if (RootDetection && RootCheck.Current.IsDeviceRooted())
				{
					await _controller.LoginProvider_ShowRootedMode();
					return;
				}

				// Each command handler sends this message before calling the controller.
				MessageService.Send("AutoResetPulse");

				// Whitespace-only input is rejected here, before trimming, so trimming never
				// produces an empty name for the calls below.
				if (string.IsNullOrWhiteSpace(Username))
				{
					await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
						Strings.GetLoginProvider_UsernameRequiredMessage, Strings.Dialog_OkButton);
					return;
				}
			
				var username = Username?.Trim();
				_usernameWithoutConfiguration = username;

				// SetByUsername replaces the stored name through its out parameter. Without
				// configuration switching, the trimmed username is used as it is.
				if (_controller.AllowConfigurationSwitching)
				{
					_configurationProvider.SetByUsername(username, out _usernameWithoutConfiguration);
				}

				// Reached after the user picks a portal in the popup, or when a default portal was
				// preselected by an earlier press.
				if (SelectedPortal?.Id != null)
				{
					var result =
						await _getProviderCommand.Execute(_usernameWithoutConfiguration, SelectedPortal.Id);
					if (result == null)
					{
						// Busy is cleared before the alert so the page is no longer blocked while
						// it is shown.
						IsLoginBusy = false;
						await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
							Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
						ShowDiagnosticsButton = true;
					}
					else
					{
						// Stores the inverse of DisableMobileAnalytics before the controller
						// receives the provider details.
						_settingsService.SetBool("analyticsEnabled", !result.DisableMobileAnalytics);
						await _controller.LoginProvider_Success(result.Provider, result.Authority,
							_usernameWithoutConfiguration, result.ClientAppClientId, result.AzureLoginHint,
							SelectedPortal?.Id, result.ClientTenantId, result.ClientCustomLoginScopes);
						ShowDiagnosticsButton = false;
					}

				}
				else
				{
					// Without a selected portal, the portal list is fetched first.
					var result =
						await _getPortalsCommand.Execute(_usernameWithoutConfiguration);
					if (result == null)
					{
						IsLoginBusy = false;
						await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
							Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
						ShowDiagnosticsButton = true;
					}
					else if (result.PortalList != null)
					{
						PortalList = result.PortalList;
						// With exactly one portal, it is selected and resolved right away,
						// following the same success and failure handling as the selected-portal
						// path.
						if (PortalList.Length == 1)
						{
							SelectedPortal = PortalList[0];
							var portalResult =
								await _getProviderCommand.Execute(_usernameWithoutConfiguration,
									SelectedPortal.Id);
							if (portalResult == null)
							{
								IsLoginBusy = false;
								await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
									Strings.Dialog_ErrorMessage_Connection, Strings.Dialog_OkButton);
								ShowDiagnosticsButton = true;
							}
							else
							{
								_settingsService.SetBool("analyticsEnabled",
									!portalResult.DisableMobileAnalytics);
								await _controller.LoginProvider_Success(portalResult.Provider,
									portalResult.Authority, _usernameWithoutConfiguration,
									portalResult.ClientAppClientId, portalResult.AzureLoginHint,
									SelectedPortal?.Id, portalResult.ClientTenantId,
									portalResult.ClientCustomLoginScopes);
								ShowDiagnosticsButton = false;
							}
						}
						else if (PortalList.Length > 1)
						{
							// With several portals, picker items are built with the default portal
							// marked as selected. An empty list matches neither branch, so nothing
							// is shown and no alert appears.
							PortalListItems = PortalList.Select(t => new MobileDialogItemsViewModel
							{
								Id = t.Id,
								Name = t.Name,
								IsSelected = t.IsDefault
							}).ToArray();
							// The first portal marked default wins. If none is marked,
							// SelectedPortal is left as it was, so the next press repeats the
							// portal list call until the user picks one.
							var defaultPortal = PortalList.Where(i => i.IsDefault).FirstOrDefault();
							if (defaultPortal != null)
							{
								SelectedPortal = defaultPortal;
								DefaultPortalDisplay = defaultPortal.Name;
							}

							ShowNextButton = true;
							ShowPortalButton = true;
						}
					}
					else
					{
						IsLoginBusy = false;
						// A null list is mapped to an alert by PortalResult. Values other than
						// these three show no alert.
						if (result?.PortalResult == PortalResult.UserDoesNotExist)
						{
							await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
								Strings.SsoAccountError_Instructions, Strings.Dialog_OkButton);
						}
						else if (result?.PortalResult == PortalResult.NoPortalsAssociated)
						{
							await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
								Strings.Dialog_ErrorMessage_NoPortalsAssociated, Strings.Dialog_OkButton);
						}
						else if (result?.PortalResult == PortalResult.NoUsernameProvided)
						{
							await _alertService.DisplayAlert(Strings.Dialog_ErrorTitle,
								Strings.Dialog_ErrorMessage_NoUsernameProvided, Strings.Dialog_OkButton);
						}
					}
				}
			}
			finally
			{
				// Runs on every exit, including the early returns and any exception, so the login
				// busy state never stays set.
				IsLoginBusy = false;
			}
		}


		/// <summary>
		/// Passes the configuration-free username, which is null if Next has not yet got past the
		/// username check.
		/// </summary>
		private async Task OnShowDiagnostics()
		{
			if (IsBusy)
			{
				return;
			}

			IsOtherBusy = true;
			try
			{
				MessageService.Send("AutoResetPulse");
				await _controller.LoginProvider_ShowDiagnostics(_usernameWithoutConfiguration);
			}
			finally
			{
				IsOtherBusy = false;
			}
		}

		/// <summary>
		/// Called by the Device Code button and by the delayed automatic path on first appearance.
		/// </summary>
		private async Task OnShowDeviceCode()
		{
			if (IsBusy)
			{
				return;
			}

			IsOtherBusy = true;
			try
			{
				MessageService.Send("AutoResetPulse");
				await _controller.LoginProvider_ShowDeviceCode();
			}
			finally
			{
				IsOtherBusy = false;
			}
		}

		private async Task OnBack()
		{
			if (IsBusy)
			{
				return;
			}

			IsOtherBusy = true;
			try
			{
				MessageService.Send("AutoResetPulse");
				await _controller.LoginProvider_Back();
			}
			finally
			{
				IsOtherBusy = false;
			}
		}

		/// <summary>
		/// Opens a picker over PortalListItems. The callback builds a new PortalModel from the
		/// chosen item's Id and Name with IsDefault false, closes the popup and keeps Next visible,
		/// so the next press takes the selected-portal path. Exceptions from the popup are sent to
		/// analytics instead of being rethrown.
		/// </summary>
		private async Task OnPortalSelection()
		{
			if (IsBusy) { return; }
			IsOtherBusy = true;
			try
			{
                await _popupService.Show(Navigator, typeof(Shared.MobileDialogViewModel), new Shared.MobileDialogViewModel.NavObj
				{ 
					Title = "Portal Selection",
					Items = PortalListItems,
					OnItemSelectedAction = (i) => {
						SelectedPortal = new PortalModel
						{
							Id = i.Id,
							Name = i.Name,
							IsDefault = false
						};
						DefaultPortalDisplay = SelectedPortal.Name;
						_popupService.Close();
						ShowNextButton = true;
					}
				});
			}
			catch (Exception ex)
			{
				AnalyticsService.TrackError(ex);
			}
            finally
			{
				IsOtherBusy = false;
			}
		}

		/// <summary>
		/// Controller is required by Init. NFCRegistration set to true turns off the rooted-device
		/// check on the next OnNext.
		/// </summary>
		public class InitObj
		{
			public ILoginController Controller { get; set; }
			public bool NFCRegistration { get; set; }
		}
	}
}
