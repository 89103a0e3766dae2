// Stand-in for kotlin.jvm.functions of the Kotlin standard library's binding
// (Xamarin.Kotlin.StdLib, which no registry serves for this target): the function types that the
// scanning SDK's navigator hands back. Plain stand-in.
using Android.Runtime;

namespace Kotlin.Jvm.Functions
{
	[Register ("kotlin/jvm/functions/Function1", "", "")]
	public interface IFunction1 : IJavaObject
	{
	}

	[Register ("kotlin/jvm/functions/Function2", "", "")]
	public interface IFunction2 : IJavaObject
	{
	}
}
