using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// The scroll view inside a CheckInAboveKeyboardGrid; the platform head may give it its own
    /// renderer.
    /// </summary>
    public class CheckInAboveKeyboardScrollView : ScrollView
    {
    }
}
