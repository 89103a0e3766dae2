using Xamarin.Forms;

namespace DalnoZa.Effects
{
    /// <summary>
    /// Routes to the platform's ButtonTextAlignmentEffect, exported under the "DalnoZa" resolution group.
    /// </summary>
    public class ButtonTextAlignmentEffect : RoutingEffect
    {
        public ButtonTextAlignmentEffect() : base("DalnoZa.ButtonTextAlignmentEffect")
        {
        }
    }
}
