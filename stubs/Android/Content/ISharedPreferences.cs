// Stand-in for android.content.SharedPreferences of Mono.Android: the type that bound storage
// members take. Plain stand-in with no Java VM behind it.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/SharedPreferences", DoNotGenerateAcw = true)]
	public partial interface ISharedPreferences : IJavaObject
	{
	}
}
