/*
 * Collects a service request for a site location and submits it. Init must run first: it loads the
 * site, room or desk and location text, resets the form fields and fills the category and
 * subcategory lists that both picker commands read. The picker commands open a shared list
 * selector page whose callback writes the chosen id and name back into the bound properties.
 * Submit validates those properties, asks for confirmation and sends them through a resolved
 * ServiceNowSubmitCommand, then reports the result. IsBusy is shared by all three commands, so
 * only one can run at a time.
 */
using Xamarin.Forms.Xaml; 
using DalnoZa.Views.Shared.Lists; 
using DalnoZa.Services; 
using System.Collections.Generic; 
using System.Linq; 
using DalnoZa.Services.Navigation; 
using System.Threading.Tasks; 
using DalnoZa.Data.Http; 
using DalnoZa.Resources; 
using System; 
using Xamarin.Forms; 
using System.Windows.Input; 
 
namespace DalnoZa.Views.User 
{ 
	[XamlCompilation(XamlCompilationOptions.Compile)] 
	public partial class ServiceNowView : BaseView 
	{ 
		public ServiceNowView () 
		{ 
			InitializeComponent (); 
		} 
	} 
 
	/// <summary>
	/// Keeps the form state as bound properties. Each setter raises a change notification only when
	/// the value actually differs.
	/// </summary>
	public class ServiceNowViewModel : BaseViewModel 
	{ 
        /// <summary>
        /// One entry in the category picker. CategoryID is the key that subcategories point back
        /// to.
        /// </summary>
        public class ServiceNowCategory 
        { 
            public int CategoryID; 
            public string Category; 
            public int DisplayOrder; 
        } 
 
        /// <summary>
        /// One entry in the subcategory picker. CategoryID links it to its parent, and the
        /// subcategory picker shows only entries whose CategoryID matches the current _categoryID.
        /// </summary>
        public class ServiceNowSubCategory 
        { 
            public int CategoryID; 
            public int SubCategoryID; 
            public string SubCategory; 
            public int DisplayOrder; 
        } 
 
        private readonly IAlertService _alertService; 
        /// <summary>
        /// Both lists are null until Init fills them, so opening either picker before Init would
        /// fail on a null list.
        /// </summary>
        public List<ServiceNowCategory> _categories; 
        public List<ServiceNowSubCategory> _subCategories; 
 
		#region Bound Properties 
		public int _siteId { get { return _siteIdValue; } set { if (_siteIdValue != value) { _siteIdValue = value; RaisePropertyChanged(() => _siteId); } } } 
        public string _siteName { get => _siteNameValue; set { if (!string.Equals(_siteNameValue, value)) { _siteNameValue = value; RaisePropertyChanged(() => _siteName); } } } 
        public int _roomId { get => _roomIdValue; set { if (_roomIdValue != value) { _roomIdValue = value; RaisePropertyChanged(() => _roomId); } } } 
        public int _deskId { get => _deskIdValue; set { if (_deskIdValue != value) { _deskIdValue = value; RaisePropertyChanged(() => _deskId); } } } 
        public string _locationType { get => _locationTypeValue; set { if (!string.Equals(_locationTypeValue, value)) { _locationTypeValue = value; RaisePropertyChanged(() => _locationType); } } } 
        public string _location { get => _locationValue; set { if (!string.Equals(_locationValue, value)) { _locationValue = value; RaisePropertyChanged(() => _location); } } } 
		public string _issue { get => _issueValue; set { if (!string.Equals(_issueValue, value)) { _issueValue = value; RaisePropertyChanged(() => _issue); } } } 
        public string _telephone { get => _telephoneValue; set { if (!string.Equals(_telephoneValue, value)) { _telephoneValue = value; RaisePropertyChanged(() => _telephone); } } } 
        public int _categoryID { get => _categoryIDValue; set { if (_categoryIDValue != value) { _categoryIDValue = value; RaisePropertyChanged(() => _categoryID); } } } 
        public string _category { get => _categoryValue; set { if (!string.Equals(_categoryValue, value)) { _categoryValue = value; RaisePropertyChanged(() => _category); } } } 
        public int _subCategoryID { get => _subCategoryIDValue; set { if (_subCategoryIDValue != value) { _subCategoryIDValue = value; RaisePropertyChanged(() => _subCategoryID); } } } 
        public string _subCategory { get => _subCategoryValue; set { if (!string.Equals(_subCategoryValue, value)) { _subCategoryValue = value; RaisePropertyChanged(() => _subCategory); } } } 
        public ICommand SelectCategory { get => _selectCategory; private set { if (!Equals(_selectCategory, value)) { _selectCategory = value; RaisePropertyChanged(() => SelectCategory); } } }
        public ICommand SelectSubCategory { get => _selectSubCategory; private set { if (!Equals(_selectSubCategory, value)) { _selectSubCategory = value; RaisePropertyChanged(() => SelectSubCategory); } } }
        public ICommand SubmitCommand { get => _submitCommand; set { if (!Equals(_submitCommand, value)) { _submitCommand = value; RaisePropertyChanged(() => SubmitCommand); } } }
        public bool IsBusy { get => _isBusyValue; set { if (!Equals(_isBusyValue, value)) { _isBusyValue = value; RaisePropertyChanged(() => IsBusy); } } }


        #region Backing Values

        private int _siteIdValue = 0; 
        private string _siteNameValue = string.Empty; 
        private int _roomIdValue = 0; 
        private int _deskIdValue = 0; 
        /// <summary>
        /// Starts as the generic location label. Init replaces it with the room or desk label when
        /// one of those ids is set.
        /// </summary>
        private string _locationTypeValue = DalnoZa.Resources.Strings.ServiceNow_Location; 
        private string _locationValue = string.Empty; 
        private string _issueValue = string.Empty; 
        private string _telephoneValue = string.Empty; 
        private int _categoryIDValue = 0; 
        private string _categoryValue = string.Empty; 
        private int _subCategoryIDValue = 0; 
        private string _subCategoryValue = string.Empty; 
        private ICommand _selectCategory; 
        private ICommand _selectSubCategory; 
        private ICommand _submitCommand; 
        private bool _isBusyValue = false; 

        #endregion 
		#endregion 

        
        /// <summary>
        /// Carries the caller's location context into Init. A RoomId or DeskId of zero means that
        /// kind of location is not set.
        /// </summary>
        public class InitObj
		{ 
            public int SiteId { get; set; } 
            public string SiteName { get; set; } = string.Empty; 
            public int RoomId { get; set; } 
            public int DeskId { get; set; } 
            public string Location { get; set; } = string.Empty; 
		} 
 
		/// <summary>
		/// Each Command wraps an async handler without awaiting it, so Execute returns before the
		/// handler finishes. The IsBusy check at the top of each handler is what stops overlapping
		/// runs.
		/// </summary>
		public ServiceNowViewModel(IAlertService alertService) 
        { 
            SelectCategory = new Command(() => OnSelectCategory()); 
            SelectSubCategory = new Command(() => OnSelectSubCategory()); 
            SubmitCommand = new Command(() => OnSubmitRequest()); 
			_alertService = alertService;
		}


        public bool IsSubmitEnabled 
        { 
            get { return true; } 
        } 


		/// <summary>
		/// Opens the selector with the categories plus a leading "None" item with Id 0. The chosen
		/// item is written back through OnItemSelectedAction.
		/// </summary>
		private async Task OnSelectCategory() 
        { 
            // Ignores taps while another command is running, for example a second tap before the
            // selector page opens.
            if (IsBusy) return; 
            IsBusy = true; 
            try 
            { 
                // Marks the current category as selected by comparing ids, so the picker reopens
                // with the previous choice highlighted.
                var items = _categories.Select(t => new ListItemViewModel() { Id = t.CategoryID, Name = t.Category, IsSelected = (_categoryID == t.CategoryID) });
                // The "None" item is pushed to the front, so it always appears first with Id 0.
                // Choosing it sets _categoryID to 0 and _category to the None_List text.
                items = new[]{new ListItemViewModel(){Id = 0, Name = DalnoZa.Resources.Strings.None_List, IsSelected = _category == null}}.Concat(items);
                 
                var ins = new StringListSelectorViewModel.InitObj() 
                { 
                    Title = DalnoZa.Resources.Strings.ServiceNow_Category, 
                    Items = items.ToArray(), 
                    OnItemSelectedAction = new Action<ListItemViewModel>((i) => 
                    { 
                        // Changing category clears the subcategory, because a subcategory belongs
                        // to one category. For example, with category 1 and subcategory 2 chosen,
                        // picking category 2 resets _subCategoryID to 0 and _subCategory to "".
                        // Re-picking the same category keeps the subcategory.
                        if (_categoryID != i.Id) 
                        { 
                            _subCategoryID = 0; 
                            _subCategory = ""; 
                        } 
                        _categoryID = i.Id; 
                        _category = i.Name; 
                    }), 
                }; 
                await Navigator.Show<StringListSelectorViewModel>(ins); 
            }  
            finally  
            {  
                // Runs even if navigation throws, so the commands are not left blocked.
                IsBusy = false;  
            } 
        } 
 
        /// <summary>
        /// Same pattern as category selection, but limited to the subcategories of the current
        /// category.
        /// </summary>
        private async Task OnSelectSubCategory() 
        { 
            if (IsBusy) return; 
            IsBusy = true; 
            try 
            { 
                // The Where filter uses _categoryID at the moment the picker opens. With no
                // category chosen (id 0), no entries match and only the "None" item is listed.
                var items = _subCategories.Where(w => w.CategoryID == _categoryID).Select(t => new ListItemViewModel() { Id = t.SubCategoryID, Name = t.SubCategory, IsSelected = (_subCategoryID == t.SubCategoryID) });
                items = new[]{new ListItemViewModel(){Id = 0, Name = DalnoZa.Resources.Strings.None_List, IsSelected = _category == null}}.Concat(items);
                 
                var ins = new StringListSelectorViewModel.InitObj() 
                { 
                    Title = DalnoZa.Resources.Strings.ServiceNow_SubCategory, 
                    Items = items.ToArray(), 
                    OnItemSelectedAction = new Action<ListItemViewModel>((i) => 
                    { 
                        _subCategoryID = i.Id; 
                        _subCategory = i.Name; 
                    }), 
                }; 
                await Navigator.Show<StringListSelectorViewModel>(ins); 
            }  
            finally  
            {  
                IsBusy = false;  
            } 
        }       

        /// <summary>
        /// Runs the checks in order: validation, a yes/no confirmation, the network call, then the
        /// result dialogs. Each early exit resets IsBusy itself, because there is no finally block
        /// here.
        /// </summary>
        private async Task OnSubmitRequest() 
        { 
            if (IsBusy) return; 
            IsBusy = true; 

            // Validate shows its own error dialog, so on failure this method only releases IsBusy.
            if (!(await Validate())) { IsBusy = false; return; } 
 
            var message = DalnoZa.Resources.Strings.Dialog_ServiceNow_SubmitConfirmMessage; 
             
            if (!(await _alertService.DisplayAlert(DalnoZa.Resources.Strings.Dialog_ConfirmTitle, message, Strings.Yes, Strings.No))) { IsBusy = false; return; } 
 
            // A room takes priority over a desk. For example, RoomId 0 and DeskId 14 give
            // EntityTypeID 2 with EntityID 14, while RoomId 7 gives EntityTypeID 1 with EntityID 7
            // whatever the desk is.
            var request = new ServiceNowSubmitCommand.RequestModel() 
            { 
                UserID = 0,  
                Category = _category, 
                SubCategory = _subCategory, 
                SiteID = _siteId, 
                Telephone = _telephone, 
                Description = _issue,  
                EntityTypeID = (_roomId == 0) ? 2 : 1, 
                EntityID = (_roomId == 0) ? _deskId : _roomId, 
                EntityName = _location}; 
 
            // A fresh command is resolved for each submit. Its Request is set before Execute, and
            // Response is read afterwards.
            var command = ServiceLocator.Current.Resolve<ServiceNowSubmitCommand>(); 
            command.Request = request; 
            await command.Execute(); 
             
            var response = command.Response; 
            // A null response is reported as a connection error rather than as a server message.
            if (response == null)  
            { 
                await _alertService.DisplayAlert(DalnoZa.Resources.Strings.Dialog_ErrorTitle, DalnoZa.Resources.Strings.Dialog_ErrorMessage_Connection, DalnoZa.Resources.Strings.Dialog_OkButton); 
                IsBusy = false;  
                return; 
            } 
 
            // The server message is shown in both the error dialog and the success dialog, so it
            // is converted to plain line breaks first.
            var msg = CleanUpMessage(response.Message); 

            if (!response.Success)  
            { 
                await _alertService.DisplayAlert(DalnoZa.Resources.Strings.Dialog_ErrorTitle, msg, DalnoZa.Resources.Strings.Dialog_OkButton); 
                IsBusy = false;  
                return; 
            } 
 
            // On success the dialog is awaited before closing to the root, so the user sees the
            // message before the page is dismissed.
            await _alertService.DisplayAlert(DalnoZa.Resources.Strings.Dialog_ServiceNow_Success, msg, DalnoZa.Resources.Strings.Dialog_OkButton); 
            await Navigator.CloseToRoot(); 
            IsBusy = false; 
        } 
 
        /// <summary>
        /// Turns the three common HTML line-break spellings into newlines. For example,
        /// "Raised&lt;br /&gt;Ref 12" becomes "Raised", a newline, then "Ref 12".
        /// </summary>
        private string CleanUpMessage(string message) 
        { 
            return message.Replace("<br />", Environment.NewLine).Replace("<br/>", Environment.NewLine).Replace("<br>", Environment.NewLine);
        } 

        /// <summary>
        /// Collects the label of every missing mandatory field, rather than stopping at the first
        /// one, and shows them all in a single dialog. Returns false when anything is missing.
        /// </summary>
        private async Task<bool> Validate() 
        { 
            var errorMessages = new List<string>(); 
             
            if (string.IsNullOrWhiteSpace(_location)) { errorMessages.Add(DalnoZa.Resources.Strings.ServiceNow_Location); } 
            if (string.IsNullOrWhiteSpace(_category) || _category == "(none)") { errorMessages.Add(DalnoZa.Resources.Strings.ServiceNow_Category); } 
            if (string.IsNullOrWhiteSpace(_subCategory) || _subCategory == "(none)") { errorMessages.Add(DalnoZa.Resources.Strings.ServiceNow_SubCategory); } 
            if (string.IsNullOrWhiteSpace(_telephone)) { errorMessages.Add(DalnoZa.Resources.Strings.ServiceNow_Telephone); } 
 
            if (errorMessages.Count > 0)  
            { 
                // Starts with the mandatory-field heading and puts each label on its own line. For
                // example, an empty location and telephone produce the heading, then the Location
                // label, then the Telephone label.
                var sb = new System.Text.StringBuilder(DalnoZa.Resources.Strings.Dialog_ErrorMessage_Mandatory);  
                foreach (var message in errorMessages) 
                { 
                   sb.AppendLine(); 
                   sb.Append(message); 
                } 
                await _alertService.DisplayAlert(DalnoZa.Resources.Strings.Dialog_ErrorTitle, sb.ToString(), DalnoZa.Resources.Strings.Dialog_OkButton); 
                return false; 
            } 
 
            return true; 
        } 

        /// <summary>
        /// Resets the form for a new request. The issue, telephone, category and subcategory
        /// strings are cleared, but the category and subcategory ids are not.
        /// </summary>
        public void Init(InitObj initObj) 
        { 
            _siteId = initObj.SiteId; 
            _siteName = initObj.SiteName; 
            _roomId = initObj.RoomId; 
            _deskId = initObj.DeskId; 
            _siteName = initObj.SiteName; 
            _location = initObj.Location; 
            _issue = ""; 
            _telephone = ""; 
            _category = ""; 
            _subCategory = ""; 
             
            // Builds the picker contents in code. Subcategory ids are unique across all
            // categories, and each one is tied to its parent by CategoryID.
            _categories = new List<ServiceNowCategory>();
            _categories.Add(new ServiceNowCategory(){CategoryID = 1, Category = "Technology Issue", DisplayOrder = 1});
            _categories.Add(new ServiceNowCategory(){CategoryID = 2, Category = "Workspace Issue", DisplayOrder = 2});
            _subCategories = new List<ServiceNowSubCategory>();
            _subCategories.Add(new ServiceNowSubCategory(){CategoryID = 1, SubCategoryID = 1, SubCategory = "Broken Equipment", DisplayOrder = 1});
            _subCategories.Add(new ServiceNowSubCategory(){CategoryID = 1, SubCategoryID = 2, SubCategory = "Missing Equipment", DisplayOrder = 1});
            _subCategories.Add(new ServiceNowSubCategory(){CategoryID = 2, SubCategoryID = 3, SubCategory = "Broken Item", DisplayOrder = 1});
            _subCategories.Add(new ServiceNowSubCategory(){CategoryID = 2, SubCategoryID = 4, SubCategory = "Missing Item", DisplayOrder = 1});
            _subCategories.Add(new ServiceNowSubCategory(){CategoryID = 2, SubCategoryID = 5, SubCategory = "Cleaning Required", DisplayOrder = 1});

            // Chooses the location label by priority: room if RoomId > 0, otherwise desk if DeskId
            // > 0, otherwise the generic location label.
            if (_roomId > 0) { _locationType = DalnoZa.Resources.Strings.ServiceNow_Room; } 
            else if (_deskId > 0) { _locationType = DalnoZa.Resources.Strings.ServiceNow_Desk; } 
            else { _locationType = DalnoZa.Resources.Strings.ServiceNow_Location; } 
        } 

	}
}
