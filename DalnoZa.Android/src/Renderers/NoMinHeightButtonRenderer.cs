/*
 * Renders Buttons that use NoMinHeightVisual with all of CustomButtonRenderer's behaviour, and
 * then removes the minimum height and width so the button can shrink to its content.
 */
using Android.Content;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Button), typeof(DalnoZa.Android.Renderers.NoMinHeightButtonRenderer), new[] { typeof(DalnoZa.Controls.NoMinHeightVisual) })]
namespace DalnoZa.Android.Renderers
{
    public class NoMinHeightButtonRenderer : CustomButtonRenderer
    {
        public NoMinHeightButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);
			
			if (e.NewElement is not null)
			{
				// Both the TextView minimums and the View minimums are set to zero, since either
				// pair alone would still hold the button at a minimum size.
				SetMinHeight(0);
				SetMinimumHeight(0);
				SetMinWidth(0);
				SetMinimumWidth(0);
			}
        }
    }
}
