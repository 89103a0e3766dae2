// Stand-in for android.util.AttributeSet of Mono.Android: the layout attributes a view is inflated
// with. Plain stand-in with no Java VM behind it.
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", DoNotGenerateAcw = true)]
	public partial interface IAttributeSet : IJavaObject
	{
		string GetAttributeValue (string namespaceURI, string name);
	}
}
