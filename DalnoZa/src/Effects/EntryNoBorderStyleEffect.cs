using Xamarin.Forms;

namespace DalnoZa.Effects
{
    /// <summary>
    /// Routes to the platform's EntryNoBorderStyleEffect, exported under the "DalnoZa" resolution group.
    /// </summary>
    public class EntryNoBorderStyleEffect : RoutingEffect
    {
        public EntryNoBorderStyleEffect() : base("DalnoZa.EntryNoBorderStyleEffect")
        {
        }
    }
}
