using Xamarin.Forms;

namespace DalnoZa.Effects
{
    /// <summary>
    /// Routes to the platform's AccessibilityValueEffect, exported under the "DalnoZa" resolution group.
    /// </summary>
    public class AccessibilityValueEffect : RoutingEffect
    {
        public AccessibilityValueEffect() : base("DalnoZa.AccessibilityValueEffect")
        {
        }
    }
}
