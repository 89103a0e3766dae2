/*
 * Holds one area entry for a bound list. Setting Selected to true reports the item through
 * OnSelected, unless the change comes through SetSelected_SuppressOnSelected.
 */
using System;
using PropertyChanged;

namespace DalnoZa.Views.Shared
{
    [AddINotifyPropertyChangedInterface]
    public class FloorplanAreaItemViewModel
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string RoomFloorplanUri { get; set; }

        public string DeskFloorplanUri { get; set; }

        public bool Selected { get; set; }

        public Action<FloorplanAreaItemViewModel> OnSelected { get; set; }

        /// <summary>
        /// PropertyChanged.Fody calls this after Selected changes, so clearing the selection never
        /// fires OnSelected.
        /// </summary>
        public void OnSelectedChanged()
        {
            if (Selected && !_suppressOnSelected)
            {
                OnSelected?.Invoke(this);
            }
        }

        private bool _suppressOnSelected;

        public void SetSelected_SuppressOnSelected(bool selected)
        {
            _suppressOnSelected = true;
            // The finally block clears the flag even if the assignment throws, so later selections
            // still notify.
            try
            {
                Selected = selected;
            }
            finally
            {
                _suppressOnSelected = false;
            }
        }
    }
}
