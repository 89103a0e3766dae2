/*
 * Event data for a selection change, holding the flag that says whether the full polygon is
 * selected.
 */
using System;
using Android.Runtime;

namespace IO.Lorvovo.Sdk.UI.View.Edit
{
	public class SelectedPolygonStateChangedEventArgs : global::System.EventArgs
	{

		public SelectedPolygonStateChangedEventArgs (bool isFullPolygonSelected)
		{
			this.isFullPolygonSelected = isFullPolygonSelected;
		}

		bool isFullPolygonSelected;
		public bool IsFullPolygonSelected {
			get { return isFullPolygonSelected; }
		}
	}
}
