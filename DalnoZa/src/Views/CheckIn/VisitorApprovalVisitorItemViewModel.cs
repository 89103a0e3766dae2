/*
 * Holds the visitor details shown for one entry in a check-in approval list, as bindable
 * properties on top of VisitorApprovalItemViewModel. Each setter first compares the incoming value
 * with the stored one and returns early when they match. Only a real change stores the value and
 * passes the property's name to OnPropertyChanged, so setting the same value repeatedly raises no
 * notifications.
 */
namespace DalnoZa.Views.CheckIn
{
    using System;

    /// <summary>
    /// Adds only visitor-specific fields; all change notification goes through the inherited
    /// OnPropertyChanged.
    /// </summary>
    public class VisitorApprovalVisitorItemViewModel : VisitorApprovalItemViewModel
    {
        private string visitorFullName;
        private string visitorCompany;
        private string visitorType;
        private string visitorLocation;
        /// <summary>
        /// Until first set this holds default(DateTime), DateTime.MinValue, and no setter converts
        /// values to UTC.
        /// </summary>
        private DateTime visitorDueTimeUtc;
        private string hostUserName;
        private string visitorMobile;
        private string visitorVehicleReg;

        public string VisitorFullName
        {
            get
            {
                return this.visitorFullName;
            }

            set
            {
                // Ordinal comparison is case-sensitive, so "Smith" replacing "SMITH" counts as a
                // change, while null replacing null is a no-op; null and an empty string are
                // treated as different.
                if (string.Equals(this.visitorFullName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorFullName = value;
                // The field is assigned before notifying, so a handler that reads the getter sees
                // the new value; nameof keeps the name passed in line with the property.
                this.OnPropertyChanged(nameof(this.VisitorFullName));
            }
        }

        public string VisitorCompany
        {
            get
            {
                return this.visitorCompany;
            }

            set
            {
                if (string.Equals(this.visitorCompany, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorCompany = value;
                this.OnPropertyChanged(nameof(this.VisitorCompany));
            }
        }

        public string VisitorType
        {
            get
            {
                return this.visitorType;
            }

            set
            {
                if (string.Equals(this.visitorType, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorType = value;
                this.OnPropertyChanged(nameof(this.VisitorType));
            }
        }

        public string VisitorLocation
        {
            get
            {
                return this.visitorLocation;
            }

            set
            {
                if (string.Equals(this.visitorLocation, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorLocation = value;
                this.OnPropertyChanged(nameof(this.VisitorLocation));
            }
        }

        public DateTime VisitorDueTimeUtc
        {
            get
            {
                return this.visitorDueTimeUtc;
            }

            set
            {
                // DateTime.Equals compares ticks only, not Kind, so a value with the same ticks
                // but a different Kind is treated as unchanged and the stored Kind is kept.
                if (DateTime.Equals(this.visitorDueTimeUtc, value))
                {
                    return;
                }

                this.visitorDueTimeUtc = value;
                this.OnPropertyChanged(nameof(this.VisitorDueTimeUtc));
            }
        }

        public string HostUserName
        {
            get
            {
                return this.hostUserName;
            }

            set
            {
                // Like the other string setters, this is case-sensitive, so changing only letter
                // case still raises a notification.
                if (string.Equals(this.hostUserName, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.hostUserName = value;
                this.OnPropertyChanged(nameof(this.HostUserName));
            }
        }

        public string VisitorMobile
        {
            get
            {
                return this.visitorMobile;
            }

            set
            {
                if (string.Equals(this.visitorMobile, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorMobile = value;
                this.OnPropertyChanged(nameof(this.VisitorMobile));
            }
        }

        public string VisitorVehicleReg
        {
            get
            {
                return this.visitorVehicleReg;
            }

            set
            {
                // A value differing only in spacing or case, such as "AB12 CDE" versus "ab12cde",
                // counts as a change here.
                if (string.Equals(this.visitorVehicleReg, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.visitorVehicleReg = value;
                this.OnPropertyChanged(nameof(this.VisitorVehicleReg));
            }
        }
    }
}
