/*
 * Builds the view's controls, then gives each new view its own AssignedEntityVM instance as
 * binding context.
 */
using DalnoZa.ViewModel.User;

namespace DalnoZa.Views.User
{
    /// <inheritdoc />
    public partial class AssignedEntityView : BaseView
    {
        /// <inheritdoc />
        public AssignedEntityView()
        {
            InitializeComponent();
            BindingContext = new AssignedEntityVM();
        }
    }
}
