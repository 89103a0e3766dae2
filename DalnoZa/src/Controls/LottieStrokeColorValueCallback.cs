/*
 * Adds nothing to LottieColorValueCallback; only its type tells them apart.
 */
namespace DalnoZa.Controls
{
    public class LottieStrokeColorValueCallback : LottieColorValueCallback
    {
    }
}
