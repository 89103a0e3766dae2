using Xamarin.Forms;

namespace DalnoZa.Controls
{
    /// <summary>
    /// The root grid of a check-in screen with text entry; the platform head may give it its own
    /// renderer that keeps it above the soft keyboard.
    /// </summary>
    public class CheckInAboveKeyboardGrid : Grid
    {
    }
}
