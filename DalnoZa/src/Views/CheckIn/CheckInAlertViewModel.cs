/*
 * Backs a check-in confirmation dialog. Init copies the caller's texts, admin flag and callback
 * into the view model. Both commands route through HandleChoice, which sends a reset message,
 * closes navigation back to the root and then passes true for accept or false for cancel to the
 * callback.
 */
using System;

using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;


namespace DalnoZa.Views.CheckIn
{

  public class CheckInAlertViewModel : BaseViewModel
  {

    public class InitObj
    {
      public bool IsAdmin { get; set; }
      public Action<bool> OnChoiceAction { get; set; }
      public string Title { get; set; }
      public string Message { get; set; }
      public string Accept { get; set; }
      public string Cancel { get; set; }
    }


    #region Properties



    public string Title { get; protected set; }
    public string Message { get; protected set; }
    public string Accept { get; protected set; }
    public string Cancel { get; protected set; }
    public bool IsAdmin { get; protected set; }
    public Action<bool> OnChoiceAction { get; protected set; } 

    /// <summary>
    /// Fixed dialog height of 350, converted from the double literal.
    /// </summary>
    public new GridLength DialogHeight { get; private set; } = 350d;


    public ICommand CancelCommand { get; private set; }
    public ICommand AcceptCommand { get; private set; }
    public bool CancelNeeded { get; private set; }
    public new bool IsBusy { get; private set; }


    #endregion Properties




    #region Constructors
    public CheckInAlertViewModel()
    {
      this.CancelCommand = new Command(() => this.HandleChoice(false));
      this.AcceptCommand = new Command(() => this.HandleChoice(true));


    }


    /// <summary>
    /// Must run before either command fires, because HandleChoice invokes OnChoiceAction without a
    /// check. CancelNeeded ends up true only when Cancel text was supplied.
    /// </summary>
    public void Init(InitObj initObj)
    {
      this.Title = initObj?.Title;
      this.Message = initObj?.Message;
      this.Accept = initObj?.Accept;
      this.Cancel = initObj?.Cancel;
      this.OnChoiceAction = initObj.OnChoiceAction;
      this.CancelNeeded = true ;
      this.IsAdmin = initObj.IsAdmin;
      if (this.Cancel == null)
        this.CancelNeeded = false;
    }





    #endregion Constructors











    #region Helpers

    private async Task HandleChoice(bool choice)
    {
      // Ignores repeated taps while navigation is still being awaited.
      if (this.IsBusy) return;

      this.IsBusy = true;

      try
      {
        MessageService.Send("AutoResetPulse");
        await Navigator.CloseToRoot();
        // The callback runs only after CloseToRoot completes.
        this.OnChoiceAction(choice);

      }
      finally
      {
        // Reset in finally so a throw does not leave every later tap ignored.
        this.IsBusy = false;
      }
    }



    #endregion Helpers
  }
}
