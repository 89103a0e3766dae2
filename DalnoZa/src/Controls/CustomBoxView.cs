namespace DalnoZa.Controls
{
    /// <summary>
    /// The box the views draw backgrounds, separators and cards with.
    /// </summary>
    public class CustomBoxView : DrawableView
    {
    }
}
