/*
 * Drives a printer-picking screen. While the view is shown, a discovery service reports printers,
 * and they are kept in AvailablePrinters sorted by model. The user can select one, clear the
 * choice, send a test page to it, then confirm or cancel. Init must be called first to pass in the
 * current selection and the callback that OK reports back through. Discovery starts and stops with
 * the view's appearing and disappearing, and the service's Started and Stopped events drive
 * IsSearching. All command handlers share the IsBusy flag, so only one runs at a time, even across
 * awaited printing and navigation.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Resources;
using DalnoZa.Services;
using DalnoZa.Views.Shared;
using DalnoZa.Views.Shared.Snackbars;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn2
{
    public class PrinterDiscoveryViewModel : BaseViewModel
    {
        private PrinterItemViewModel _selectedPrinter;
        private ICommand _selectPrinterCommand;
        private ICommand _clearPrinterCommand;
        private ICommand _testPrinterCommand;
        private ICommand _okCommand;
        private ICommand _cancelCommand;
        private bool _isSearching;
        private bool _isBusy;
        private ObservableCollection<PrinterItemViewModel> _availablePrinters;
        private bool _hasAvailablePrinters;

        private readonly IPrinterDiscoveryService _printerDiscoveryService;
        private readonly IPrintService _printService;
        private Action<PrinterItemViewModel> _printerChanged;


        /// <summary>
        /// Carries what Init needs: the printer selected before the screen opened, and the callback
        /// that OkCommand invokes with the final selection.
        /// </summary>
        public class InitObj
        {
            public PrinterItemViewModel SelectedPrinter { get; set; }
            public Action<PrinterItemViewModel> PrinterChanged { get; set; }
        }

        /// <summary>
        /// The user's current choice. After a selection it is a copy made by OnSelectPrinter, not
        /// the entry shown in AvailablePrinters, and null means no printer.
        /// </summary>
        public PrinterItemViewModel SelectedPrinter
        {
            get => _selectedPrinter;
            private set
            {
                if (Equals(_selectedPrinter, value))
                {
                    return;
                }

                _selectedPrinter = value;
                // HasSelectedPrinter is derived and has no setter, so its change notification must
                // be raised here alongside SelectedPrinter's.
                OnPropertyChanged(nameof(HasSelectedPrinter));
                OnPropertyChanged(nameof(SelectedPrinter));
            }
        }

        public bool HasSelectedPrinter => SelectedPrinter != null;

        public ICommand SelectPrinterCommand
        {
            get => _selectPrinterCommand;
            private set
            {
                if (Equals(_selectPrinterCommand, value))
                {
                    return;
                }

                _selectPrinterCommand = value;
                OnPropertyChanged(nameof(SelectPrinterCommand));
            }
        }

        public ICommand ClearPrinterCommand
        {
            get => _clearPrinterCommand;
            private set
            {
                if (Equals(_clearPrinterCommand, value))
                {
                    return;
                }

                _clearPrinterCommand = value;
                OnPropertyChanged(nameof(ClearPrinterCommand));
            }
        }

        public ICommand TestPrinterCommand
        {
            get => _testPrinterCommand;
            private set
            {
                if (Equals(_testPrinterCommand, value))
                {
                    return;
                }

                _testPrinterCommand = value;
                OnPropertyChanged(nameof(TestPrinterCommand));
            }
        }

        public ICommand OkCommand
        {
            get => _okCommand;
            private set
            {
                if (Equals(_okCommand, value))
                {
                    return;
                }

                _okCommand = value;
                OnPropertyChanged(nameof(OkCommand));
            }
        }

        public ICommand CancelCommand
        {
            get => _cancelCommand;
            private set
            {
                if (Equals(_cancelCommand, value))
                {
                    return;
                }

                _cancelCommand = value;
                OnPropertyChanged(nameof(CancelCommand));
            }
        }

        public bool IsSearching
        {
            get => _isSearching;
            private set
            {
                if (_isSearching == value)
                {
                    return;
                }

                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
            }
        }

        /// <summary>
        /// Re-entry guard shared by the five command handlers. Each handler returns at once while
        /// it is true and resets it in a finally block.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                OnPropertyChanged(nameof(IsBusy));
            }
        }

        public ObservableCollection<PrinterItemViewModel> AvailablePrinters
        {
            get => _availablePrinters;
            private set
            {
                if (Equals(_availablePrinters, value))
                {
                    return;
                }

                _availablePrinters = value;
                OnPropertyChanged(nameof(AvailablePrinters));
            }
        }

        /// <summary>
        /// Becomes true on the first discovered printer and is reset only when the view appears or
        /// disappears, so it stays true for the rest of a discovery session.
        /// </summary>
        public bool HasAvailablePrinters
        {
            get => _hasAvailablePrinters;
            private set
            {
                if (_hasAvailablePrinters == value)
                {
                    return;
                }

                _hasAvailablePrinters = value;
                OnPropertyChanged(nameof(HasAvailablePrinters));
            }
        }

        /// <summary>
        /// Commands are created once, here. The async handlers are wrapped in lambdas, and Command
        /// does not await the tasks they return. The service's events are hooked for the lifetime
        /// of this object.
        /// </summary>
        public PrinterDiscoveryViewModel(IPrinterDiscoveryService printerDiscoveryService, IPrintService printService)
        {
            AvailablePrinters = new ObservableCollection<PrinterItemViewModel>();
            SelectPrinterCommand = new Command<PrinterItemViewModel>(i => OnSelectPrinter(i));
            ClearPrinterCommand = new Command(OnClearPrinter);
            TestPrinterCommand = new Command(() => OnTestPrinter());
            OkCommand = new Command(() => OnOk());
            CancelCommand = new Command(() => OnCancel());

            _printerDiscoveryService = printerDiscoveryService;
            _printerDiscoveryService.PrinterAdded += OnPrinterAdded;
            _printerDiscoveryService.Started += (object sender, EventArgs args) => IsSearching = true;
            _printerDiscoveryService.Stopped += (object sender, EventArgs args) => IsSearching = false;
            _printService = printService;
        }

        /// <summary>
        /// Sets the starting selection and the OK callback. SelectedPrinter is stored as given,
        /// without the placeholder text that OnSelectPrinter fills in.
        /// </summary>
        public void Init(InitObj initObj)
        {
            SelectedPrinter = initObj.SelectedPrinter;
            _printerChanged = initObj.PrinterChanged;
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Each appearance starts from an empty list, so the service fills it again from
            // scratch.
            AvailablePrinters.Clear();
            HasAvailablePrinters = false;
            _printerDiscoveryService.Start();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            // Discovery stops before the list is emptied, leaving nothing stale to show the next
            // time the view appears.
            _printerDiscoveryService.Stop();
            AvailablePrinters.Clear();
            HasAvailablePrinters = false;
        }

        /// <summary>
        /// Handles one discovered printer: it wraps the printer in an item that shares
        /// SelectPrinterCommand and inserts it in model order. A null printer is ignored.
        /// </summary>
        private void OnPrinterAdded(object sender, PrinterAddedEventArgs e)
        {
            Printer printer = e.Printer;
            if (printer == null)
            {
                return;
            }
            PrinterItemViewModel printerItemViewModel = new PrinterItemViewModel
            {
                Model = printer.Model,
                Location = printer.Location,
                UUID = printer.UUID,
                PrintUrl = printer.PrintUrl,
                SelectCommand = SelectPrinterCommand,
            };


            HasAvailablePrinters = true;

            // Finds the first entry whose Model sorts after the new one, ignoring case under the
            // current culture. With Alpha and Delta listed, a new beta compares greater only
            // against Delta, so it is inserted at Delta's index 1, giving Alpha, beta, Delta.
            // Equal models compare as 0, so a new entry goes after existing ones with the same
            // model.
            PrinterItemViewModel printerToAddAfter = AvailablePrinters.FirstOrDefault(p => string.Compare(p.Model, printer.Model, StringComparison.CurrentCultureIgnoreCase) > 0);
            if (printerToAddAfter == null)
            {
                // No entry sorts after the new one, as with a new Zeta or an empty list, so it
                // goes at the end.
                AvailablePrinters.Add(printerItemViewModel);
                return;
            }

            int addIndex = AvailablePrinters.IndexOf(printerToAddAfter);
            AvailablePrinters.Insert(addIndex, printerItemViewModel);
        }

        /// <summary>
        /// Selection stores a fresh copy, with placeholder text for an empty model or location, so
        /// the label shown for the choice is never blank. SelectCommand is not copied.
        /// </summary>
        private void OnSelectPrinter(PrinterItemViewModel i)
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                PrinterItemViewModel printerItemViewModel = new PrinterItemViewModel
                {
                    Model = string.IsNullOrEmpty(i.Model) ? Strings.PrinterDiscovery_UnknownModel : i.Model,
                    Location = string.IsNullOrEmpty(i.Location) ? Strings.PrinterDiscovery_UnknownLocation : i.Location,
                    UUID = i.UUID,
                    PrintUrl = i.PrintUrl
                };

                SelectedPrinter = printerItemViewModel;
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void OnClearPrinter()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                SelectedPrinter = null;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Prints the embedded badge page to the selected printer's PrintUrl and reports success or
        /// failure in a snackbar. With no selection it returns inside the try, so the finally still
        /// clears IsBusy.
        /// </summary>
        private async Task OnTestPrinter()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            { 
                if (SelectedPrinter == null)
                {
                    return;
                }

                string printDataString = LoadTestResource("DalnoZa.Resources.badge.html");
                var wasSuccessful = await _printService.Print(printDataString, SelectedPrinter.PrintUrl);
                // The boolean result of Print picks between the two localized messages.
                string message = wasSuccessful ? Strings.PrinterDiscovery_TestSucceededMessage : Strings.PrinterDiscovery_TestFailedMessage;
                MessageService.Send("ShowSnackbar", new ShowSnackbarPayload(ShowSnackbarPayload.Generic, message));
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reads a resource embedded in this assembly as text. The name must match the manifest
        /// resource name exactly.
        /// </summary>
        private string LoadTestResource(string resourceName)
        {
            using (Stream stream = GetType().Assembly.GetManifestResourceStream(resourceName))
                using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Passes the selection to the callback from Init, then closes the screen. The selection
        /// may be null after ClearPrinterCommand. If no callback was given, the call is skipped and
        /// the screen still closes.
        /// </summary>
        private async Task OnOk()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                _printerChanged?.Invoke(SelectedPrinter);
                await Navigator.Close();
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Closes without calling the callback, so no change made on this screen is passed back.
        /// </summary>
        private async Task OnCancel()
        {
            if (IsBusy)
            {
                return;
            }

            IsBusy = true;
            try
            {
                await Navigator.Close();
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
