// Stand-in for android.os.Handler of Mono.Android: posts work to a looper's thread.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		readonly Looper looper;

		public Handler (Looper looper)
		{
			this.looper = looper ?? throw new ArgumentNullException (nameof (looper));
		}

		public bool Post (Action action) => looper.Post (action);

		public bool PostDelayed (Action action, long delayMillis) => looper.Post (action, delayMillis);
	}
}
