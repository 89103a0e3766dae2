using DalnoZa.Annotations;
using DalnoZa.Controls;
using DalnoZa.Models;
using DalnoZa.Views.Shared.Chips;
using Xamarin.Forms;

namespace DalnoZa.Views.User
{
    public partial class BookDeskSelectorView : BaseView
    {
        /// <summary>
        /// Bindings resolve against a BookDeskSelectorViewModel set as the binding context.
        /// </summary>
        public BookDeskSelectorView()
        {
            // Named elements like FloorplanView stay null until this call.
            InitializeComponent();
        }
    }
}
