/*
 * Backs a settings screen that is unlocked by typing a secret, where the user can then edit a
 * reception password and choose a single printer. When the view first appears, a background task
 * loads the stored password, the first check-in config's name and the first stored printer.
 * Validating the secret starts the sync manager. Save writes the password to secure settings and
 * brings the printers table in line with the chosen printer before closing, while cancel just
 * closes. Every command checks IsBusy first and sets one of two busy flags, so only one command
 * runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DalnoZa.Controls;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DalnoZa.CheckIn2.ViewModels;

namespace DalnoZa.Views.CheckIn2
{
	public class SettingsViewModel : BaseViewModel, IWithSecret
	{
		/// <summary>
		/// The value Secret is compared against, with string.Equals, in OnValidateSecret.
		/// </summary>
		private const string SecretKey = "secret";

		private readonly IAlertService _alertService;
		private readonly ISettingsService _settingsService;
		private readonly ISyncManager _syncManager;
		private string _secret;
		private int _invalidSecretAttempts;
		private bool _secretValidated;
		private string _deviceName;
		private string _receptionPassword;
		private PrinterItemViewModel _printer;
		/// <summary>
		/// Set on first appearance so Bind runs only once per instance, even if the view appears
		/// again after returning from printer discovery.
		/// </summary>
		private bool _hasAlreadyAppeared;
		private System.Windows.Input.ICommand? _validateSecretCommand;
		private System.Windows.Input.ICommand? _cancelAndCloseCommand;
		private System.Windows.Input.ICommand? _saveAndCloseCommand;
		private System.Windows.Input.ICommand? _setupPrinterCommand;
		private bool _isSaveBusy;
		private bool _isOtherBusy;

		public string Secret
		{
			get => _secret;
			set
			{
				if (string.Equals(_secret, value, StringComparison.Ordinal)) return;
				_secret = value;
				RaisePropertyChanged(nameof(Secret));
			}
		}

		public int InvalidSecretAttempts
		{
			get => _invalidSecretAttempts;
			private set
			{
				if (_invalidSecretAttempts == value) return;
				_invalidSecretAttempts = value;
				RaisePropertyChanged(nameof(InvalidSecretAttempts));
			}
		}

		public bool SecretValidated
		{
			get => _secretValidated;
			private set
			{
				if (_secretValidated == value) return;
				_secretValidated = value;
				RaisePropertyChanged(nameof(SecretValidated));
			}
		}

		public string DeviceName
		{
			get => _deviceName;
			private set
			{
				if (string.Equals(_deviceName, value, StringComparison.Ordinal)) return;
				_deviceName = value;
				RaisePropertyChanged(nameof(DeviceName));
			}
		}

		public string ReceptionPassword
		{
			get => _receptionPassword;
			set
			{
				if (string.Equals(_receptionPassword, value, StringComparison.Ordinal)) return;
				_receptionPassword = value;
				RaisePropertyChanged(nameof(ReceptionPassword));
			}
		}

		public PrinterItemViewModel? Printer
		{
			get => _printer;
			private set
			{
				// HasPrinter is raised along with Printer because it is computed from it.
				if (Equals(_printer, value)) return;
				_printer = value;
				RaisePropertyChanged(nameof(HasPrinter));
				RaisePropertyChanged(nameof(Printer));
			}
		}

		public bool HasPrinter => Printer != null;

		public System.Windows.Input.ICommand? ValidateSecretCommand
		{
			get => _validateSecretCommand;
			private set
			{
				if (Equals(_validateSecretCommand, value)) return;
				_validateSecretCommand = value;
				RaisePropertyChanged(nameof(ValidateSecretCommand));
			}
		}

		public System.Windows.Input.ICommand? CancelAndCloseCommand
		{
			get => _cancelAndCloseCommand;
			private set
			{
				if (Equals(_cancelAndCloseCommand, value)) return;
				_cancelAndCloseCommand = value;
				RaisePropertyChanged(nameof(CancelAndCloseCommand));
			}
		}

		public System.Windows.Input.ICommand? SaveAndCloseCommand
		{
			get => _saveAndCloseCommand;
			private set
			{
				if (Equals(_saveAndCloseCommand, value)) return;
				_saveAndCloseCommand = value;
				RaisePropertyChanged(nameof(SaveAndCloseCommand));
			}
		}

		public System.Windows.Input.ICommand? SetupPrinterCommand
		{
			get => _setupPrinterCommand;
			private set
			{
				if (Equals(_setupPrinterCommand, value)) return;
				_setupPrinterCommand = value;
				RaisePropertyChanged(nameof(SetupPrinterCommand));
			}
		}

		public bool IsSaveBusy
		{
			get => _isSaveBusy;
			private set
			{
				if (_isSaveBusy == value) return;
				_isSaveBusy = value;
				RaisePropertyChanged(nameof(IsBusy));
				RaisePropertyChanged(nameof(IsSaveBusy));
			}
		}

		public bool IsOtherBusy
		{
			get => _isOtherBusy;
			private set
			{
				if (_isOtherBusy == value) return;
				_isOtherBusy = value;
				RaisePropertyChanged(nameof(IsBusy));
				RaisePropertyChanged(nameof(IsOtherBusy));
			}
		}

		/// <summary>
		/// Hides the base IsBusy and is true while either the save or another command runs; the
		/// IsSaveBusy and IsOtherBusy setters raise the change for it.
		/// </summary>
		public new bool IsBusy => IsSaveBusy || IsOtherBusy;

		public SettingsViewModel(IAlertService alertService, ISettingsService settingsService, ISyncManager syncManager)
		{
			_alertService = alertService;
			_settingsService = settingsService;
			_syncManager = syncManager;

			// Only ValidateSecret is bound directly; the other three are async Task methods
			// wrapped in lambdas because Command takes an Action, so their returned Task is not
			// awaited.
			ValidateSecretCommand = new Command(OnValidateSecret);
			CancelAndCloseCommand = new Command(() => OnCancelAndClose());
			SaveAndCloseCommand = new Command(() => OnSaveAndClose());
			SetupPrinterCommand = new Command(() => OnSetupPrinter());
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			if (!_hasAlreadyAppeared)
			{
				_hasAlreadyAppeared = true;

				// Bind's Task is not awaited, so appearing returns before the data is loaded and
				// the properties fill in as the background task sets them.
				Bind();
			}
		}

		private Task Bind()
		{
			return Task.Run(() =>
			{
				// The async secure read is blocked on inside Task.Run, which keeps the wait off
				// the calling thread; one context serves both bind steps and is disposed when the
				// lambda ends.
				ReceptionPassword = _settingsService.GetSecure("receptionPassword").GetAwaiter().GetResult();
				using var context = new DaldeVik();
				BindDevice(context);
				BindPrinter(context);
			});
		}

		private void BindDevice(DaldeVik context)
		{
			// AsNoTracking because the row is only read; with no config row DeviceName becomes
			// null.
			var device = context.CheckInConfigs.AsNoTracking().FirstOrDefault();
			DeviceName = device?.Name;
		}

		private void BindPrinter(DaldeVik context)
		{
			// Only the first printer row is used; its fields are copied into a
			// PrinterItemViewModel so the view model does not hold the entity.
			var printer = context.Printers.AsNoTracking().FirstOrDefault();
			if (printer == null) Printer = null;
			else
			{
				Printer = new PrinterItemViewModel
				{
					UUID = printer.Uuid,
					Model = printer.Model,
					Location = printer.Location,
					PrintUrl = printer.PrintUrl
				};
			}
		}

		private void OnValidateSecret()
		{
			// A second tap while any command is running is ignored.
			if (IsBusy) return;
			IsOtherBusy = true;

			try
			{
				// On a match it sends the pulse with the extra true argument, marks the secret
				// validated and starts sync; otherwise it counts the attempt and clears Secret, so
				// two wrong entries leave InvalidSecretAttempts at 2 and an empty entry.
				if (string.Equals(Secret, SecretKey))
				{
					SendAutoResetPulseWithClear();
					SecretValidated = true;
					StartBackgroundSync();
				}
				else
				{
					SendAutoResultPulse();
					InvalidSecretAttempts += 1;
					Secret = string.Empty;
				}
			}
			finally
			{
				IsOtherBusy = false;
			}
		}

		private async Task OnCancelAndClose()
		{
			if (IsBusy) return;
			IsOtherBusy = true;

			try
			{
				// The pulse is sent only after Close completes; if Close throws, finally still
				// clears the busy flag and no pulse is sent.
				await Navigator.Close();
				SendAutoResultPulse();
			}
			finally
			{
				IsOtherBusy = false;
			}
		}

		private async Task OnSaveAndClose()
		{
			if (IsBusy) return;
			IsSaveBusy = true;

			try
			{
				// Settings are written before closing, so a failure keeps the screen open, is
				// tracked by AnalyticsService and shows the save-error alert; IsSaveBusy is
				// cleared in finally either way.
				await WriteSettings();
				await Navigator.Close();

				SendAutoResultPulse();
			}
			catch (Exception ex)
			{
				AnalyticsService.TrackError(ex);
				await _alertService.DisplayAlert(Resources.Strings.Dialog_ErrorTitle, Resources.Strings.Settings_SaveError, Resources.Strings.Dialog_OkButton);
			}
			finally
			{
				IsSaveBusy = false;
			}
		}

		private void StartBackgroundSync()
		{
			_syncManager.Start();
		}

		private Task WriteSettings()
		{
			return Task.Run(() =>
			{
				// The password is stored first, outside the database, so if the database step then
				// throws the new password is already saved.
				_settingsService.SetSecure("receptionPassword", ReceptionPassword).GetAwaiter().GetResult();

				using var context = new DaldeVik();
				var printerItem = Printer;
				// With no printer selected, the first stored row, if there is one, is deleted and
				// saved.
				if (printerItem is null)
				{
					var printer = context.Printers.FirstOrDefault();
					if (printer != null)
					{
						context.Printers.Remove(printer);
						context.SaveChanges();
					}
				}
				else
				{
					// For now we only have one printer, so delete it if the UUID doesn't match.
					var existingPrinter = context.Printers.FirstOrDefault();
					// A stored printer with a different UUID is removed before AddOrUpdate, and
					// both changes are committed by the single SaveChanges below.
					if (existingPrinter != null && existingPrinter.Uuid != printerItem.UUID)
						context.Printers.Remove(existingPrinter);

					// Update or insert
					context.Printers.AddOrUpdate(printerItem,
						m => m.UUID,
						(r, m) =>
						{
							// Copies the same four fields that BindPrinter reads back when the
							// screen loads.
							r.Uuid = m.UUID;
							r.Model = m.Model;
							r.Location = m.Location;
							r.PrintUrl = m.PrintUrl;
						});
					context.SaveChanges();
				}
			});
		}

		private async Task OnSetupPrinter()
		{
			if (IsBusy) return;
			IsOtherBusy = true;

			try
			{
				// The discovery screen receives the current printer and a callback; the callback
				// assigns Printer, which raises Printer and HasPrinter, and nothing is stored
				// until Save.
				var init = new PrinterDiscoveryViewModel.InitObj
				{
					SelectedPrinter = Printer,
					PrinterChanged = (p) =>
					{
						Printer = p;
					}
				};

				await Navigator.Show<PrinterDiscoveryViewModel>(init);
			}
			finally
			{
				// Busy is cleared once the task returned by Navigator.Show completes.
				IsOtherBusy = false;
			}
		}

		private void SendAutoResultPulse()
		{
			// Both helpers send the same message; only the validated-secret path passes the extra
			// true argument.
			MessageService.Send("AutoResetPulse");
		}

		private void SendAutoResetPulseWithClear()
		{
			MessageService.Send("AutoResetPulse", true);
		}
	}
}
