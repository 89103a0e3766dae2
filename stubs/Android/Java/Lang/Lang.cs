// Stand-in for the java.lang classes of Mono.Android that the bindings and the Android head name.
// Plain stand-in with no Java VM behind it: only the called members, each giving its default.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/CharSequence", DoNotGenerateAcw = true)]
	public interface ICharSequence : IJavaObject
	{
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
	public interface IRunnable : IJavaObject
	{
		void Run ();
	}

	[Register ("java/lang/Cloneable", DoNotGenerateAcw = true)]
	public interface ICloneable : IJavaObject
	{
	}

	/// <summary>A Java string; it keeps the managed text it was made from.</summary>
	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value ?? throw new ArgumentNullException (nameof (value));
		}

		public override string ToString () => value;
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed class Class : Object
	{
		Class (Type type)
		{
			Type = type;
		}

		/// <summary>The managed type the class stands for.</summary>
		internal Type Type { get; }

		public static Class FromType (Type type)
		{
			if (type == null)
				throw new ArgumentNullException (nameof (type));
			return new Class (type);
		}

		/// <summary>The Java fields of the class: none can be read without a VM.</summary>
		public Reflect.Field[] GetDeclaredFields () => new Reflect.Field [0];
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw = true)]
	public sealed class Boolean : Object
	{
		public Boolean (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Void", DoNotGenerateAcw = true)]
	public sealed class Void : Object
	{
		Void ()
		{
		}
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw = true)]
	public partial class Thread : Object
	{
		public Thread (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Error", DoNotGenerateAcw = true)]
	public partial class Error : Throwable
	{
		public Error (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/System", DoNotGenerateAcw = true)]
	public sealed class JavaSystem : Object
	{
		JavaSystem ()
		{
		}

		public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
	}

	/// <summary>A boxed Java int, as an int stored where a Java object is taken (a view's Tag).</summary>
	[Register ("java/lang/Integer", DoNotGenerateAcw = true)]
	public sealed class Integer : Object
	{
		readonly int value;

		public Integer (int value)
		{
			this.value = value;
		}

		public int IntValue () => value;

		public override string ToString () => value.ToString ();
	}
}

namespace Java.Lang.Annotation
{
	[Register ("java/lang/annotation/Annotation", DoNotGenerateAcw = true)]
	public interface IAnnotation : IJavaObject
	{
		Class AnnotationType ();
	}
}

namespace Java.Lang.Ref
{
	[Register ("java/lang/ref/WeakReference", DoNotGenerateAcw = true)]
	public partial class WeakReference : Object
	{
		protected WeakReference (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}

namespace Java.Lang.Reflect
{
	[Register ("java/lang/reflect/Field", DoNotGenerateAcw = true)]
	public sealed class Field : Object
	{
		Field ()
		{
		}

		public string Name => null;
		public bool Accessible { get; set; }
		public void Set (Object obj, Object value) { }
	}
}
