/*
 * Empty IVisual marker type with no members of its own.
 */
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    public class NoMinHeightVisual : IVisual
    {
    }
}
