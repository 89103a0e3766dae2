/*
 * Collects LottieValueCallback items, which XAML content fills through the Callbacks content
 * property. Added items are parented to the container and their property changes are watched;
 * removed items are unparented and unwatched. Collection edits and item property changes all raise
 * PropertyChanged for Callbacks, so a single listener learns of any edit. The container's binding
 * context is pushed down to every item.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Xamarin.Forms;

namespace DalnoZa.Controls
{
    [ContentProperty(nameof(Callbacks))]
    public class LottieValueCallbacks : Element
    {
        readonly ObservableCollection<LottieValueCallback> _callbacks = new ObservableCollection<LottieValueCallback>();

        public LottieValueCallbacks() => _callbacks.CollectionChanged += OnCollectionChanged;

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Items get this element's binding context so their bindings resolve against the same
            // source.
            for (var i = 0; i < Callbacks.Count; i++)
                SetInheritedBindingContext(Callbacks[i], BindingContext);
        }

        public IList<LottieValueCallback> Callbacks => _callbacks;

        void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var view = item as LottieValueCallback;
                    view.Parent = null;
                    if (view != null)
                        view.PropertyChanged -= OnItemPropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var view = item as LottieValueCallback;
                    view.Parent = this;
                    if (view != null)
                        view.PropertyChanged += OnItemPropertyChanged;
                }
            }

            // Raised after every add, remove, replace or reset so listeners can re-read the whole
            // list.
            OnPropertyChanged(nameof(Callbacks));
        }
        
        void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(Callbacks));
        }
    }
}
