namespace DalnoZa.Controls
{
    /// <summary>
    /// Where a check box or radio button puts its mark across its width.
    /// </summary>
    public enum HorizontalContentAlignment
    {
        Start,
        Center,
        End
    }
}
