/*
 * Lists the two animation directions for a snackbar: from top or from bottom.
 */
namespace DalnoZa.Views.Shared.Snackbars
{
    public enum SnackbarAnimation
    {
        FromTop,

        FromBottom
    }
}
