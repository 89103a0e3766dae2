/*
 * Opens an expanded settings panel inside the parent Grid when expand is clicked, and keeps it
 * until that panel's OnHide clears it, so leaving the page can hide it without animation.
 */
using DalnoZa.Resources;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.CheckIn
{
    public partial class SettingsPanelCollapsed : Grid
    {
        /// <summary>
        /// Set only while an expanded panel is open.
        /// </summary>
        private SettingsPanelExpanded _expanded;

        public SettingsPanelCollapsed()
        {
            InitializeComponent();
        }

        private void Expand_Clicked(object sender, EventArgs e)
        {
            // The expanded panel is shown in the parent, so any other host throws.
            if (!(Parent is Grid parent))
            {
                throw new Exception("Expected Parent to be a Grid");
            }

            _expanded = new SettingsPanelExpanded
            {
                OnHide = () =>
                {
                    // Once cleared, OnViewDisappearing skips hiding this panel.
                    _expanded = null;
                }
            };

            _expanded.Show(parent, animate: true);
        }

        public void OnViewDisappearing()
        {
            if (_expanded != null)
            {
                _expanded.Hide(animate: false);
            }
        }
    }
}
