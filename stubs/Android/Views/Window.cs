// Stand-in for android.view.Window, LayoutInflater and ContextThemeWrapper of Mono.Android. The
// inflater builds views from the layout files the app ships (res/layout), as Android does: each
// element becomes the view class it names, with its id, text and visibility, inside its parent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
	[Register ("android/view/ContextThemeWrapper", DoNotGenerateAcw = true)]
	public partial class ContextThemeWrapper : ContextWrapper
	{
		public ContextThemeWrapper ()
			: base (Android.App.Application.Context)
		{
		}

		/// <summary>
		/// The theme resource is ignored here; Android applies that theme on top of the base
		/// context.
		/// </summary>
		public ContextThemeWrapper (Context @base, int themeResId)
			: base (@base)
		{
		}

		protected ContextThemeWrapper (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
	}

	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public partial class Window : Java.Lang.Object
	{
		internal Window ()
		{
		}

		public View DecorView { get; } = new FrameLayout (Android.App.Application.Context);
	}

	[Register ("android/view/LayoutInflater", DoNotGenerateAcw = true)]
	public partial class LayoutInflater : Java.Lang.Object
	{
		const string AndroidNs = "http://schemas.android.com/apk/res/android";
		static Dictionary<string, Type> viewTypes;
		readonly Context context;

		LayoutInflater (Context context)
		{
			this.context = context;
		}

		public static LayoutInflater From (Context context) => new LayoutInflater (context);

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var (type, name) = ResourceTable.NameOf (resource);
			var file = ResourceTable.File (type, name) ?? throw new Resources.NotFoundException ($"Resource ID #0x{resource:x}");
			var view = Create (XDocument.Load (file).Root, root);
			if (root == null)
				return view;
			view.LayoutParameters = root.GenerateLayoutParams (new XmlAttributeSet (XDocument.Load (file).Root));
			if (!attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		View Create (XElement element, ViewGroup parent)
		{
			var attrs = new XmlAttributeSet (element);
			var type = ViewType (element.Name.LocalName);
			var view = (View) Activator.CreateInstance (type, context, attrs);
			var id = attrs.GetAttributeValue (AndroidNs, "id");
			if (id != null)
				view.Id = ResourceTable.IdOf ("id", id.Substring (id.IndexOf ('/') + 1));
			var text = attrs.GetAttributeValue (AndroidNs, "text");
			if (text != null && view is TextView textView)
				textView.Text = ResourceTable.Resolve (text);
			switch (attrs.GetAttributeValue (AndroidNs, "visibility")) {
			case "invisible":
				view.Visibility = ViewStates.Invisible;
				break;
			case "gone":
				view.Visibility = ViewStates.Gone;
				break;
			}
			if (view is ViewGroup group)
				foreach (var child in element.Elements ()) {
					var childView = Create (child, group);
					childView.LayoutParameters = group.GenerateLayoutParams (new XmlAttributeSet (child));
					group.AddView (childView);
				}
			view.FinishInflate ();
			return view;
		}

		/// <summary>The view class a layout element names: a framework view, or a class by its Java name.</summary>
		static Type ViewType (string name)
		{
			if (viewTypes == null) {
				var types = new Dictionary<string, Type> ();
				foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ()) {
					Type [] all;
					try {
						all = assembly.GetTypes ();
					} catch (ReflectionTypeLoadException e) {
						all = e.Types.Where (t => t != null).ToArray ();
					}
					foreach (var t in all) {
						var register = t.GetCustomAttribute<RegisterAttribute> (false);
						if (register != null && typeof (View).IsAssignableFrom (t))
							types [register.Name.Replace ('/', '.').Replace ('$', '.')] = t;
					}
				}
				viewTypes = types;
			}
			// A bare name is looked up only under android.widget and android.view; Android's
			// inflater also tries android.webkit and android.app, and handles the merge, include
			// and fragment tags, which here throw as unknown classes.
			foreach (var candidate in name.Contains ('.') ? new [] { name } : new [] { "android.widget." + name, "android.view." + name })
				if (viewTypes.TryGetValue (candidate, out var type))
					return type;
			throw new InvalidOperationException ("Binary XML file: Error inflating class " + name);
		}
	}

	/// <summary>The attributes of a layout element.</summary>
	sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
	{
		readonly XElement element;

		public XmlAttributeSet (XElement element)
		{
			this.element = element;
		}

		public string GetAttributeValue (string namespaceURI, string name) => (string) element.Attribute (XName.Get (name, namespaceURI ?? ""));
	}
}
