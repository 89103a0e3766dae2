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
	}
}
