/*
 * Drives a printer-picking dialog for check-in. When the view appears it empties the printer list
 * and starts the injected discovery service. The service's Started and Stopped events toggle
 * IsSearching, and each PrinterAdded event becomes a PrinterItemViewModel inserted in order of
 * model name. Setting SelectedPrinter marks the matching item, writes the choice to the Printers
 * table of a DaldeVik context on a worker thread, waits briefly and then closes the dialog.
 * Disappearing stops discovery and empties the list again; CloseCommand closes without writing
 * anything.
 */
using System;
using DalnoZa.Data.Sql;
using DalnoZa.Services;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Views.CheckIn
{
    public class PrinterDiscoveryViewModel : BaseViewModel
    {
        public GridLength DialogHeight 
        {
            get => _dialogHeight;
            private set 
            {
                if(Equals(_dialogHeight, value))
                    return;
                    
                _dialogHeight = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Starts at 350, which the implicit conversion from a number turns into an absolute
        /// GridLength of that size.
        /// </summary>
        private GridLength _dialogHeight = 350;

        public PrinterItemViewModel SelectedPrinter 
        {
            get => _selectedPrinter;
            set 
            {
                if(Equals(_selectedPrinter, value))
                    return;
                
                _selectedPrinter = value;
                // HasSelectedPrinter is raised before OnSelectedPrinterChanged runs, and
                // SelectedPrinter after it. Because that method is async void, the setter resumes
                // once the item flags are updated and the first await is reached, not after saving
                // or closing.
                RaisePropertyChanged(() => HasSelectedPrinter);
                
                OnSelectedPrinterChanged();
                RaisePropertyChanged(() => SelectedPrinter);
            }
        }
        private PrinterItemViewModel _selectedPrinter = null;

        public bool HasSelectedPrinter => SelectedPrinter != null;

        public bool IsSearching 
        {
            get => _isSearching;
            private set 
            {
                if (_isSearching == value)
                    return;

                _isSearching = value;
                RaisePropertyChanged();
            }
        }
        private bool _isSearching = false;

        public bool IsBusy 
        {
            get => _isBusy;
            private set 
            {
                if (_isBusy == value)
                    return;

                _isBusy = value;
                RaisePropertyChanged();
            }
        }
        private bool _isBusy = false;

        public ObservableCollection<PrinterItemViewModel> AvailablePrinters 
        {
            get => _availablePrinters;
            private set 
            {
                if(Equals(_availablePrinters, value))
                    return;

                _availablePrinters = value;
                RaisePropertyChanged();
            }
        }
        private ObservableCollection<PrinterItemViewModel> _availablePrinters;

        /// <summary>
        /// Kept as its own flag rather than derived from the collection: it is set true by the
        /// first added printer and reset to false wherever the list is cleared.
        /// </summary>
        public bool HasAvailablePrinters 
        {
            get => _hasAvailablePrinters;
            private set 
            {
                if (_hasAvailablePrinters == value)
                    return;

                _hasAvailablePrinters = value;
                RaisePropertyChanged();
            }
        }
        private bool _hasAvailablePrinters = false;

        public ICommand SelectPrinterCommand 
        {
            get => _selectPrinterCommand;
            private set 
            {
                if(Equals(_selectPrinterCommand, value))
                    return;

                _selectPrinterCommand = value;
                RaisePropertyChanged();
            }
        }
        private ICommand _selectPrinterCommand;

        public ICommand CloseCommand 
        {
            get => _closeCommand;
            private set 
            {
                if(Equals(_closeCommand, value))
                    return;

                _closeCommand = value;
                RaisePropertyChanged();
            }
        }
        private ICommand _closeCommand;
        
        readonly IPrinterDiscoveryService _printerDiscoveryService;

        public PrinterDiscoveryViewModel(IPrinterDiscoveryService printerDiscoveryService) : base()
        {
            // The collection is created once here and afterwards only cleared and refilled, so
            // bindings keep the same instance.
            AvailablePrinters = new ObservableCollection<PrinterItemViewModel>();

            _printerDiscoveryService = printerDiscoveryService;
            _printerDiscoveryService.PrinterAdded += OnPrinterAdded;
            _printerDiscoveryService.Started += (sender, args) => 
            {
                IsSearching = true;
            };
            _printerDiscoveryService.Stopped += (sender, args) => 
            {
                IsSearching = false;
            };

            CloseCommand = new Command(() => 
            {
                // The returned task is discarded; repeated taps are stopped by the IsBusy check
                // inside OnClose.
                _ = OnClose();
            });
        }
        
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            
            // Results from an earlier visit are dropped before discovery restarts, so the list
            // shows only printers reported in this session.
            AvailablePrinters.Clear();
            HasAvailablePrinters = false;

            _printerDiscoveryService.Start();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();

            // Discovery is stopped before the list is emptied, leaving the dialog with no printers
            // and HasAvailablePrinters false.
            _printerDiscoveryService.Stop();
            
            AvailablePrinters.Clear();
            HasAvailablePrinters = false;
        }

        void OnPrinterAdded(object sender, PrinterAddedEventArgs e)
        {
            var printer = e.Printer;
            // Events without a printer are ignored, so HasAvailablePrinters is only set by a real
            // entry.
            if (printer == null)
                return;

            var item = new PrinterItemViewModel
            {
                Model = printer.Model,
                Location = printer.Location,
                UUID = printer.UUID,
                PrintUrl = printer.PrintUrl,
                SelectCommand = SelectPrinterCommand,
            };
            
            HasAvailablePrinters = true;
            
            // Keeps the list sorted by model. The new item goes before the first entry whose model
            // sorts after it, ignoring case in the current culture: with Alpha and Delta listed,
            // Delta sorts after beta, so beta is inserted at index 1. An entry with an equal model
            // stays ahead of the new one, and if none sorts after it, the item is appended.
            var foundItem = AvailablePrinters.FirstOrDefault(p => string.Compare(p.Model, printer.Model, System.StringComparison.CurrentCultureIgnoreCase) > 0);
            if(foundItem == null) 
            {
                AvailablePrinters.Add(item);
            } 
            else 
            {
                var index = AvailablePrinters.IndexOf(foundItem);
                AvailablePrinters.Insert(index, item);
            }
        }

        public async void OnSelectedPrinterChanged()
        {
            // Only the item that is the same instance as SelectedPrinter ends with IsSelected
            // true; a null selection clears every flag.
            foreach(var printer in AvailablePrinters)
            {
                printer.IsSelected = (printer == SelectedPrinter);
            } 

            // The write finishes before the delay and the close, so the choice is stored before
            // the dialog goes away; if it throws, the remaining steps are skipped.
            await WriteSettings();

            await Task.Delay(250);

            await Navigator.Close();
        }

        Task WriteSettings() => Task.Run(() =>
        {
            using (var context = new DaldeVik())
            {
                // Read once into a local because this runs on a worker thread, where the property
                // could change between the checks below.
                var selectedPrinter = SelectedPrinter;
                if (selectedPrinter == null)
                {
                    // With no selection, only the first stored row is removed, and changes are
                    // saved only if such a row existed.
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
                    // The first stored row is dropped when its Uuid differs from the chosen one. A
                    // row with the same Uuid is left for AddOrUpdate, which is keyed on UUID, with
                    // the lambda copying the four fields from the item onto the record.
                    if (printer != null && printer.Uuid != selectedPrinter.UUID)
                    {
                        context.Printers.Remove(printer);
                    }

                    context.Printers.AddOrUpdate(selectedPrinter, m => m.UUID, (r, m) =>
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

        async Task OnClose()
        {
            // A second close request while one is running returns at once; finally clears the flag
            // even if navigation throws.
            if (IsBusy)
                return;
                
            IsBusy = true;
            try{
                // The message is sent before navigation, so it goes out even when Navigator.Close
                // fails.
                MessageService.Send("AutoResetPulse");
                await Navigator.Close();
            } finally {
                IsBusy = false;
            }
        }
    }
}
