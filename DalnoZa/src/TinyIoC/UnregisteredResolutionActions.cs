/*
 * Lists the options for an unregistered type: attempt resolution, fail, or generics only.
 */
namespace TinyIoC
{
  public enum UnregisteredResolutionActions
  {
    AttemptResolve,
    Fail,
    GenericsOnly
  }
}
