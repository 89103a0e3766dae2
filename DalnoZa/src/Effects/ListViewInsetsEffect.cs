using Xamarin.Forms;

namespace DalnoZa.Effects
{
    /// <summary>
    /// Routes to the platform's ListViewInsetsEffect, exported under the "DalnoZa" resolution group.
    /// </summary>
    public class ListViewInsetsEffect : RoutingEffect
    {
        public ListViewInsetsEffect() : base("DalnoZa.ListViewInsetsEffect")
        {
        }
    }
}
