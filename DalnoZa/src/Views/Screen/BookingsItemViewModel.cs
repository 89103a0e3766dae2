using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace DalnoZa.Views.Screen
{
    public class BookingsItemViewModel : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [GeneratedCode("PropertyChanged.Fody", "3.2.1.0")]
        [DebuggerNonUserCode]
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler val = PropertyChanged;
            if (val != null)
            {
                val(this, eventArgs);
            }
        }

        private string localTime;

        public string LocalTime
        {
            get
            {
                return localTime;
            }
            set
            {
                if (!string.Equals(localTime, value, StringComparison.Ordinal))
                {
                    localTime = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(LocalTime)));
                }
            }
        }

        private string icon;

        public string Icon
        {
            get
            {
                return icon;
            }
            set
            {
                if (!string.Equals(icon, value, StringComparison.Ordinal))
                {
                    icon = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Icon)));
                }
            }
        }

        private string name;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                if (!string.Equals(name, value, StringComparison.Ordinal))
                {
                    name = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Name)));
                }
            }
        }
    }
}
