/*
 * Holds a resource's type, detail and display order, and builds one label from them for the view;
 * the PropertyChanged weaver adds change notification.
 */
using PropertyChanged;
namespace DalnoZa.Views.Floor
{
    [AddINotifyPropertyChangedInterface]
    public class ResourceItemViewModel
    {
        public string ResourceType { get; set; }
        public string ResourceDetail { get; set; }
        public int DisplayOrder { get; set; }
        public string Display
        {
            get
            {
                // Both parts are joined with " - ", e.g. "Printer" and "Ink" give "Printer - Ink";
                // otherwise the non-empty one is returned, or an empty string, never null.
                if (!string.IsNullOrEmpty(ResourceType) && !string.IsNullOrEmpty(ResourceDetail))
                    return ResourceType + " - " + ResourceDetail;
                else if (!string.IsNullOrEmpty(ResourceType))
                    return ResourceType;
                else if (!string.IsNullOrEmpty(ResourceDetail))
                    return ResourceDetail;
                else
                    return string.Empty;
            }
        }
    }
}
