/*
 * Registered as the Android renderer for CarouselPage so that page swiping can be turned off. When
 * the renderer gets its element, it reads the element's IsSwipeEnabled value and passes it to
 * SetEnableGesture.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using DalnoZa.Android.Extensions;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.CarouselPage), typeof(DalnoZa.Android.Renderers.CustomCarouselPageRenderer))]
namespace DalnoZa.Android.Renderers
{
	public class CustomCarouselPageRenderer : CarouselPageRenderer
	{
		private const int TouchSlop = 8;		
		public CustomCarouselPageRenderer(Context context) : base(context)
		{

		}

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<CarouselPage> e)
		{
			base.OnElementChanged(e);
			UpdateIsSwipeEnabled();
		}

		private void UpdateIsSwipeEnabled()
		{
			var isSwipeEnabled = Element.GetIsSwipeEnabled();
			// Swiping follows the element's setting.
			this.SetEnableGesture(isSwipeEnabled);
		}
	}
}
