// Stand-in for the java.util classes of Mono.Android that the bindings name. Plain stand-in with
// no Java VM behind it: the types exist so that bound members can take and return them.
using System;
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Date", DoNotGenerateAcw = true)]
	public partial class Date : Java.Lang.Object
	{
		public Date (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}

namespace Java.Util.Concurrent
{
	[Register ("java/util/concurrent/ThreadFactory", DoNotGenerateAcw = true)]
	public interface IThreadFactory : IJavaObject
	{
		Java.Lang.Thread NewThread (Java.Lang.IRunnable r);
	}
}

namespace Java.Util.Concurrent.Atomic
{
	[Register ("java/util/concurrent/atomic/AtomicBoolean", DoNotGenerateAcw = true)]
	public partial class AtomicBoolean : Java.Lang.Object
	{
		public AtomicBoolean (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}

	[Register ("java/util/concurrent/atomic/AtomicLong", DoNotGenerateAcw = true)]
	public partial class AtomicLong : Java.Lang.Object
	{
		public AtomicLong (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}

namespace Java.Util.Concurrent.Locks
{
	[Register ("java/util/concurrent/locks/ReentrantReadWriteLock", DoNotGenerateAcw = true)]
	public partial class ReentrantReadWriteLock : Java.Lang.Object
	{
		public ReentrantReadWriteLock (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}
	}
}
