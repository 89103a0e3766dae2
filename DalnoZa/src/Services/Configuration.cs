/*
 * Holds one named environment's service endpoints, image URI format strings and feature toggles,
 * as deserialized from the embedded configuration list; Indicator is the username suffix that
 * selects it.
 */
using System.Collections.Generic;

namespace DalnoZa.Services
{
    public class Configuration : IConfiguration
    {
        public string Name { get; set; }
        public string Indicator { get; set; }

        public string ApiBaseUri { get; set; }
        public string AuthBaseUri { get; set; }
        public string AppClientId { get; set; }
        public string AppReturnUri { get; set; }

        public string FloorplanImageUriFormatString { get; set; }
        public string DeskImageUriFormatString { get; set; }
        public string RoomImageUriFormatString { get; set; }
        public string LogoBaseUriFormatString { get; set; }

        public Dictionary<string, bool> FeatureToggles { get; set; } = new Dictionary<string, bool>();

        public bool IsFeatureToggleEnabled(string name)
        {
            // Unknown names count as off; a toggle is on only when it is present and set to true.
            return FeatureToggles.TryGetValue(name, out bool result) && result;
        }
    }
}
