/*
 * Builds a grouped, selectable list of sites for a ListSelectorView, filtered by the service type
 * given to Init, and marks the site whose id is stored under "currentSiteId". Init has to run
 * before the view appears, because Refresh reads both _serviceType and _selectedSiteId. Tapping a
 * site stores its id and sends CurrentSiteChanged. If the site already has details, the view
 * closes at once. Otherwise the site is flagged and saved, a progress popup is shown and a sync is
 * started, and the popup and the view close when the SyncComplete message arrives.
 */
using DalnoZa.Data.Http;
using DalnoZa.Data.Sql;
using DalnoZa.Views.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using DalnoZa.Services.Navigation;
using DalnoZa.Views.Shared.Lists;
using DalnoZa.Data.Sync;
using DalnoZa.Services;

namespace DalnoZa.Views.User
{
  [ViewType(typeof(ListSelectorView))]
  public class SiteSelectorViewModel : BaseViewModel
  {
    private readonly ISettingsService _settingsService;
    private readonly IPopupService _popupService;
    private readonly ISyncManager _syncManager;
    /// <summary>
    /// A null value applies no single-service filter, so Refresh lists sites that offer any of the
    /// three services.
    /// </summary>
    private ServiceType? _serviceType = null;
    /// <summary>
    /// When this is null, no item starts out selected.
    /// </summary>
    private int? _selectedSiteId = null;

    public object[] Items { get; protected set; } = Array.Empty<object>();
    public System.Windows.Input.ICommand ItemTappedCommand { get; private set; }
    public string Title { get; protected set; }

    public SiteSelectorViewModel(ISettingsService settingsService, IPopupService popupService, ISyncManager syncManager)
    {
      _settingsService = settingsService;
      _popupService = popupService;
      _syncManager = syncManager;

      Title = Resources.Strings.SiteSelector_Title;

      ItemTappedCommand = new Command<ItemTappedEventArgs>(e =>
      {
        OnItemTapped(e);
      });
    }

    public void Init(NavObj navObj)
    {
      _serviceType = navObj.ServiceType;

      _selectedSiteId = _settingsService.GetInt("currentSiteId");
    }

    public override void OnViewAppearing()
    {
      base.OnViewAppearing();

      Refresh();
    }

    /// <summary>
    /// Runs the query on a background task and builds one flat list of group headers, each followed
    /// by its sites and then a trailing spacer. Items is replaced only when the whole build
    /// succeeds. On an exception the error is tracked and Items keeps its previous array.
    /// </summary>
    private async Task Refresh()
    {
      await Task.Run(() =>
      {
        try
        {
          List<object> items = new List<object>();

          using (var context = new Data.Sql.DaldeVik())
          {
            IQueryable<Data.Sql.Site> query = context.Sites
              .Include(s => s.SiteGroup) // load SiteGroup with each site
              ;
            if (_serviceType == ServiceType.Room)
            {
              query = query.Where(s => s.ServiceRoom == true);
            }
            else if (_serviceType == ServiceType.Desk)
            {
              query = query.Where(s => s.ServiceDesk == true);
            }
            else if (_serviceType == ServiceType.ParkingSpace)
            {
              query = query.Where(s => s.ServiceParking == true);
            }
            else
            {
              // Covers a null service type and any value not matched above.
              query = query.Where(s => s.ServiceRoom == true || s.ServiceDesk == true || s.ServiceParking == true);
            }

            // group sites by their group/zone (site groups/zones that have no sites -- no services checked -- are not included)
            var siteGroups = query
              .Where(s=>s.SiteGroup != null) // only include sites with a group
              .AsNoTracking()
              .ToArray()
              .GroupBy(s => new SiteGroupKey(s.SiteGroup.Id, s.SiteGroup.Name))
              .OrderBy(kvp => kvp.Key.Name);

            // Groups are ordered by name and sites by name within each group. For example, group B
            // holding s2 and group A holding s1 and s3 give: header A, s1, s3, header B, s2,
            // spacer.
            foreach(var siteGroup in siteGroups)
            {
              items.Add(new ListGroupViewModel() { Name = siteGroup.Key.Name });

              foreach (var s in siteGroup.OrderBy(s=>s.Name))
              {
                items.Add(new ListItemViewModel()
                {
                  Id = s.Id,
                  Name = s.Name,
                  IsSelected = _selectedSiteId.HasValue && _selectedSiteId.Value == s.Id
                });
              }
            }
          }

          // add a little blank space at the end of the list
          items.Add(new ListSpaceViewModel() { Height = 40 });

          Items = items.ToArray();
        }
        catch (Exception ex)
        {
          AnalyticsService.TrackError(ex);
        }
      });
    }

    private async Task OnItemTapped(ItemTappedEventArgs e)
    {
      // Group headers and the spacer are not ListItemViewModel, so tapping them does nothing.
      ListItemViewModel item = e.Item as ListItemViewModel;
      if (item == null) return;

      using (var context = new Data.Sql.DaldeVik())
      {
        var site = context.Sites.Find(item.Id);
        // If the site no longer exists in the database, the selection and the stored id stay as
        // they are.
        if (site == null) return;

        foreach (ListItemViewModel itemViewModel in Items.OfType<ListItemViewModel>())
        {
          // The reference comparison leaves only the tapped item selected.
          itemViewModel.IsSelected = (itemViewModel == item);
        }

        _settingsService.SetInt("currentSiteId", item.Id);
        MessageService.Send("CurrentSiteChanged");

        // if we've already received details for this site, simply close this view
        if(site.SyncDetails)
        {
          await Navigator.Close(); // close this view
          return;
        }

        // otherwise, we need to inform the user that we'll be syncing details for this site
        await _popupService.Show(Navigator, typeof(ProgressMessageViewModel), new ProgressMessageViewModel.NavObj()
        {
          Message = Resources.Strings.SiteSelector_SyncMessage
        });

        // mark this site to SyncDetails
        site.SyncDetails = true; // mark this site to sync details
        // Saving the flag means a later tap on this site takes the close-at-once path above.
        context.SaveChanges();

        // listen for sync complete event
        MessageService.SubscribeOnSynchronizationContext(this, nameof(MessageTokens.SyncComplete), () =>
        {
          SyncComplete();
        });

        // start our sync operation
        _syncManager.Start();
      }
    }

    /// <summary>
    /// Unsubscribing first keeps any later SyncComplete message from closing the views again.
    /// </summary>
    private async Task SyncComplete()
    {
      // after sync has completed, close this dialog box
      MessageService.Unsubscribe(this, nameof(MessageTokens.SyncComplete));

      await _popupService.Close();
      await Navigator.Close(); // close this view
    }

    public class NavObj
    {
      public ServiceType? ServiceType { get; set; }
    }

    /// <summary>
    /// Equality comes from Tuple, so sites whose groups share both Id and Name fall into one group.
    /// </summary>
    public class SiteGroupKey : Tuple<int, string>
    {
      public int Id => Item1;
      public string Name => Item2;

      public SiteGroupKey(int id, string name) : base(id, name) { }
    }
  }
}
