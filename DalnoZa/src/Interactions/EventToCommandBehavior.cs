/*
 * A Xamarin.Forms behavior that hooks any named event of its view through reflection and turns
 * each raising into a command call. Attaching registers the handler for the current EventName and
 * detaching removes it. Changing EventName while attached moves the subscription from the old name
 * to the new one. The single delegate built on registration is kept so the exact same instance can
 * later be removed.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace DalnoZa.Interactions
{
    /// <summary>
    /// Runs Command when the control raises the event named EventName. The command gets
    /// CommandParameter when set, else the event args passed through Converter, else the raw event args.
    /// </summary>
    public class EventToCommandBehavior : BehaviorBase<View>
    {
        /// <summary>
        /// Its change callback rewires the subscription when the name changes while the behavior is
        /// attached.
        /// </summary>
        public static readonly BindableProperty EventNameProperty =
            BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null, propertyChanged: OnEventNameChanged);

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior), null);

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior), null);

        public static readonly BindableProperty ConverterProperty =
            BindableProperty.Create(nameof(Converter), typeof(IValueConverter), typeof(EventToCommandBehavior), null);

        /// <summary>
        /// RemoveEventHandler only removes the same delegate instance that was added, so it is kept
        /// here; null means nothing is registered.
        /// </summary>
        private Delegate _eventHandler;

        public string EventName
        {
            get { return (string)GetValue(EventNameProperty); }
            set { SetValue(EventNameProperty, value); }
        }

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public IValueConverter Converter
        {
            get { return (IValueConverter)GetValue(ConverterProperty); }
            set { SetValue(ConverterProperty, value); }
        }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            // Runs after the base call; RegisterEvent does nothing while AssociatedObject is null.
            RegisterEvent(EventName);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            // Removed before the base detach, the reverse of the attach order.
            DeregisterEvent(EventName);
            base.OnDetachingFrom(bindable);
        }

        private void RegisterEvent(string name)
        {
            // A blank name, or no attached view, registers nothing and raises no error.
            if (string.IsNullOrWhiteSpace(name) || AssociatedObject == null)
            {
                return;
            }

            EventInfo eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name);
            if (eventInfo == null)
            {
                // A name that is not an event of the view's runtime type, such as a misspelling,
                // fails loudly here.
                throw new ArgumentException($"EventToCommandBehavior: Can't register the '{name}' event.");
            }

            // OnEvent takes (object, object), so the delegate can bind to handler types whose
            // sender and args are reference types.
            MethodInfo methodInfo = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            _eventHandler = methodInfo.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(AssociatedObject, _eventHandler);
        }

        private void DeregisterEvent(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || _eventHandler == null || AssociatedObject == null)
            {
                return;
            }

            EventInfo eventInfo = AssociatedObject.GetType().GetRuntimeEvent(name);
            // If the event can no longer be found, the handler reference is still cleared.
            eventInfo?.RemoveEventHandler(AssociatedObject, _eventHandler);
            _eventHandler = null;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            if (Command == null)
            {
                return;
            }

            // CommandParameter wins when non-null. Otherwise a Converter turns the event args into
            // the parameter, and without one the raw args are passed. For example, with no
            // parameter and no converter, a TextChanged raising passes its TextChangedEventArgs.
            object parameter = CommandParameter ?? (Converter != null ? Converter.Convert(eventArgs, typeof(object), null, null) : eventArgs);

            // When CanExecute is false, the raising is ignored.
            if (Command.CanExecute(parameter))
            {
                Command.Execute(parameter);
            }
        }

        private static void OnEventNameChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var behavior = (EventToCommandBehavior)bindable;
            // Before attachment there is nothing to move; OnAttachedTo will register whatever name
            // is current by then.
            if (behavior.AssociatedObject == null)
            {
                return;
            }

            behavior.DeregisterEvent((string)oldValue);
            behavior.RegisterEvent((string)newValue);
        }
    }
}
