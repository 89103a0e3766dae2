namespace DalnoZa.Services
{
    /// <summary>
    /// The platform's soft keyboard; registered by the platform head, no shared code calls it.
    /// </summary>
    public interface IKeyboardController
    {
    }
}
