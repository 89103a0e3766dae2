using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// The grid of a CollectionView item; the platform head may give it its own renderer.
    /// </summary>
    public class CollectionViewItemGridFix : Grid
    {
    }
}
