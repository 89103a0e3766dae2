/*
 * A selectable resource row whose woven change notification calls OnIsSelectedChanged by name
 * convention, forwarding each IsSelected change to the optional callback.
 */
using PropertyChanged;
using System;
using System.Runtime.CompilerServices;

namespace DalnoZa.Views.Screen
{
	[AddINotifyPropertyChangedInterface]
	public class FaultReportItemModel
	{
		public string Name { get; set; }
		public bool IsSelected { get; set; }
		public int ResourceId { get; set; }

		public Action IsSelectedChanged { get; set; }

		public void OnIsSelectedChanged()
		{
			IsSelectedChanged?.Invoke();
		}
	}
}
