/*
 * Holds the current device-selector filter and turns it into a sequence of chip models for
 * display. A filter counts as default when no site is chosen, the current portal matches the
 * default one, and no provision status is set.
 */
using System.Collections.Generic;
using DalnoZa.Views.Shared.Chips;
using DalnoZa.Resources;

namespace DalnoZa.Views.User
{
    public class DeviceSelectorFilterState
    {
        public bool? ProvisionStatus { get; set; }
        public string Site { get; set; }
        public string[] AllSites { get; set; }
        public Portal DefaultPortal { get; set; }
        public Portal CurrentPortal { get; set; }
        public Portal[] AllPortals { get; set; }

        /// <summary>
        /// Portals are compared by Id through null-conditional access, so two null portals count as
        /// equal, while a null portal against a set one does not.
        /// </summary>
        public bool IsDefault => 
            Site == null && 
            CurrentPortal?.Id == DefaultPortal?.Id && 
            !ProvisionStatus.HasValue;

        /// <summary>
        /// A title chip comes first only when some filter is active, followed by status, then
        /// portal, then site chips. For example, ProvisionStatus true with Site "North" and
        /// matching portals yields a title chip, the provisioned header, then "North".
        /// </summary>
        public IEnumerable<FilterChipModel> AsChips()
        {
            if (!IsDefault)
            {
                yield return new FilterChipTitleModel
                {
                    Text = Strings.FilterChips_Title
                };
            }

            // True shows the provisioned header and false the unprovisioned one; null adds no
            // chip.
            if (ProvisionStatus is bool provStat)
            {
                yield return new FilterChipStringModel
                {
                    Text = provStat ? Strings.DeviceSelector_ProvisionedHeader : Strings.DeviceSelector_UnprovisionedHeader
                };
            }

            if (CurrentPortal?.Id != DefaultPortal?.Id)
            {
                yield return new FilterChipStringModel
                {
                    Text = CurrentPortal?.Name
                };
            }

            if (Site != null)
            {
                yield return new FilterChipStringModel
                {
                    Text = Site
                };
            }
        }

        public class Portal
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }
    }
}
