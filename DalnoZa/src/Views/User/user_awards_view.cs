/*
 * Holds read-only details for display: Init copies the app version and several stored settings
 * into properties, and a command toggles a diagnostic text block that an info provider builds on
 * demand. Every property setter is private and skips equal values, so bindings are notified only
 * on real changes. The properties hold nothing until Init runs. The settings view class at the end
 * only builds its component tree in its constructor.
 */
using System;
using System.Windows.Input;
using DalnoZa.Services;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
	public class UserAboutViewModel : BaseViewModel
	{
		private bool _isBusy;
		/// <summary>
		/// The new modifier hides the base IsBusy, so callers holding a BaseViewModel reference
		/// read the base member instead of this one.
		/// </summary>
		public new bool IsBusy
		{
			get { return _isBusy; }
			private set
			{
				if(_isBusy == value)
					return;

				_isBusy = value;
				NotifyPropertyChanged(nameof(IsBusy));
			}
		}

		private string _version;
		public string Version
		{
			get { return _version; }
			private set
			{
				if(string.Equals(_version, value))
					return;

				_version = value;
				NotifyPropertyChanged(nameof(Version));
			}
		}

		private string _environment;
		public string Environment
		{
			get { return _environment; }
			private set
			{
				if(string.Equals(_environment, value))
					return;

				_environment = value;
				// ShowEnvironment has no setter of its own, so its change is announced here
				// whenever Environment changes.
				NotifyPropertyChanged(nameof(ShowEnvironment));
				NotifyPropertyChanged(nameof(Environment));
			}
		}

		public bool ShowEnvironment => !string.IsNullOrEmpty(Environment);

		private string _username;
		public string Username
		{
			get { return _username; }
			private set
			{
				if(string.Equals(_username, value))
					return;

				_username = value;
				NotifyPropertyChanged(nameof(Username));
			}
		}

		private string _provider;
		public string Provider
		{
			get { return _provider; }
			private set
			{
				if(string.Equals(_provider, value))
					return;

				_provider = value;
				NotifyPropertyChanged(nameof(Provider));
			}
		}

		private string _authority;
		public string Authority
		{
			get { return _authority; }
			private set
			{
				if(string.Equals(_authority, value))
					return;

				_authority = value;
				NotifyPropertyChanged(nameof(Authority));
			}
		}

		private string _lastSync;
		public string LastSync
		{
			get { return _lastSync; }
			private set
			{
				if(string.Equals(_lastSync, value))
					return;

				_lastSync = value;
				NotifyPropertyChanged(nameof(LastSync));
			}
		}

		private bool _showDiagnosticInfo;
		public bool ShowDiagnosticInfo
		{
			get { return _showDiagnosticInfo; }
			private set
			{
				if(_showDiagnosticInfo == value)
					return;

				_showDiagnosticInfo = value;
				NotifyPropertyChanged(nameof(ShowDiagnosticInfo));
			}
		}

		private string _diagnosticInfo;
		public string DiagnosticInfo
		{
			get { return _diagnosticInfo; }
			private set
			{
				if(string.Equals(_diagnosticInfo, value))
					return;

				_diagnosticInfo = value;
				NotifyPropertyChanged(nameof(DiagnosticInfo));
			}
		}

		private ICommand _toggleDiagnosticInfoCommand;
		public ICommand ToggleDiagnosticInfoCommand
		{
			get { return _toggleDiagnosticInfoCommand; }
			private set
			{
				if(object.Equals(_toggleDiagnosticInfoCommand, value))
					return;

				_toggleDiagnosticInfoCommand = value;
				NotifyPropertyChanged(nameof(ToggleDiagnosticInfoCommand));
			}
		}

		private readonly IDiagnosticInfoProvider _infoProvider;
		private readonly ISettingsService _settingsService;

		public UserAboutViewModel(IDiagnosticInfoProvider infoProvider, ISettingsService settingsService)
		{
			_infoProvider = infoProvider;
			_settingsService = settingsService;

			// The command wraps the private toggle so the view can trigger it without access to
			// the method.
			ToggleDiagnosticInfoCommand = new Command(() => OnToggleDiagnosticInfo());
		}

		public void Init()
		{
			Version = Xamarin.Essentials.AppInfo.VersionString;

			var environment = _settingsService.Get("configuration");
			// Production is cleared so ShowEnvironment becomes false; the comparison is
			// case-sensitive, so "Production" would still be shown.
			if(environment == "production")
				environment = null;
			Environment = environment;

			Username = _settingsService.Get("username");
			Provider = _settingsService.Get("auth.provider");
			Authority = _settingsService.Get("auth.authority");
			LastSync = _settingsService.Get("lastSyncUtc");

		}

		private void OnToggleDiagnosticInfo()
		{
			// The flag is flipped first so the branch below acts on the new state: showing
			// rebuilds the text from the provider, and hiding empties it.
			ShowDiagnosticInfo = !ShowDiagnosticInfo;

			if(ShowDiagnosticInfo)
			{
				// A fresh builder each time keeps earlier diagnostic text from piling up across
				// toggles.
				var sb = new System.Text.StringBuilder();
				_infoProvider.Append(sb);
				DiagnosticInfo = sb.ToString();
			}
			else
			{
				DiagnosticInfo = string.Empty;
			}
		}
	}

	public partial class UserSettingsView : BaseView
	{
		public UserSettingsView()
		{
			InitializeComponent();
		}
	}
}
