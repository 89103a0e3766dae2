/*
 * Backs a picker list of color items. The caller passes a title, the items and a selection
 * callback through Init. Tapping a ListColorViewModel row hands that item to the callback and then
 * closes the screen through Navigator. If Init has not run, the callback is null, so a tap only
 * closes the screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DalnoZa.Extensions;
using DalnoZa.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DalnoZa.Views.Shared.Lists
{
    [ViewType(typeof(ListSelectorView))]
    public class ColorListSelectorViewModel : BaseViewModel
    {
        private Action<ListColorViewModel> _onItemSelectedAction;
        
        public ListColorViewModel[] Items
        {
            get => _items;
            protected set
            {
                if (Equals(_items, value))
                    return;

                _items = value;

                OnPropertyChanged();
            }
        }

        public ICommand ItemTappedCommand
        {
            get => _itemTappedCommand;
            private set
            {
                if (Equals(_itemTappedCommand, value))
                    return;

                _itemTappedCommand = value;

                OnPropertyChanged();
            }
        }

        public string Title
        {
            get => _title;
            protected set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;

                OnPropertyChanged();
            }
        }

        private ICommand _itemTappedCommand;
        private string _title;
        private ListColorViewModel[] _items = Array.Empty<ListColorViewModel>();


        public ColorListSelectorViewModel()
        {
            // The lambda drops the Task that OnItemTapped returns, so the command does not wait
            // for the close to finish.
            ItemTappedCommand = new Command<ItemTappedEventArgs>(i => OnItemTapped(i));
        }

        public void Init(InitObj initObj)
        {
            Title           = initObj?.Title;
            // Copies the items into a new array. A null InitObj or null Items gives an empty array
            // instead of null, so Items stays non-null, as the field's initial value does.
            Items           = initObj?.Items?.ToArray() ?? Array.Empty<ListColorViewModel>();
            _onItemSelectedAction = initObj?.OnItemSelectedAction;
        }

        private async Task OnItemTapped(ItemTappedEventArgs e)
        {
            // A tap on a null item or on anything that is not a ListColorViewModel is ignored and
            // does not close the screen.
            if (!(e.Item is ListColorViewModel tappedItem))
                return;

            _onItemSelectedAction?.Invoke(tappedItem);
            
            await Navigator.Close();
        }

        public class InitObj
        {
            public Action<ListColorViewModel> OnItemSelectedAction {get; set; }
            public ListColorViewModel[] Items { get; set; }
            public string Title { get; set; }
        }
    }
}
