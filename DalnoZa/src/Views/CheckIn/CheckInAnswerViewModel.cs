/*
 * Holds a check-in question's display text, payload and booking visitor ID, raising change
 * notifications.
 */
using PropertyChanged;


namespace DalnoZa.Views.CheckIn
{
  [AddINotifyPropertyChangedInterface]
  public class CheckInAnswerViewModel
  {

    public object Data { get; set; }

    public string DisplayQuestion { get; internal set; }

    public int BookingVisitorID { get; internal set; }
  }
}
