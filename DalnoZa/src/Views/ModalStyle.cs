namespace DalnoZa.Views
{
    /// <summary>
    /// How a page is shown when navigated to: pushed (None), as a full-screen modal, as a modal over
    /// the current page, or pushed with a close icon in place of the back arrow.
    /// </summary>
    public enum ModalStyle
    {
        None,
        FullScreen,
        OverFullScreen,
        Close
    }
}
