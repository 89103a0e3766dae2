/*
 * Scanner step of check-in, whose back and OK actions hand off to Controller and return its task.
 */
using System.Threading.Tasks;
using DalnoZa.Resources;

namespace DalnoZa.Views.CheckIn2 {
  public class CheckInScanerViewModel : CheckInTemplatedViewModel {
    public const string Id = "scaner";
    public Task OnBack() {
      return Controller.CheckInScaner_Back();
    }

    /// <summary>
    /// Passes the scan result through unchanged.
    /// </summary>
    public Task OnOk(string scanResult) {
      return Controller.CheckInScaner_Ok(scanResult);
    }
    public string Prompt { get; set; }

    public CheckInScanerViewModel() {
    }
  }
}
