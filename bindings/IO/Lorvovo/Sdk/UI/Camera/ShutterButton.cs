/*
 * Exposes a Java camera shutter button, a FrameLayout, to managed code so it can be created from a
 * Context and AttributeSet, have its drawable and colors set, and be switched between an auto and
 * a manual look. Each method packs its arguments into stack-allocated JniArgumentValue slots and
 * calls the Java method of the same name through the shared _members table. The table resolves
 * methods by JNI signature. Object arguments cross as their JNI handles, or as zero (Java null)
 * when null. Int colors cross unchanged. No state is kept on the managed side; the Java object
 * holds it all.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Lorvovo.Sdk.UI.Camera
{
  [global::Android.Runtime.Register("io/lorvovo/sdk/ui/camera/ShutterButton", DoNotGenerateAcw=true)]
  public sealed partial class ShutterButton : global::Android.Widget.FrameLayout
  {
    /// <summary>
    /// Shared per-class cache of the Java class and its method IDs, keyed by the signature strings
    /// below.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("io/lorvovo/sdk/ui/camera/ShutterButton", typeof (ShutterButton));

    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java view; transfer says whether this wrapper takes ownership of the
    /// reference.
    /// </summary>
    internal ShutterButton(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/constructor[@name='ShutterButton' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
    [global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
    public unsafe ShutterButton (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A handle is already present when the Java side created the view first and is now getting
      // its managed wrapper, so no second Java object must be made.
      if (Handle != IntPtr.Zero)
        return;

      JniArgumentValue* __args = stackalloc JniArgumentValue [2];
      // Despite the non-nullable parameter types, null is still accepted and passed on as a Java
      // null.
      __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
      __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
      var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
      // TransferLocalRef lets the wrapper take over the new local reference before the constructor
      // body runs in FinishCreateInstance.
      SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
      // Both argument wrappers stay alive until construction has finished using their handles.
      GC.KeepAlive (context);
      GC.KeepAlive (attrs);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='setManualButtonDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
    [global::Android.Runtime.Register ("setManualButtonDrawable", "(Landroid/graphics/drawable/Drawable;)V", "")]
    public unsafe void SetManualButtonDrawable (global::Android.Graphics.Drawables.Drawable drawable)
    {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue ((drawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
      // Called nonvirtually, so the Java method of this exact class runs; that fits a sealed
      // wrapper.
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setManualButtonDrawable.(Landroid/graphics/drawable/Drawable;)V", this, __args);
      GC.KeepAlive (drawable);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='setShutterButtonAutoInnerColor' and count(parameter)=1 and parameter[1][@type='int']]"
    [global::Android.Runtime.Register ("setShutterButtonAutoInnerColor", "(I)V", "")]
    public unsafe void SetShutterButtonAutoInnerColor (int color)
    {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      // The int reaches Java bit for bit. An ARGB-style value above 0x7FFFFFFF, such as
      // 0xFFFF0000, needs unchecked((int)0xFFFF0000) in C# and arrives as -65536. No GC.KeepAlive
      // is needed because no managed object is passed.
      __args [0] = new JniArgumentValue (color);
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonAutoInnerColor.(I)V", this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='setShutterButtonAutoOuterColor' and count(parameter)=1 and parameter[1][@type='int']]"
    [global::Android.Runtime.Register ("setShutterButtonAutoOuterColor", "(I)V", "")]
    public unsafe void SetShutterButtonAutoOuterColor (int color)
    {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (color);
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonAutoOuterColor.(I)V", this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='setShutterButtonManualInnerColor' and count(parameter)=1 and parameter[1][@type='int']]"
    [global::Android.Runtime.Register ("setShutterButtonManualInnerColor", "(I)V", "")]
    public unsafe void SetShutterButtonManualInnerColor (int color)
    {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (color);
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonManualInnerColor.(I)V", this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='setShutterButtonManualOuterColor' and count(parameter)=1 and parameter[1][@type='int']]"
    [global::Android.Runtime.Register ("setShutterButtonManualOuterColor", "(I)V", "")]
    public unsafe void SetShutterButtonManualOuterColor (int color)
    {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (color);
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setShutterButtonManualOuterColor.(I)V", this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='showAutoButton' and count(parameter)=0]"
    [global::Android.Runtime.Register ("showAutoButton", "()V", "")]
    public unsafe void ShowAutoButton ()
    {
      // With no parameters, null is passed in place of an argument array.
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("showAutoButton.()V", this, null);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='io.lorvovo.sdk.ui.camera']/class[@name='ShutterButton']/method[@name='showManualButton' and count(parameter)=0]"
    [global::Android.Runtime.Register ("showManualButton", "()V", "")]
    public unsafe void ShowManualButton ()
    {
      // Switches the view to its manual look; together with ShowAutoButton, this is how the button
      // changes state.
      _members.InstanceMethods.InvokeNonvirtualVoidMethod ("showManualButton.()V", this, null);
    }

  }
}
