using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// The scroll view the views use; the platform head may give it its own renderer.
    /// </summary>
    public class CustomScrollView : ScrollView
    {
    }
}
