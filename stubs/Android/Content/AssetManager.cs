// Stand-in for android.content.res.AssetManager of Mono.Android: the app's packaged assets, which
// on the headless device are the files in the assets/ folder beside the program.
using System;
using System.IO;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal AssetManager ()
		{
		}

		internal AssetManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>Opens an asset the app ships: a file in the assets/ folder beside the program.</summary>
		public Stream Open (string fileName) => new FileStream (Path.Combine (AppContext.BaseDirectory, "assets", fileName), FileMode.Open, FileAccess.Read);

		/// <summary>An asset for a media player to read; an asset the app does not ship is not found.</summary>
		public AssetFileDescriptor OpenFd (string fileName)
		{
			var path = Path.Combine (AppContext.BaseDirectory, "assets", fileName);
			return File.Exists (path) ? new AssetFileDescriptor (path) : throw new FileNotFoundException (fileName, path);
		}
	}

	[Register ("android/content/res/AssetFileDescriptor", DoNotGenerateAcw = true)]
	public partial class AssetFileDescriptor : Java.Lang.Object
	{
		internal AssetFileDescriptor (string path)
		{
			Path = path;
		}

		internal string Path { get; }
	}
}
