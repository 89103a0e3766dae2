/*
 * Backs a printer settings dialog by loading the first stored printer row from a DaldeVik context
 * on a background task and exposing it as Printer, with HasPrinter raised alongside it. Its
 * commands clear the printer and persist that, send a test page built from an embedded HTML
 * resource to the printer's PrintUrl, close back to the root view, or open printer discovery. Each
 * handler checks and sets IsBusy first, so a second tap while one is running returns at once.
 * WriteSettings mirrors the current Printer into the store.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Data.Sql;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Snackbars;
using JetBrains.Annotations;
using Microsoft.EntityFrameworkCore;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    [UsedImplicitly]
    public class PrinterSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Starting height of the dialog row, 350 units.
        /// </summary>
        private GridLength _dialogHeight = 350;
        private PrinterItemViewModel _printer;
        private ICommand _clearPrinterCommand;
        private ICommand _testPrinterCommand;
        private ICommand _okCommand;
        private ICommand _closeCommand;
        private ICommand _discoveryCommand;
        private bool _isBusy;
        private readonly IPrintService _printService;

        public GridLength DialogHeight { get => _dialogHeight; private set => SetProperty(ref _dialogHeight, value, nameof(DialogHeight)); }

        public PrinterItemViewModel Printer { get => _printer; private set {
            if (Equals(_printer, value)) return;
            _printer = value;

            // HasPrinter is derived from Printer, so it is raised here by hand whenever Printer
            // changes.
            RaisePropertyChanged(nameof(HasPrinter));
            RaisePropertyChanged(nameof(Printer));
        }}

        public bool HasPrinter => Printer != null;

        public ICommand ClearPrinterCommand { get => _clearPrinterCommand; private set => SetProperty(ref _clearPrinterCommand, value, nameof(ClearPrinterCommand)); }

        public ICommand TestPrinterCommand { get => _testPrinterCommand; private set => SetProperty(ref _testPrinterCommand, value, nameof(TestPrinterCommand)); }

        public ICommand OkCommand { get => _okCommand; private set => SetProperty(ref _okCommand, value, nameof(OkCommand)); }

        public ICommand CloseCommand { get => _closeCommand; private set => SetProperty(ref _closeCommand, value, nameof(CloseCommand)); }

        public ICommand DiscoveryCommand { get => _discoveryCommand; private set => SetProperty(ref _discoveryCommand, value, nameof(DiscoveryCommand)); }

        public bool IsBusy { get => _isBusy; private set {
            if (_isBusy == value) return;
            _isBusy = value;
            RaisePropertyChanged();
        } }

        public PrinterSettingsViewModel(IPrintService printService)
        {
            ClearPrinterCommand = new Command(OnClearPrinter);
            // The command does not await the returned Task, so Execute returns as soon as the
            // handler reaches its first await.
            TestPrinterCommand = new Command(() => { OnTestPrinter(); });
            CloseCommand = new Command(() => { OnClose(); });
            DiscoveryCommand = new Command(() => { OnDiscovery(); });

            _printService = printService;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            MessageService.Send("AutoResetPulse");

            // Bind is not awaited, so Printer is assigned from a pool thread some time after the
            // view appears.
            Bind();
        }

        private Task Bind()
        {
            return Task.Run(() =>
            {
                using (var context = new DaldeVik())
                {
                    BindPrinter(context);
                }
            });
        }

        private void OnClearPrinter()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                Printer = null;
                // WriteSettings runs on a background task that is not awaited, so IsBusy is
                // cleared before the row is actually deleted.
                WriteSettings();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnTestPrinter()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                // Returning inside try still runs the finally block, so IsBusy is reset even when
                // no printer is set.
                if (Printer == null) return;
                var template = LoadTestResource("DalnoZa.Resources.badge.html");
                // Print reports success as a bool, which picks the snackbar text below.
                var success = await _printService.Print(template, Printer.PrintUrl);
                var message = success ? Strings.PrinterDiscovery_TestSucceededMessage : Strings.PrinterDiscovery_TestFailedMessage;
                MessageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.Generic, message));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string LoadTestResource(string resourceName)
        {
            // If the resource name is not embedded, the stream is null and the StreamReader
            // constructor throws.
            using (var stream = GetType().Assembly.GetManifestResourceStream(resourceName))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
        
        private async Task OnClose()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                // Sends the same AutoResetPulse message as OnViewAppearing before leaving the
                // dialog.
                MessageService.Send("AutoResetPulse");
                await Navigator.CloseToRoot();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task OnDiscovery()
        {
            if (IsBusy) return;
            IsBusy = true;
            try
            {
                // IsBusy stays set until the awaited Show task completes.
                await Navigator.Show<PrinterDiscoveryViewModel>();
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void BindPrinter([NotNull] DaldeVik context)
        {
            // The row is only read and copied into a view model, so change tracking is skipped.
            var printer = context.Printers
                .AsNoTracking()
                .FirstOrDefault();

            if (printer == null)
            {
                Printer = null;
                return;
            }

            // The loaded printer is always shown as the selected one.
            Printer = new PrinterItemViewModel
            {
                UUID = printer.Uuid,
                Model = printer.Model,
                Location = printer.Location,
                PrintUrl = printer.PrintUrl,
                IsSelected = true
            };
        }

        private Task WriteSettings()
        {
            return Task.Run(() =>
            {
                using (var context = new DaldeVik())
                {
                    // Printer is read once, so the null check and the upsert work on the same item
                    // even if the property changes meanwhile.
                    var item = Printer;
                    if (item == null)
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
                        var printer = context.Printers.FirstOrDefault();
                        // For example, if the stored row has UUID A and the item has UUID B, row A
                        // is removed and B is added, and one SaveChanges commits both; if both are
                        // A, nothing is removed and row A is updated.
                        if (printer != null && printer.Uuid != item.UUID)
                        {
                            context.Printers.Remove(printer);
                        }
                            
                        // Keyed by the item's UUID, with the lambda copying the view-model fields
                        // onto the stored record r.
                        context.Printers.AddOrUpdate(item,
                            m => m.UUID,
                            (r, m) =>
                            {
                                r.Uuid = m.UUID;
                                r.Model = m.Model;
                                r.Location = m.Location;
                                r.PrintUrl = m.PrintUrl;
                            });

                        context.SaveChanges();
                    }
                }
            });
        }
    }
}
