namespace DalnoZa.Utilities
{
    public interface IFilePathProvider
    {
        /// <summary>
        /// The folder that downloaded user images are kept in.
        /// </summary>
        string UserImagesPath { get; }
    }
}
