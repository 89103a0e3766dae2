// Stand-in for android.content.res.AssetManager of Mono.Android: the type that bound members which
// read packaged assets take. Plain stand-in with no Java VM behind it.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal AssetManager (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}
}
