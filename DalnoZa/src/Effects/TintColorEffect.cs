using Xamarin.Forms;

namespace DalnoZa.Effects
{
    /// <summary>
    /// Routes to the platform's TintColorEffect, exported under the "DalnoZa" resolution group.
    /// </summary>
    public class TintColorEffect : RoutingEffect
    {
        public TintColorEffect() : base("DalnoZa.TintColorEffect")
        {
        }
    }
}
