namespace DalnoZa.Data.Http
{
    /// <summary>
    /// How a password sign-in ended; the values after Error come from the reply's x-reason header.
    /// </summary>
    public enum LoginResult
    {
        Success,
        Failure,
        Error,
        PasswordChangeRequired,
        MigratedToV3,
        UserNotEnabled,
        PortalNotEnabled,
        InvalidPortal,
    }
}
