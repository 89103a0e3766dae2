using DalnoZa.Models.None;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static DalnoZa.Models.Binder.AssignedEntity;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignedEntityView : BaseView
    {
        public AssignedEntityView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            if (this.BindingContext is AssignedEntityViewModel viewModel)
            {
                // The handler is attached on every binding-context change and is never detached,
                // so a view model bound more than once gets one extra rebuild per binding.
                viewModel.AssignmentExceptions.CollectionChanged += delegate
                {
                    // Clearing first means every change, even a single add or remove, rebuilds the
                    // whole list from the collection.
                    WrapLayoutAssignmentExceptions.Children.Clear();

                    foreach (var assignmentException in viewModel.AssignmentExceptions)
                    {
                        // Items of any other type are skipped and get no frame.
                        if (assignmentException is AssignmentExceptionItemViewModel exceptionViewModel)
                        {
                            var frame = AssignmentException.AssignmentExceptionView(exceptionViewModel);
                            WrapLayoutAssignmentExceptions.Children.Add(frame);
                        }
                    }
                };
            }
            base.OnBindingContextChanged();
        }
    }
}
