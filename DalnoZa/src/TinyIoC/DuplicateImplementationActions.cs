/*
 * Lists the options for a duplicate implementation: single registration, multiple registration, or
 * failure.
 */
namespace TinyIoC
{
  public enum DuplicateImplementationActions
  {
    RegisterSingle,
    RegisterMultiple,
    Fail
  }
}
