/*
 * Maps a Forms element's horizontal text alignment onto the gravity of a native Android button,
 * keeping the text vertically centered in every handled case. The alignment is read only once,
 * when the effect is attached. Detaching resets the button to fully centered gravity.
 */
using Android.Views;
using Android.Widget;
using DalnoZa.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Android.Widget.Button;
using TextAlignment = Xamarin.Forms.TextAlignment;

[assembly: Xamarin.Forms.ResolutionGroupName("DalnoZa")]
[assembly: Xamarin.Forms.ExportEffect(typeof(DalnoZa.Android.Effects.ButtonTextAlignmentEffect), "ButtonTextAlignmentEffect")]
namespace DalnoZa.Android.Effects
{
    public class ButtonTextAlignmentEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            // Controls that are not native buttons are left untouched.
            if (!(Control is Button renderer))
            {
                return;
            }

            // Any alignment value other than Center, Start or End leaves the gravity as it was.
            TextAlignment textAlignment = Element.GetHorizontalTextAlignment();

            // Center and Left are the supported text alignment values
            if (textAlignment == TextAlignment.Center)
            {
                renderer.Gravity = GravityFlags.CenterVertical | GravityFlags.CenterHorizontal;
            }
            else if (textAlignment == TextAlignment.Start)
            {
                renderer.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
            }
            else if (textAlignment == TextAlignment.End)
            {
                // End is mapped to the physical right edge, and Start to the physical left,
                // whatever the layout direction.
                renderer.Gravity = GravityFlags.CenterVertical | GravityFlags.Right;
            }
        }

        protected override void OnDetached()
        {
            if (!(Control is Button renderer))
            {
                return;
            }

            // This sets full centering rather than restoring whatever gravity the button had
            // before the effect was attached.
            renderer.Gravity = GravityFlags.Center;
        }
    }
}
