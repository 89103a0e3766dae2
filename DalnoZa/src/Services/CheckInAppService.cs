/*
 * Runs the app in a check-in kiosk mode like its sibling, but also drives a top-of-minute timer.
 * It themes the app by swapping the whole resource dictionary rather than setting single colors.
 * OnStart keeps the screen on, starts the auto-reset service and the timer, picks a theme from the
 * first stored check-in config, and then starts a sync if one is due. OnSleep stops both services
 * and releases the screen, and OnResume restarts them without picking the theme again or checking
 * the sync.
 */
using System;
using System.Linq;
using DalnoZa.Data.Sql;
using DalnoZa.Data.Sync;
using DalnoZa.Styles;
using DalnoZa.Views.Shared.Snackbars;
using Microsoft.EntityFrameworkCore;
using Xamarin.Essentials;
using Xamarin.Forms;
using Application = Xamarin.Forms.Application;

namespace DalnoZa.Services
{
    public class CheckInAppService : AppService
    {
        private readonly ISettingsService _settingsService;
        private static readonly TimeSpan SyncInterval = TimeSpan.FromHours(6);

        public CheckInAppService(ISettingsService settingsService)
        {
            _settingsService = settingsService;
        }

        public override void OnStart()
        {
            base.OnStart();

            // Kept on while this mode runs and turned off again in OnSleep.
            DeviceDisplay.KeepScreenOn = true;

            SnackbarController.Animation = SnackbarAnimation.FromTop;
            ServiceLocator.Current.Resolve<ICheckInAutoResetService>().Start();
            // Started and stopped together with the auto-reset service in every lifecycle method,
            // so the two stay in step.
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Start();

            // Picked from local data before SyncIfRequired runs, so a theme changed by that sync
            // takes effect only on a later OnStart, because OnResume does not pick the theme
            // again.
            SetThemeFromConfig();

            SyncIfRequired();
        }

        public override void OnResume()
        {
            base.OnResume();

            DeviceDisplay.KeepScreenOn = true;
            // Resume restarts both services but leaves the theme and sync untouched.
            ServiceLocator.Current.Resolve<ICheckInAutoResetService>().Start();
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Start();
        }

        public override void OnSleep()
        {
            base.OnSleep();

            DeviceDisplay.KeepScreenOn = false;
            ServiceLocator.Current.Resolve<ICheckInAutoResetService>().Stop();
            // Stopped here so it does not run between sleep and resume.
            ServiceLocator.Current.Resolve<ITopOfMinuteTimer>().Stop();
        }

        private void SetThemeFromConfig()
        {
            // The context is created and disposed within this method, so it does not outlive theme
            // selection.
            using (var dbContext = new DaldeVik())
            {
                // Only the first row is used, and AsNoTracking reads it without change tracking
                // because it is never written back.
                var config = dbContext.CheckInConfigs.AsNoTracking().FirstOrDefault();
                // Matching uses the lowercased ThemeName, so casing in the database does not
                // matter but spacing does; a name with a leading space matches no label and falls
                // to default. A null config or null ThemeName gives null, which also goes to
                // default.
                switch (config?.ThemeName?.ToLower())
                {
                    // Labels must be all lowercase to ever match. The chosen class need not share
                    // the label's wording, as here, so the label is what the stored name has to
                    // equal.
                    case "checkinlloydstheme":
                        // Assigning a new dictionary replaces all application resources, including
                        // any entries set before this call.
                        Application.Current.Resources = new CheckInSyvazaTheme();
                        break;
                    // Labels must be unique because the compiler rejects duplicate cases, so each
                    // stored name selects exactly one theme.
                    case "checkincalextheme":
                        Application.Current.Resources = new CheckInPelbemexTheme();
                        break;
                    case "checkinlorvereltheme":
                        Application.Current.Resources = new CheckInLorveRelTheme();
                        break;
                    case "checkinsollarexnorthplazatheme":
                        Application.Current.Resources = new CheckInSollaRexNorthPlazaTheme();
                        break;
                    case "checkinsollarexsouthplazatheme":
                        Application.Current.Resources = new CheckInSollaRexSouthPlazaTheme();
                        break;
                    case "checkinsollarex90whitfieldtheme":
                        Application.Current.Resources = new CheckInSollaRex90WhitfieldTheme();
                        break;
                    case "checkinseltalortheme":
                        Application.Current.Resources = new CheckInSeltalorTheme();
                        break;
                    case "checkinmivalintheme":
                        Application.Current.Resources = new CheckInMivaLinTheme();
                        break;
                    // No prefix is stripped or assumed. This label has no check-in prefix, so the
                    // stored name must not have one either.
                    case "velrerialvabextheme":
                        Application.Current.Resources = new VelreRialvabexTheme();
                        break;
                    case "checkinsylaveltheme":
                        Application.Current.Resources = new CheckInSylaVelTheme();
                        break;
                    case "checkinsolmetiatheme":
                        Application.Current.Resources = new CheckInSolmeTiaTheme();
                        break;
                    case "checkinfenlavotheme":
                        Application.Current.Resources = new CheckInFenlaVoTheme();
                        break;
                    // Here the class is named differently from the label. Renaming the class
                    // changes nothing for stored configs, but changing the label breaks configs
                    // that store this name.
                    case "checkinyougovtheme":
                        Application.Current.Resources = new CheckInNorrerioTheme();
                        break;
                    case "checkintorleriatheme":
                        Application.Current.Resources = new CheckInTorleRiaTheme();
                        break;
                    // These numbered labels differ only in their digits, and each maps to its own
                    // class; some class names follow the label and some do not.
                    case "velreriacedarrapidsia6300theme":
                        Application.Current.Resources = new CheckInBelsaLor6300Theme();
                        break;
                    case "velreriacedarrapidsia6350theme":
                        Application.Current.Resources = new CheckInBelsaLor6350Theme();
                        break;
                    // Here the label and the class follow the same wording.
                    case "velreriacedarrapidsia6910theme":
                        Application.Current.Resources = new VelreRiaCedarRapidsIA6910Theme();
                        break;
                    case "velreriacedarrapidsia6400theme":
                        Application.Current.Resources = new CheckInBelsaLor6400Theme();
                        break;
                    case "velreriahiawathaia750theme":
                        Application.Current.Resources = new VelreRiaHiawathaIA750Theme();
                        break;
                    case "velrerialouisvilletheme":
                        Application.Current.Resources = new VelreRiaLouisvilleTheme();
                        break;
                    case "velreriastpaultheme":
                        Application.Current.Resources = new VelreRiaStPaulTheme();
                        break;
                    case "velreriaharrisontheme":
                        Application.Current.Resources = new VelreRiaHarrisonTheme();
                        break;
                    case "velreriajohnscreektheme":
                        Application.Current.Resources = new VelreRiaJohnsCreekTheme();
                        break;
                    // Mapped to a differently named class, so the label cannot be inferred from
                    // the class name.
                    case "velreriastpetetheme":
                        Application.Current.Resources = new CheckInNorbeBexTheme();
                        break;
                    case "velreriaplanotheme":
                        Application.Current.Resources = new VelreRiaPlanoTheme();
                        break;
                    case "velreriadenvertheme":
                        Application.Current.Resources = new VelreRiaDenverTheme();
                        break;
                    case "velreriachicagotheme":
                        Application.Current.Resources = new VelreRiaChicagoTheme();
                        break;
                    case "velreriasanfranciscotheme":
                        Application.Current.Resources = new VelreRiaSanFranciscoTheme();
                        break;
                    case "velreriatorontotheme":
                        Application.Current.Resources = new CheckInMimeVikTheme();
                        break;
                    // A new theme needs a new lowercase label here; without one, its stored name
                    // falls to the default theme.
                    case "checkinnexustheme":
                        Application.Current.Resources = new CheckInNexusTheme();
                        break;
                    case "checkinlanviviklondontheme":
                        Application.Current.Resources = new CheckInLanvivikLondonTheme();
                        break;
                    case "checkinlanvivikpeterboroughtheme":
                        Application.Current.Resources = new CheckInLanvivikPeterboroughTheme();
                        break;
                    case "checkinlanvivikcardifftheme":
                        Application.Current.Resources = new CheckInLanvivikCardiffTheme();
                        break;
                    case "checkinlanvivikmanchestertheme":
                        Application.Current.Resources = new CheckInLanvivikManchesterTheme();
                        break;
                    case "checkinlanvivikbanburytheme":
                        Application.Current.Resources = new CheckInLanvivikBanburyTheme();
                        break;
                    case "checkinlanvivikleedstheme":
                        Application.Current.Resources = new CheckInLanvivikLeedsTheme();
                        break;
                    case "checkinlanvivikreadingtheme":
                        Application.Current.Resources = new CheckInLanvivikReadingTheme();
                        break;
                    case "checkinlanvivikwilmslowtheme":
                        Application.Current.Resources = new CheckInLanvivikWilmslowTheme();
                        break;
                    case "checkinvaltaviotheme":
                        Application.Current.Resources = new CheckInValtaVioTheme();
                        break;
                    case "checkinsollelioctheme":
                        Application.Current.Resources = new CheckInSollelioCTheme();
                        break;
                    // These six labels share a stem and differ only in their suffix. Each must be
                    // stored in full because there is no partial matching.
                    case "checkinlordadexhptheme":
                        Application.Current.Resources = new CheckInLordaDexHPTheme();
                        break;
                    case "checkinlordadexseptheme":
                        Application.Current.Resources = new CheckInLordaDexSEPTheme();
                        break;
                    case "checkinlordadexnctheme":
                        Application.Current.Resources = new CheckInLordaDexNCTheme();
                        break;
                    case "checkinlordadexnmtheme":
                        Application.Current.Resources = new CheckInLordaDexNMTheme();
                        break;
                    case "checkinlordadexsctheme":
                        Application.Current.Resources = new CheckInLordaDexSCTheme();
                        break;
                    case "checkinlordadexsmtheme":
                        Application.Current.Resources = new CheckInLordaDexSMTheme();
                        break;
                    case "checkinvaltetixtheme":
                        Application.Current.Resources = new CheckInValteTixTheme();
                        break;
                    case "checkintelvivextheme":
                        Application.Current.Resources = new CheckInTelviVexTheme();
                        break;
                    case "checkincitizentheme":
                        Application.Current.Resources = new CheckInCitizenTheme();
                        break;
                    // These three short labels map to classes whose names do not follow them.
                    case "checkinrbkctheme":
                        Application.Current.Resources = new CheckInRENTARIOTheme();
                        break;
                    case "checkinnihrtheme":
                        Application.Current.Resources = new CheckInRENRIZATheme();
                        break;
                    case "checkinrsbgtheme":
                        Application.Current.Resources = new CheckInEVLEMEXTheme();
                        break;
                    case "checkinsybenextheme":
                        Application.Current.Resources = new CheckInSybeNexTheme();
                        break;
                    case "checkinbravorotheme":
                        Application.Current.Resources = new CheckInBravoRoTheme();
                        break;
                    // Any unknown name, null config or null ThemeName ends here, so a typo in the
                    // stored name shows the default theme instead of failing.
                    default:
                        Application.Current.Resources = new CheckInDefaultTheme();
                        break;
                }
            }
        }

        private void SyncIfRequired()
        {
            var lastSyncUtc = _settingsService.GetDateTime("lastSyncUtc");

            // Example: a last sync at 20:00 UTC plus six hours gives 02:00, so at 01:30 the next
            // day the method returns. A missing timestamp always proceeds.
            if (lastSyncUtc != null &&
                lastSyncUtc.Value.Add(SyncInterval) > DateTime.UtcNow)
            {
                return;
            }

            // Resolved only when a sync is due, so while the data is recent the sync manager is
            // never touched.
            var syncManager = ServiceLocator.Current.Resolve<ISyncManager>();

            // Does not start a second run while one is already going.
            if (syncManager.IsRunning) return;

            syncManager.Start();
        }
    }
}
