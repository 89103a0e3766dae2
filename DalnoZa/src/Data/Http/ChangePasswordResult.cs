/*
 * How a password change ended; PasswordNotValid is kept apart from a general Failure.
 */
namespace DalnoZa.Data.Http
{
    public enum ChangePasswordResult
    {
        Success,
        Failure,
        PasswordNotValid,
    }
}
