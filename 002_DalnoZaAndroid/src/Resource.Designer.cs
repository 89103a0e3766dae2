#pragma warning disable 1591

namespace DalnoZa.Android
{
	/// <summary>
	///  This should be the last file in the resource chain.
	/// 
	///  DO NOT MODIFY THIS FILE! It is auto-generated during build, and all modifications may be lost.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
