using DalnoZa.Services;

namespace DalnoZa.Android.Services
{
    /// <summary>
    /// The soft keyboard of the Android head; shared code calls nothing on it.
    /// </summary>
    public class KeyboardController : IKeyboardController
    {
    }
}
