/*
 * Builds a resource dictionary that first loads its palette colors from the paired XAML. It then
 * assigns semantic role keys, such as toolbar, header, card, button and menu colors, to those
 * palette entries, so views can refer to a role instead of a raw color name.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Styles
{
    public partial class LegacyTheme : ResourceDictionary
    {
        public LegacyTheme()
        {
            // This call must come before the assignments below, because reading a palette key such
            // as White only succeeds once the XAML entries are loaded.
            InitializeComponent();

            // Toolbar colors
            this["ToolbarBackgroundColor"] = this["White"];
            // Each role key receives the palette value present at this moment, so replacing a
            // palette entry later leaves roles that were already assigned unchanged.
            this["ToolbarTextColor"] = this["BlueLagoon"];

            // Date picker colors
            this["HorizontalDatePickerBackgroundColor"] = this["Pelorous"];
            this["HorizontalDatePickerTextColor"] = this["White"];

            // View header colors
            this["ViewHeaderBackgroundColor"] = this["Cyprus"];
            this["ViewHeaderTextColor"] = this["White"];
            this["ViewHeaderAccentColor"] = this["Pelorous"];

            // Home card colors
            this["HomeCardSolidBackgroundColor"] = this["Cyprus"];
            this["HomeCardPartialBackgroundColor"] = this["CyprusSeventyPercent"];
            this["HomeCardPrimaryTextColor"] = this["White"];
            this["HomeCardPrimaryDullTextColor"] = this["WhiteSmoke"];
            this["HomeCardAccentTextColor"] = this["Pelorous"];
            this["HomeCardButtonBackgroundColor"] = this["Pelorous"];
            this["HomeCardButtonTextColor"] = this["White"];

            // Floating action button colors
            this["FloatingActionBackgroundColor"] = this["Pelorous"];
            // The cancel state takes BlueLagoon rather than the Pelorous used for the normal
            // action background, so the two button states get distinct colors.
            this["FloatingActionCancelBackgroundColor"] = this["BlueLagoon"];
            this["FloatingActionTextColor"] = this["White"];

            // Menu colors
            this["MenuHighlightBackgroundColor"] = this["ColumbiaBlue"];

            // Pull to refresh color
            this["PullToRefreshColor"] = this["Cyprus"];

            // Date dialog accent color
            this["DateDialogAccentColor"] = this["Pelorous"];

            // Entry cell colors
            this["EntryTextColor"] = this["Pelorous"];

            // Destructive action color
            this["DestructiveColor"] = this["Red"];
        }
    }
}
