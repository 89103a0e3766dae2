using System.IO;
using DalnoZa.Utilities;
using Xamarin.Essentials;

namespace DalnoZa.Android.Utilities
{
    /// <summary>
    /// Keeps downloaded user images in a folder of the app's data directory.
    /// </summary>
    public class FilePathProvider : IFilePathProvider
    {
        public string UserImagesPath => Directory.CreateDirectory(Path.Combine(FileSystem.AppDataDirectory, "UserImages")).FullName;
    }
}
