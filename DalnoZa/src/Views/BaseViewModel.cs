using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using DalnoZa.Services;
using DalnoZa.Services.Navigation;
using PropertyChanged;

namespace DalnoZa.Views
{
    /// <summary>
    /// Base view model. It resolves the analytics and messaging services and logs a view each time
    /// its page appears.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        private INavigator navigator;
        protected INavigator Navigator
        {
            get => navigator;
            private set
            {
                if (Equals(navigator, value))
                {
                    return;
                }
                navigator = value;
                OnPropertyChanged();
            }
        }

        private IAnalyticsService analyticsSvc;
        protected IAnalyticsService AnalyticsService
        {
            get => analyticsSvc;
            private set
            {
                if (Equals(analyticsSvc, value))
                {
                    return;
                }
                analyticsSvc = value;
                OnPropertyChanged();
            }
        }

        private IMessageService msgSvc;
        protected IMessageService MessageService
        {
            get => msgSvc;
            private set
            {
                if (Equals(msgSvc, value))
                {
                    return;
                }
                msgSvc = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The services are set here, before derived constructors run, so derived constructors can
        /// use them.
        /// </summary>
        protected BaseViewModel()
        {
            // Made it so if you need the analytics service
            // you should prepare in the derrived constructor
            // memberwise property setting.
            AnalyticsService = ServiceLocator.Current.Resolve<IAnalyticsService>();
            MessageService = ServiceLocator.Current.Resolve<IMessageService>();
        }

        /// <summary>
        /// Navigator stays null until this is called.
        /// </summary>
        internal void SetNavigator(INavigator navigator)
        {
            Navigator = navigator;
        }

        public virtual void OnViewAppearing()
        {
            LogAnalyticsView();
        }

        public virtual void OnViewDisappearing()
        {
        }

        /// <summary>
        /// Example: "BookingViewModel" becomes "Booking". Every occurrence of "ViewModel" is
        /// removed, not only the suffix.
        /// </summary>
        protected virtual string GetViewNameForAnalytics()
        {
            return this.GetType().Name.Replace("ViewModel", "");
        }

        public virtual void LogAnalyticsView()
        {
            var viewName = GetViewNameForAnalytics();
            // A name that ends up empty, such as a type called just "ViewModel", is not tracked.
            if (string.IsNullOrEmpty(viewName))
            {
                return;
            }

            AnalyticsService.TrackView(viewName);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// All property change notices pass through this single raise point.
        /// </summary>
        [SuppressPropertyChangedWarnings]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Raises one change notice for each name, in the order given.
        /// </summary>
        protected void RaisePropertyChanged(params string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
            {
                OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Raises the change notice of the property the expression reads, e.g. () => Name.
        /// </summary>
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            OnPropertyChanged(GetPropertyName(property.Body));
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Stores the value and raises its change notice; an equal value changes nothing and
        /// returns false.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// Stores the value and, when it changed, raises the change notice of each property the
        /// expressions read, in order, so derived properties can be named with the one set.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, params Expression<Func<object>>[] properties)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            foreach (var property in properties)
            {
                OnPropertyChanged(GetPropertyName(property.Body));
            }
            return true;
        }

        private static string GetPropertyName(Expression body)
        {
            // A value-typed property read as object arrives wrapped in a conversion.
            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }
            return ((MemberExpression)body).Member.Name;
        }
    }
}
