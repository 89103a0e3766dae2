/*
 * Xamarin.Forms renderer that shows an AgendaDayView as a native RecyclerView driven by
 * AgendaDayAdapter and AgendaDayLayoutManager. The RecyclerView and layout manager are created
 * once, on the first non-null element, and then reused, while each element change gets a fresh
 * adapter that is filled at once. Changes to start time, end time or bookings rebuild all rows
 * through ResetAdapter; a change to Now refreshes only the first row through UpdateNow.
 */
using System.ComponentModel;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.View;
using AndroidX.RecyclerView.Widget;
using DalnoZa.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using ContextThemeWrapper = AndroidX.AppCompat.View.ContextThemeWrapper;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DalnoZa.Controls.AgendaDayView), typeof(DalnoZa.Android.Renderers.AgendaDayViewRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class AgendaDayViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<AgendaDayView, RecyclerView>
	{
		#region Fields
		private RecyclerView _recyclerView;
		private AgendaDayLayoutManager _layoutManager;

		private AgendaDayAdapter _adapter;
		#endregion

		#region Constructors
		public AgendaDayViewRenderer(Context context) : base(context)
		{
			
		}
		#endregion

		#region Properties
		private IElementController ElementController => Element;
		#endregion

		#region Methods
		protected override void OnElementChanged(ElementChangedEventArgs<AgendaDayView> e)
		{
			base.OnElementChanged(e);

			if (e.NewElement == null)
				return;

			if (_recyclerView == null)
			{
				_recyclerView = new RecyclerView(new ContextThemeWrapper(Context, Resource.Style.Custom_RecyclerView));
				// Tells RecyclerView that adapter changes do not change its own size, so it can
				// skip relayout of itself on content changes.
				_recyclerView.HasFixedSize = true;

				_layoutManager = new AgendaDayLayoutManager(Context);
				_recyclerView.SetLayoutManager(_layoutManager);

				SetNativeControl(_recyclerView);
			}

			_adapter = new AgendaDayAdapter();
			_recyclerView.SetAdapter(_adapter);

			ResetAdapter();
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == AgendaDayView.StartTimeProperty.PropertyName ||
				e.PropertyName == AgendaDayView.EndTimeProperty.PropertyName ||
				e.PropertyName == AgendaDayView.BookingsProperty.PropertyName)
			{
				ResetAdapter();
			}
			else if(e.PropertyName == AgendaDayView.NowProperty.PropertyName)
			{
				UpdateNow();
			}
		}

		private void ResetAdapter()
		{
			// The int casts truncate to whole hours, e.g. a start of 8:30 becomes 8 and an end of
			// 17:45 becomes 17, so hour rows run from 8:00 to 16:00.
			_adapter.Update((int)Element.StartTime.TotalHours, (int)Element.EndTime_MidnightSafe.TotalHours, Element.Now, Element.Bookings);
		}

		private void UpdateNow()
		{
			_adapter.UpdateNow(Element.Now);
		}
		#endregion
	}
}
