/*
 * Photo step of check-in, forwarding back and OK to Controller and returning its task.
 */
using System.Threading.Tasks;

namespace DalnoZa.Views.CheckIn2 {
  public class PhotoViewModel : CheckInTemplatedViewModel {
    public const string Id = "photo";
    public Task OnBack() {
      return Controller.Photo_Back();
    }

    /// <summary>
    /// Hands the photo string to Controller unchanged.
    /// </summary>
    public Task OnOk(string photoBase64) {
      return Controller.Photo_Ok(photoBase64);
    }

    public PhotoViewModel() {
    }
  }
}
