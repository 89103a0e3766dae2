using Xamarin.Forms;

namespace DalnoZa.Effects
{
    /// <summary>
    /// Routes to the platform's IsReadyAnimatedEffect, exported under the "DalnoZa" resolution group.
    /// </summary>
    public class IsReadyAnimatedEffect : RoutingEffect
    {
        public IsReadyAnimatedEffect() : base("DalnoZa.IsReadyAnimatedEffect")
        {
        }
    }
}
