/*
 * Holds one row of the floor plan search results. The row has a display name, an id and a
 * selectable flag, each of which raises a change notification, plus a kind fixed at construction
 * as desk, user or room.
 */
using System;

namespace DalnoZa.Views.User
{
    public class FloorplanSearchResultsItemViewModel : BaseViewModel
    {
        private string name;
        private bool isSelectable;
        private int id;
        
        /// <summary>
        /// None sets no kind flag, so IsDesk, IsUser and IsRoom all stay false.
        /// </summary>
        public enum ResultType
        {
            None,
            Desk,
            User,
            Room
        }

        /// <summary>
        /// The kind flags are get-only, so the one set here cannot change later.
        /// </summary>
        public FloorplanSearchResultsItemViewModel(ResultType resultType)
        {
            switch (resultType)
            {
                case ResultType.Desk:
                    IsDesk = true;
                    break;
                case ResultType.User:
                    IsUser = true;
                    break;
                case ResultType.Room:
                    IsRoom = true;
                    break;
            }
        }

        public string Name
        {
            get => name;
            set
            {
                // The comparison is ordinal, so a name that differs only in case still counts as a
                // change and notifies.
                if (String.Equals(name, value, StringComparison.Ordinal)) return;
                name = value;

                NotifyPropertyChanged(nameof(Name));
            }
        }

        public bool IsSelectable
        {
            get => isSelectable;
            set
            {
                if (isSelectable == value) return;
                isSelectable = value;

                NotifyPropertyChanged(nameof(IsSelectable));
            }
        }

        public bool IsDesk { get; }
        public bool IsRoom { get; }
        public bool IsUser { get; }

        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;

                NotifyPropertyChanged(nameof(Id));
            }
        }
    }
}
