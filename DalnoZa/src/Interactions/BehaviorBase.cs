/*
 * Base class for behaviors. It records the view it is attached to in AssociatedObject and keeps
 * the behavior's own BindingContext equal to that view's, so bindings declared on the behavior
 * resolve against the view's data. Attaching copies the current context and subscribes to
 * BindingContextChanged; detaching unsubscribes and clears AssociatedObject.
 */
using System;
using Xamarin.Forms;

namespace DalnoZa.Interactions
{
    public class BehaviorBase<T> : Behavior<T> where T : BindableObject
    {
        private T _associatedObject;
        public T AssociatedObject
        {
            get { return _associatedObject; }
            private set
            {
                if (!Equals(_associatedObject, value))
                {
                    _associatedObject = value;
                    OnPropertyChanged(nameof(AssociatedObject));
                }
            }
        }

        protected override void OnAttachedTo(T bindable)
        {
            base.OnAttachedTo(bindable);
            // Set before BindingContext below, because setting BindingContext runs the
            // OnBindingContextChanged override, which reads AssociatedObject.
            AssociatedObject = bindable;

            if (bindable.BindingContext != null)
            {
                BindingContext = bindable.BindingContext;
            }

            bindable.BindingContextChanged += OnBindingContextChanged;
        }

        protected override void OnDetachingFrom(T bindable)
        {
            base.OnDetachingFrom(bindable);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            AssociatedObject = null;
        }

        void OnBindingContextChanged(object sender, EventArgs e)
        {
            OnBindingContextChanged();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            BindingContext = AssociatedObject.BindingContext;
        }
    }
}
