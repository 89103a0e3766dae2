/*
 * Underlines Button text on top of CustomButtonRenderer by adding the underline paint flag each
 * time a new button arrives.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.FastRenderers;

namespace DalnoZa.Android.Renderers
{
	public class HyperlinkButtonRenderer : CustomButtonRenderer
	{
		public HyperlinkButtonRenderer(global::Android.Content.Context context) : base(context)
		{
		}

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged(e);
			
			if (e.NewElement != null)
			{
				this.PaintFlags |= global::Android.Graphics.PaintFlags.UnderlineText;
			}
		}
	}
}
