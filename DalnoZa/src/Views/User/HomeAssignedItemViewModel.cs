/*
 * Holds the display values of one assigned item as bindable properties. Each setter compares the
 * new value with the stored one, ordinally for strings, and returns early when they match, so the
 * inherited OnPropertyChanged runs only on a real change. The Area, Site and Title setters also
 * report their matching Show flag, which is computed on each read rather than stored.
 */
using System;
using DalnoZa.Data.Sql;

namespace DalnoZa.Views.User
{
    public class HomeAssignedItemViewModel : HomeItemViewModel
    {
        public int Id
        {
            get => _id;
            set
            {
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Date
        {
            get => _date;
            set
            {
                // Ordinal comparison is case-sensitive, so changing "a" to "A" counts as a change
                // and raises a notification.
                if (string.Equals(_date, value, StringComparison.Ordinal))
                    return;

                _date = value;
                OnPropertyChanged(nameof(Date));
            }
        }

        public string EntityName
        {
            get => _entityName;
            set
            {
                if (string.Equals(_entityName, value, StringComparison.Ordinal))
                    return;

                _entityName = value;
                OnPropertyChanged(nameof(EntityName));
            }
        }

        public string Area
        {
            get => _area;
            set
            {
                if (string.Equals(_area, value, StringComparison.Ordinal))
                    return;

                _area = value;
                // ShowArea has no setter or field of its own, so this call is the only notice sent
                // when its result may change; it is raised before the notice for Area itself.
                OnPropertyChanged(nameof(ShowArea));
                OnPropertyChanged(nameof(Area));
            }
        }

        public bool ShowArea
        {
            // Whitespace-only text counts as absent: "  " gives false, as do null and the initial
            // empty string.
            get => !string.IsNullOrWhiteSpace(Area);
        }

        public string Site
        {
            get => _site;
            set
            {
                if (string.Equals(_site, value, StringComparison.Ordinal))
                    return;

                _site = value;
                OnPropertyChanged(nameof(ShowSite));
                OnPropertyChanged(nameof(Site));
            }
        }
        public bool ShowSite
        {
            get => !string.IsNullOrWhiteSpace(Site);
        }

        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                OnPropertyChanged(nameof(ShowTitle));
                OnPropertyChanged(nameof(Title));
            }
        }

        public bool ShowTitle
        {
            get => !string.IsNullOrWhiteSpace(Title);
        }

        public string Icon
        {
            get => _icon;
            set
            {
                if (string.Equals(_icon, value, StringComparison.Ordinal))
                    return;

                _icon = value;
                OnPropertyChanged(nameof(Icon));
            }
        }

        public EntityType EntityType
        {
            get => _entityType;
            set
            {
                if (_entityType == value)
                    return;

                _entityType = value;
                OnPropertyChanged(nameof(EntityType));
            }
        }

        private int _id;
        /// <summary>
        /// Strings start empty rather than null, so every Show flag reads false until a non-blank
        /// value is set.
        /// </summary>
        private string _date = string.Empty;
        private string _entityName = string.Empty;
        private string _area = string.Empty;
        private string _site = string.Empty;
        private string _title = string.Empty;
        private string _icon = string.Empty;
        /// <summary>
        /// Holds default(EntityType) until set, and assigning that same value raises no
        /// notification.
        /// </summary>
        private EntityType _entityType;
    }
}
