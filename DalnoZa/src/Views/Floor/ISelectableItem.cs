namespace DalnoZa.Views.Floor
{
    /// <summary>
    /// A row of a SelectorView: its text and whether it is the current choice.
    /// </summary>
    public interface ISelectableItem
    {
        string Display { get; }
        bool IsSelected { get; }
    }
}
