// Stand-in for android.content.Intent and IntentFilter of Mono.Android: a request to start an
// activity, with its action, data, flags and extras.
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";

		readonly Dictionary<string, object> extras = new Dictionary<string, object> ();

		public Intent ()
		{
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		/// <summary>
		/// packageContext is ignored and Component holds the activity's type itself, unlike
		/// Mono.Android, where the component is a ComponentName that carries the context's package
		/// name.
		/// </summary>
		public Intent (Context packageContext, Type type)
		{
			Component = type;
		}

		protected Intent (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		public string Action { get; }

		public Android.Net.Uri Data { get; }

		/// <summary>The activity type the intent names, when it names one.</summary>
		public Type Component { get; }

		public string Package { get; private set; }

		public ActivityFlags Flags { get; private set; }

		public Intent SetPackage (string packageName)
		{
			Package = packageName;
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			extras [name] = value;
			return this;
		}

		public Intent PutExtra (string name, IParcelable value)
		{
			extras [name] = value;
			return this;
		}

		public string GetStringExtra (string name) => extras.TryGetValue (name, out var value) ? value as string : null;

		public Java.Lang.Object GetParcelableExtra (string name) => extras.TryGetValue (name, out var value) ? value as Java.Lang.Object : null;

		public override string ToString () => $"Intent {{ act={Action} dat={Data} pkg={Package} cmp={Component?.FullName} }}";
	}

	[Register ("android/content/IntentFilter", DoNotGenerateAcw = true)]
	public partial class IntentFilter : Java.Lang.Object
	{
		public IntentFilter (string action)
		{
			Action = action;
		}

		public string Action { get; }
	}

	[Flags]
	public enum ActivityFlags
	{
		ClearTop = 67108864,
		NewTask = 268435456,
		ResetTaskIfNeeded = 2097152,
		SingleTop = 536870912,
	}
}

namespace Android.Content.PM
{
	public enum LaunchMode
	{
		Multiple = 0,
		SingleTop = 1,
		SingleTask = 2,
	}

	public enum Permission
	{
		Denied = -1,
		Granted = 0,
	}
}
