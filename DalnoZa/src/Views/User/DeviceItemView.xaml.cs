/*
 * A Grid-based view that loads its XAML layout on construction, alongside a plain device record
 * holding an id, name and provisioned flag.
 */
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.User
{
    public partial class DeviceItemView : Grid
    {
        public DeviceItemView()
        {
            // Builds the children declared in the paired XAML markup.
            InitializeComponent();
        }
    }

    public class DeviceItemViewModel : INotifyPropertyChanged
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool IsProvisioned { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
