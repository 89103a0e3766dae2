// Stand-in for the Java.Interop member tables that generated binding code calls through
// (JniPeerMembers with its InstanceMethods/StaticMethods/InstanceFields/StaticFields, JniType,
// JniObjectReference, JniArgumentValue). Plain stand-in: there is no Java VM behind it, so every
// call reaches nothing and gives a default (a null reference, zero, false).
using System;

namespace Java.Interop
{
	public enum JniObjectReferenceType
	{
		Invalid = 0,
		Local = 1,
		Global = 2,
		WeakGlobal = 3,
	}

	/// <summary>A JNI object reference. Without a VM it only carries the handle it was given.</summary>
	public struct JniObjectReference
	{
		public JniObjectReference (IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
		{
			Handle = handle;
			Type = type;
		}

		public IntPtr Handle { get; }
		public JniObjectReferenceType Type { get; }
		public bool IsValid => Handle != IntPtr.Zero;
	}

	/// <summary>A JNI call argument (jvalue).</summary>
	public struct JniArgumentValue
	{
		readonly long value;

		public JniArgumentValue (bool value) { this.value = value ? 1 : 0; }
		public JniArgumentValue (sbyte value) { this.value = value; }
		public JniArgumentValue (char value) { this.value = value; }
		public JniArgumentValue (short value) { this.value = value; }
		public JniArgumentValue (int value) { this.value = value; }
		public JniArgumentValue (long value) { this.value = value; }
		public JniArgumentValue (float value) { this.value = BitConverter.SingleToInt32Bits (value); }
		public JniArgumentValue (double value) { this.value = BitConverter.DoubleToInt64Bits (value); }
		public JniArgumentValue (IntPtr value) { this.value = (long) value; }
		public JniArgumentValue (JniObjectReference value) { this.value = (long) value.Handle; }
		public JniArgumentValue (IJavaPeerable value) { this.value = value == null ? 0 : (long) value.PeerReference.Handle; }
	}

	/// <summary>A Java class. Without a VM its reference is null.</summary>
	public sealed class JniType
	{
		internal JniType (string name)
		{
			Name = name;
		}

		public string Name { get; }
		/// <summary>
		/// This is always an invalid reference with a zero handle, whereas Java.Interop gives the
		/// reference to the loaded Java class.
		/// </summary>
		public JniObjectReference PeerReference => default;
	}

	/// <summary>The members of one bound Java type, looked up by "name.signature" ids.</summary>
	public class JniPeerMembers
	{
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
			: this (jniPeerTypeName, managedPeerType, false)
		{
		}

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType, bool isInterface)
		{
			if (jniPeerTypeName == null)
				throw new ArgumentNullException (nameof (jniPeerTypeName));
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType ?? throw new ArgumentNullException (nameof (managedPeerType));
			IsInterface = isInterface;
			JniPeerType = new JniType (jniPeerTypeName);
			InstanceMethods = new JniInstanceMethods ();
			StaticMethods = new JniStaticMethods ();
			InstanceFields = new JniInstanceFields ();
			StaticFields = new JniStaticFields ();
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public bool IsInterface { get; }
		public JniType JniPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
		public JniInstanceFields InstanceFields { get; }
		public JniStaticFields StaticFields { get; }
	}

	public sealed unsafe class JniInstanceMethods
	{
		internal JniInstanceMethods ()
		{
		}

		/// <summary>
		/// No object is created and the reference returned is invalid, so a bound constructor
		/// leaves its peer with a zero handle, whereas Java.Interop returns the new Java object.
		/// </summary>
		public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => default;
		public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

		/// <summary>
		/// Each invoke method here ignores its member id, target and arguments and returns false,
		/// zero or an invalid reference, where Java.Interop calls the Java method and may throw the
		/// Java exception it raises.
		/// </summary>
		public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
		public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }
		public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { }

		public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;
		public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => default;

		public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
		public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;
		public bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => false;

		public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		public int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;

		public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		public long InvokeNonvirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;

		public float InvokeAbstractSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
		public float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;

		public double InvokeNonvirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => 0;
	}

	public sealed unsafe class JniStaticMethods
	{
		internal JniStaticMethods ()
		{
		}

		public void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters) { }
		public JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => default;
		public bool InvokeBooleanMethod (string encodedMember, JniArgumentValue* parameters) => false;
		public float InvokeSingleMethod (string encodedMember, JniArgumentValue* parameters) => 0;
	}

	public sealed class JniInstanceFields
	{
		internal JniInstanceFields ()
		{
		}

		/// <summary>
		/// Reads give defaults and SetValue drops its value, so a written field never reads back,
		/// unlike Java.Interop, which goes to the Java field.
		/// </summary>
		public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) => default;
		public bool GetBooleanValue (string encodedMember, IJavaPeerable self) => false;
		public int GetInt32Value (string encodedMember, IJavaPeerable self) => 0;
		public float GetSingleValue (string encodedMember, IJavaPeerable self) => 0;
		public double GetDoubleValue (string encodedMember, IJavaPeerable self) => 0;

		public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { }
		public void SetValue (string encodedMember, IJavaPeerable self, bool value) { }
		public void SetValue (string encodedMember, IJavaPeerable self, int value) { }
		public void SetValue (string encodedMember, IJavaPeerable self, long value) { }
		public void SetValue (string encodedMember, IJavaPeerable self, float value) { }
		public void SetValue (string encodedMember, IJavaPeerable self, double value) { }
	}

	public sealed class JniStaticFields
	{
		internal JniStaticFields ()
		{
		}

		/// <summary>
		/// Static fields likewise read as defaults and ignore writes.
		/// </summary>
		public JniObjectReference GetObjectValue (string encodedMember) => default;
		public bool GetBooleanValue (string encodedMember) => false;

		public void SetValue (string encodedMember, JniObjectReference value) { }
		public void SetValue (string encodedMember, bool value) { }
	}
}
