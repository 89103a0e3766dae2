namespace DalnoZa.CheckIn2.ViewModels
{
    /// <summary>
    /// A view model behind a secret prompt: its view shakes on a wrong secret and moves on once
    /// the secret is validated.
    /// </summary>
    public interface IWithSecret
    {
        int InvalidSecretAttempts { get; }
        bool SecretValidated { get; }
    }
}
