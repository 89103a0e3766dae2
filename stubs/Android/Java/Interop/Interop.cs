// Stand-in for the rest of Java.Interop as Mono.Android exposes it to generated binding code:
// IJavaPeerable, the Java type-parameter attribute, TypeManager's package registrations and
// EventHelper. Plain stand-in with no Java VM behind it; what is managed-side work (the package
// mapping tables, event-to-listener wiring) is done here for real.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
	/// <summary>A managed peer of a Java object.</summary>
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }
		JniPeerMembers JniPeerMembers { get; }
	}

	/// <summary>Records the Java type parameters of a generic Java type or method.</summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string[] typeParameters)
		{
			TypeParameters = typeParameters;
		}

		public JavaTypeParametersAttribute (Type[] typeParameters)
		{
			TypeParameters = Array.ConvertAll (typeParameters, t => t.FullName);
		}

		public string[] TypeParameters { get; }
	}

	/// <summary>Exports a static method to Java as the initializer of a static field.</summary>
	[AttributeUsage (AttributeTargets.Method, AllowMultiple = false)]
	public sealed class ExportFieldAttribute : Attribute
	{
		public ExportFieldAttribute (string name)
		{
			Name = name;
		}

		public string Name { get; }
	}

	public static class JavaObjectExtensions
	{
		/// <summary>
		/// Casts a peer to another bound type. Without a VM there is no Java object to cast, so
		/// only a managed peer that already is a TResult converts.
		/// </summary>
		public static TResult JavaCast<TResult> (this global::Android.Runtime.IJavaObject instance)
			where TResult : class, global::Android.Runtime.IJavaObject
		{
			if (instance == null)
				return null;
			return instance as TResult ?? throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", instance.GetType (), typeof (TResult)));
		}
	}

	/// <summary>Maps Java class names to managed types, package by package.</summary>
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packageLookups = new Dictionary<string, Converter<string, Type>> ();

		/// <summary>Registers one lookup per package; both arrays are read by position.</summary>
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			if (packages == null)
				throw new ArgumentNullException (nameof (packages));
			if (lookups == null)
				throw new ArgumentNullException (nameof (lookups));
			if (packages.Length != lookups.Length)
				throw new ArgumentException ("Each package needs one lookup.", nameof (lookups));
			lock (packageLookups) {
				for (int i = 0; i < packages.Length; i++)
					packageLookups [packages [i]] = lookups [i];
			}
		}

		/// <summary>
		/// Finds javaType in entries of the form "java/Outer$Inner:Managed.Outer/Inner" and returns
		/// the managed name as Type.GetType reads it ('/' nesting becomes '+'), or null when no
		/// entry names it.
		/// </summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			if (mappings == null || javaType == null)
				return null;
			foreach (var mapping in mappings) {
				if (mapping.Length > javaType.Length && mapping [javaType.Length] == ':' && mapping.StartsWith (javaType, StringComparison.Ordinal))
					return mapping.Substring (javaType.Length + 1).Replace ('/', '+');
			}
			return null;
		}
	}

	/// <summary>Wires a managed event to the Java listener object that raises it.</summary>
	public static class EventHelper
	{
		/// <summary>
		/// Creates the listener object on the first handler, hands it to Java and adds the handler
		/// to it; later handlers go to the same listener.
		/// </summary>
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = null;
			if (implementor == null || (impl = implementor.Target as TImplementor) == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		/// <summary>
		/// Removes the handler; once the listener has none left, clears it on the Java side and
		/// disposes it.
		/// </summary>
		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (impl);
				implementor = null;
				impl.Dispose ();
			}
		}
	}
}
