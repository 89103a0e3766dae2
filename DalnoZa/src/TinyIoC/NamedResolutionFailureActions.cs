/*
 * Lists the options when a named resolution fails: attempt an unnamed resolution, or fail.
 */
namespace TinyIoC
{
  public enum NamedResolutionFailureActions
  {
    AttemptUnnamedResolution,
    Fail
  }
}
