// Stand-in for the java.io classes of Mono.Android that the bindings name. Plain stand-in with no
// Java VM behind it: the types exist so that bound members can take and return them.
using System;
using Android.Runtime;

namespace Java.IO
{
	[Register ("java/io/Serializable", DoNotGenerateAcw = true)]
	public interface ISerializable : IJavaObject
	{
	}

	[Register ("java/io/File", DoNotGenerateAcw = true)]
	public partial class File : Java.Lang.Object, ISerializable
	{
		public File (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	/// <summary>A file written through Java: with no Java VM behind it, the bytes reach nothing.</summary>
	[Register ("java/io/FileOutputStream", DoNotGenerateAcw = true)]
	public partial class FileOutputStream : Java.Lang.Object
	{
		public FileOutputStream (string name, bool append)
		{
		}

		public void Write (byte [] b)
		{
		}

		public void Flush ()
		{
		}

		public void Close ()
		{
		}
	}
}
