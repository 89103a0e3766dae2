/*
 * Holds one float and raises PropertyChanged for Value only when an assignment changes it, so
 * bound views can follow a shared offset.
 */
using System.ComponentModel;

namespace DalnoZa.Views.User
{
  public class SharedAvailabilityOffset : INotifyPropertyChanged
  {
    private float _Value;
    public float Value
    {
      get { return _Value; }
      set
      {
        // Equal assignments return early, so listeners never get a redundant notification.
        if (_Value == value) return;

        _Value = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Value)));
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChanged?.Invoke(this, eventArgs);
    }
  }
}
