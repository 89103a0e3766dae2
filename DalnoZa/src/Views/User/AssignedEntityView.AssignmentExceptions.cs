/*
 * Keeps a wrap layout in step with the bound view model's AssignmentExceptions collection. Each
 * binding change unsubscribes from the previously observed collection, then subscribes a rebuild
 * handler to the new one and runs it once to show the current items. A rebuild replaces the
 * layout's children with one frame per AssignmentExceptionItemViewModel.
 */
using System.Collections.Specialized;
using DalnoZa.Models.None;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static DalnoZa.Models.Binder.AssignedEntity;

namespace DalnoZa.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AssignedEntityView : BaseView
    {
        private INotifyCollectionChanged subscribedAssignmentExceptions;
        /// <summary>
        /// Kept so the same delegate instance can be removed later, because a newly created
        /// delegate would not unsubscribe.
        /// </summary>
        private NotifyCollectionChangedEventHandler assignmentExceptionsHandler;
        public AssignedEntityView()
        {
            InitializeComponent();
        }

        protected override void OnBindingContextChanged()
        {
            // Null on first binding, or when the previous context was not an
            // AssignedEntityViewModel.
            if (subscribedAssignmentExceptions != null)
            {
                subscribedAssignmentExceptions.CollectionChanged -= assignmentExceptionsHandler;
                subscribedAssignmentExceptions = null;
            }
            if (this.BindingContext is AssignedEntityViewModel viewModel)
            {
                // The handler from the previous binding is detached before a new one is attached,
                // so each change triggers a single rebuild.
                assignmentExceptionsHandler = delegate
                {
                    // Any change, whatever its action, rebuilds everything, so resets and moves
                    // need no special handling.
                    WrapLayoutAssignmentExceptions.Children.Clear();

                    foreach (var assignmentException in viewModel.AssignmentExceptions)
                    {
                        // Items of other types are skipped and not shown.
                        if (assignmentException is AssignmentExceptionItemViewModel exceptionViewModel)
                        {
                            var frame = AssignmentException.AssignmentExceptionView(exceptionViewModel);
                            WrapLayoutAssignmentExceptions.Children.Add(frame);
                        }
                    }
                };
                viewModel.AssignmentExceptions.CollectionChanged += assignmentExceptionsHandler;
                subscribedAssignmentExceptions = viewModel.AssignmentExceptions;
                // Called directly with null arguments, which the handler ignores, to fill the
                // layout with the items already present.
                assignmentExceptionsHandler(null, null);
            }
            base.OnBindingContextChanged();
        }
    }
}
