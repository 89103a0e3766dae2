/*
 * Wraps a Java singleton, reached through Instance, whose methods turn a list of values, a list of
 * classes or one key into a Kotlin one-argument function object, and whose Node method starts a
 * FunctionalNodeBuilder from such a function. Each builder method passes one setting to Java and
 * returns the builder that Java hands back, so the calls chain until Build yields a
 * FunctionalNode. A FunctionalNode is then asked whether it can handle an event or wants to
 * intercept back navigation for an activity, and it is told to navigate from or to an activity
 * with some data. Every call follows the same JNI pattern: the arguments become JNI values, any
 * local reference created for an argument is deleted afterwards, and the managed arguments are
 * kept alive until the call returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;
using Java.Util;
 
namespace IO.Lorvovo.Sdk.UI.Utils.Navigator
{
    /// <summary>
    /// Sealed, and its only constructor is internal, so managed code reaches the Java object
    /// through Instance.
    /// </summary>
    [global::Android.Runtime.Register("io/lorvovo/sdk/ui/utils/navigator/Nodes", DoNotGenerateAcw = true)]
    public sealed class Nodes : global::Java.Lang.Object
    {
        /// <summary>
        /// Peer metadata for the outer Java class; every instance call and the static field read
        /// below go through it.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/utils/navigator/Nodes", typeof(Nodes));

        [Register("INSTANCE")]
        public static Nodes Instance
        {
            get
            {
                // Reads the static INSTANCE field on every access rather than caching it.
                var __v = _members.StaticFields.GetObjectValue("INSTANCE.Lio/lorvovo/sdk/ui/utils/navigator/Nodes;");
                // Each read yields a new local reference, which the returned wrapper takes over.
                return global::Java.Lang.Object.GetObject<Nodes>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when a Java reference to a Nodes object is wrapped, for example by the Instance
        /// getter.
        /// </summary>
        internal Nodes(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register("anyOf", "(Ljava/util/List;)Lkotlin/jvm/functions/Function1;", "")]
        public unsafe global::Kotlin.Jvm.Functions.IFunction1 AnyOf(global::System.Collections.Generic.IList<global::Java.Lang.Object> values)
        {
            // Builds a Java list handle from the managed list; it is a local reference owned by
            // this method, so the finally block must delete it whatever the call does.
            IntPtr native_values = JavaList<global::Java.Lang.Object>.ToLocalJniHandle(values);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_values);
                // Nonvirtual call: the Nodes implementation of anyOf runs directly, without
                // looking for an override, which matches a sealed class.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("anyOf.(Ljava/util/List;)Lkotlin/jvm/functions/Function1;", this, __args);
                // Wraps whatever function object Java returns and takes over its local reference.
                return global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deleting the reference frees a slot in the limited JNI local-reference table,
                // which would otherwise stay taken until the surrounding native frame ends.
                JNIEnv.DeleteLocalRef(native_values);
                // Holds the managed list reachable until the Java call has finished reading it.
                GC.KeepAlive(values);
            }
        }

        [Register("anyOfTypes", "(Ljava/util/List;)Lkotlin/jvm/functions/Function1;", "")]
        public unsafe global::Kotlin.Jvm.Functions.IFunction1 AnyOfTypes(global::System.Collections.Generic.IList<global::Java.Lang.Class> types)
        {
            // Follows the same pattern as AnyOf, with a list of Class objects: the list handle is
            // a local reference that the finally block deletes.
            IntPtr native_types = JavaList<global::Java.Lang.Class>.ToLocalJniHandle(types);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                __args[0] = new global::Java.Interop.JniArgumentValue(native_types);
                // Same nonvirtual dispatch as anyOf, with the anyOfTypes signature.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("anyOfTypes.(Ljava/util/List;)Lkotlin/jvm/functions/Function1;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_types);
                GC.KeepAlive(types);
            }
        }

        /// <summary>
        /// Overload for a Class key. For a null literal C# picks this overload, because Class
        /// derives from Object and is the more specific type, so Key(null) reaches the Java
        /// key(Class) with a null reference.
        /// </summary>
        [Register("key", "(Ljava/lang/Class;)Lkotlin/jvm/functions/Function1;", "")]
        public unsafe global::Kotlin.Jvm.Functions.IFunction1 Key(global::Java.Lang.Class type)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The existing handle is passed as it is, so unlike the list methods no local
                // reference is created here or deleted afterwards.
                __args[0] = new global::Java.Interop.JniArgumentValue(type == null ? IntPtr.Zero : type.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("key.(Ljava/lang/Class;)Lkotlin/jvm/functions/Function1;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only the managed argument needs to be kept alive; there is no local reference to
                // release.
                GC.KeepAlive(type);
            }
        }

        /// <summary>
        /// Overload for any other object; a Class argument whose compile-time type is
        /// Java.Lang.Object lands here and calls the Java key(Object) instead.
        /// </summary>
        [Register("key", "(Ljava/lang/Object;)Lkotlin/jvm/functions/Function1;", "")]
        public unsafe global::Kotlin.Jvm.Functions.IFunction1 Key(global::Java.Lang.Object value)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null value is sent to Java as null.
                __args[0] = new global::Java.Interop.JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("key.(Ljava/lang/Object;)Lkotlin/jvm/functions/Function1;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Kotlin.Jvm.Functions.IFunction1>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(value);
            }
        }

        /// <summary>
        /// JavaTypeParameters records the Java type parameter A, bounded by Activity; the managed
        /// signature has no generic parameter, so that bound is not checked on this side.
        /// </summary>
        [Register("node", "(Lkotlin/jvm/functions/Function1;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
        [global::Java.Interop.JavaTypeParameters(new string[] { "A extends android.app.Activity" })]
        public unsafe FunctionalNode.FunctionalNodeBuilder Node(global::Kotlin.Jvm.Functions.IFunction1 handleEventWhen)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The function is cast to Java.Lang.Object to read its handle; an IFunction1
                // implementation that does not derive from Java.Lang.Object throws
                // InvalidCastException at this cast.
                __args[0] = new global::Java.Interop.JniArgumentValue(handleEventWhen == null ? IntPtr.Zero : ((global::Java.Lang.Object)handleEventWhen).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("node.(Lkotlin/jvm/functions/Function1;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, __args);
                // Wraps the Java builder; calling its setters and then Build gives a
                // FunctionalNode.
                return global::Java.Lang.Object.GetObject<FunctionalNode.FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(handleEventWhen);
            }
        }

        /// <summary>
        /// Java node carrying navigation hooks; its methods are called with virtual dispatch, so
        /// their behaviour comes from the Java object's own class.
        /// </summary>
        [global::Android.Runtime.Register("io/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode", DoNotGenerateAcw = true)]
        [global::Java.Interop.JavaTypeParameters(new string[] { "A extends android.app.Activity" })]
        public sealed class FunctionalNode : global::Java.Lang.Object
        {
            // Peer metadata for the nested FunctionalNode class; all the node's calls go through
            // it.
            private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode", typeof(FunctionalNode));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            // Internal, so wrappers come only from handles that Java returns, such as the result
            // of Build.
            internal FunctionalNode(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            public unsafe bool IsActionNode
            {
                [Register("isActionNode", "()Z", "")]
                get
                {
                    // Resolved on the object's runtime Java class on every read; nothing is cached
                    // on the managed side.
                    return _members.InstanceMethods.InvokeAbstractBooleanMethod("isActionNode.()Z", this, null);
                }
            }

            [Register("canHandleNavigationEvent", "(Ljava/lang/Object;)Z", "")]
            public unsafe bool CanHandleNavigationEvent(global::Java.Lang.Object e)
            {
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    // The event object may be null, in which case Java receives null.
                    __args[0] = new global::Java.Interop.JniArgumentValue(e == null ? IntPtr.Zero : e.Handle);
                    return _members.InstanceMethods.InvokeAbstractBooleanMethod("canHandleNavigationEvent.(Ljava/lang/Object;)Z", this, __args);
                }
                finally
                {
                    GC.KeepAlive(e);
                }
            }

            // The Java method needs an android.app.Activity, but the parameter type is
            // Java.Lang.Object, so callers must pass an Activity wrapper themselves.
            [Register("interceptBackNavigation", "(Landroid/app/Activity;)Z", "")]
            public unsafe bool InterceptBackNavigation(global::Java.Lang.Object activity)
            {
                // ToLocalJniHandle makes a new local reference to the activity, which is why the
                // finally block deletes it, unlike the handles read directly from e or data.
                IntPtr native_activity = JNIEnv.ToLocalJniHandle(activity);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_activity);
                    // Boolean result straight from the Java node, with no further conversion.
                    return _members.InstanceMethods.InvokeAbstractBooleanMethod("interceptBackNavigation.(Landroid/app/Activity;)Z", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_activity);
                    GC.KeepAlive(activity);
                }
            }

            [Register("navigateFrom", "(Landroid/app/Activity;Ljava/lang/Object;)V", "")]
            public unsafe void NavigateFrom(global::Java.Lang.Object activity, global::Java.Lang.Object data)
            {
                // The activity again gets its own local reference, which is deleted in finally.
                IntPtr native_activity = JNIEnv.ToLocalJniHandle(activity);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_activity);
                    // The handle of data is passed directly, so only the activity reference needs
                    // freeing, while both managed objects are kept alive for the call.
                    __args[1] = new global::Java.Interop.JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("navigateFrom.(Landroid/app/Activity;Ljava/lang/Object;)V", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_activity);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(data);
                }
            }

            // Mirrors NavigateFrom with the same argument order, activity then data, but calls the
            // Java navigateTo.
            [Register("navigateTo", "(Landroid/app/Activity;Ljava/lang/Object;)V", "")]
            public unsafe void NavigateTo(global::Java.Lang.Object activity, global::Java.Lang.Object data)
            {
                IntPtr native_activity = JNIEnv.ToLocalJniHandle(activity);
                try
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                    __args[0] = new global::Java.Interop.JniArgumentValue(native_activity);
                    __args[1] = new global::Java.Interop.JniArgumentValue(data == null ? IntPtr.Zero : data.Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("navigateTo.(Landroid/app/Activity;Ljava/lang/Object;)V", this, __args);
                }
                finally
                {
                    // Same cleanup as NavigateFrom: one local reference deleted and two managed
                    // arguments kept alive.
                    JNIEnv.DeleteLocalRef(native_activity);
                    GC.KeepAlive(activity);
                    GC.KeepAlive(data);
                }
            }

            // Wraps the nested Java class FunctionalNode$Companion; its Builder takes no argument,
            // while Nodes.Node starts a builder from a handleEventWhen function.
            [global::Android.Runtime.Register("io/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$Companion", DoNotGenerateAcw = true)]
            public sealed class Companion : global::Java.Lang.Object
            {
                private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$Companion", typeof(Companion));

                internal static IntPtr class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                public override global::Java.Interop.JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                protected override IntPtr ThresholdClass
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                protected override global::System.Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                /// <summary>
                /// Internal, like the other nested wrappers; instances come only from existing Java
                /// references.
                /// </summary>
                internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                [Register("builder", "()Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
                [global::Java.Interop.JavaTypeParameters(new string[] { "A extends android.app.Activity" })]
                public unsafe FunctionalNodeBuilder Builder()
                {
                    // Calls builder() with no arguments and wraps the returned local reference.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("builder.()Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, null);
                    return global::Java.Lang.Object.GetObject<FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            // Each setter sends one value to Java and returns the builder that Java gives back, so
            // calls can chain; Build then asks Java for the FunctionalNode.
            [global::Android.Runtime.Register("io/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder", DoNotGenerateAcw = true)]
            [global::Java.Interop.JavaTypeParameters(new string[] { "A extends android.app.Activity" })]
            public sealed class FunctionalNodeBuilder : global::Java.Lang.Object
            {
                // Peer metadata for the builder class, used by every setter and by Build.
                private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("io/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder", typeof(FunctionalNodeBuilder));

                internal static IntPtr class_ref
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                public override global::Java.Interop.JniPeerMembers JniPeerMembers
                {
                    get { return _members; }
                }

                protected override IntPtr ThresholdClass
                {
                    get { return _members.JniPeerType.PeerReference.Handle; }
                }

                protected override global::System.Type ThresholdType
                {
                    get { return _members.ManagedPeerType; }
                }

                internal FunctionalNodeBuilder(IntPtr javaReference, JniHandleOwnership transfer)
                    : base(javaReference, transfer)
                {
                }

                [Register("actionNode", "(Z)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
                public unsafe FunctionalNodeBuilder ActionNode(bool actionNode)
                {
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                    // The bool becomes a JNI boolean that matches the (Z) in the method signature.
                    __args[0] = new global::Java.Interop.JniArgumentValue(actionNode);
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("actionNode.(Z)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, __args);
                    // Callers should continue with the returned builder, which is whatever object
                    // the Java method returns.
                    return global::Java.Lang.Object.GetObject<FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }

                [Register("build", "()Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode;", "")]
                public unsafe FunctionalNode Build()
                {
                    // Takes no arguments; the returned FunctionalNode wraps the local reference
                    // Java hands back.
                    var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("build.()Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode;", this, null);
                    return global::Java.Lang.Object.GetObject<FunctionalNode>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }

                // Takes the same kind of one-argument function that Nodes.Node accepts; a null
                // function is sent as a Java null.
                [Register("handleEventWhen", "(Lkotlin/jvm/functions/Function1;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
                public unsafe FunctionalNodeBuilder HandleEventWhen(global::Kotlin.Jvm.Functions.IFunction1 handleEventWhen)
                {
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        // Same cast as in Nodes.Node: a function that is not a Java.Lang.Object
                        // wrapper throws InvalidCastException before the call.
                        __args[0] = new global::Java.Interop.JniArgumentValue(handleEventWhen == null ? IntPtr.Zero : ((global::Java.Lang.Object)handleEventWhen).Handle);
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("handleEventWhen.(Lkotlin/jvm/functions/Function1;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, __args);
                        return global::Java.Lang.Object.GetObject<FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        GC.KeepAlive(handleEventWhen);
                    }
                }

                // Another one-argument function setter, with the same null handling and the same
                // cast rule as HandleEventWhen.
                [Register("interceptNavigateBack", "(Lkotlin/jvm/functions/Function1;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
                public unsafe FunctionalNodeBuilder InterceptNavigateBack(global::Kotlin.Jvm.Functions.IFunction1 interceptNavigateBack)
                {
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(interceptNavigateBack == null ? IntPtr.Zero : ((global::Java.Lang.Object)interceptNavigateBack).Handle);
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("interceptNavigateBack.(Lkotlin/jvm/functions/Function1;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, __args);
                        return global::Java.Lang.Object.GetObject<FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        GC.KeepAlive(interceptNavigateBack);
                    }
                }

                // Takes a two-argument Kotlin function, unlike the one-argument setters above; the
                // pattern of cast, call and KeepAlive is otherwise the same.
                [Register("whenNavigateFrom", "(Lkotlin/jvm/functions/Function2;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
                public unsafe FunctionalNodeBuilder WhenNavigateFrom(global::Kotlin.Jvm.Functions.IFunction2 whenNavigateFrom)
                {
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        // A null function becomes a Java null; otherwise the handle of the
                        // Java.Lang.Object form is passed without creating a new reference.
                        __args[0] = new global::Java.Interop.JniArgumentValue(whenNavigateFrom == null ? IntPtr.Zero : ((global::Java.Lang.Object)whenNavigateFrom).Handle);
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("whenNavigateFrom.(Lkotlin/jvm/functions/Function2;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, __args);
                        return global::Java.Lang.Object.GetObject<FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        GC.KeepAlive(whenNavigateFrom);
                    }
                }

                // Two-argument function like WhenNavigateFrom; the Java whenNavigateTo receives it
                // and returns a builder for further chaining.
                [Register("whenNavigateTo", "(Lkotlin/jvm/functions/Function2;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", "")]
                public unsafe FunctionalNodeBuilder WhenNavigateTo(global::Kotlin.Jvm.Functions.IFunction2 whenNavigateTo)
                {
                    try
                    {
                        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                        __args[0] = new global::Java.Interop.JniArgumentValue(whenNavigateTo == null ? IntPtr.Zero : ((global::Java.Lang.Object)whenNavigateTo).Handle);
                        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("whenNavigateTo.(Lkotlin/jvm/functions/Function2;)Lio/lorvovo/sdk/ui/utils/navigator/Nodes$FunctionalNode$FunctionalNodeBuilder;", this, __args);
                        return global::Java.Lang.Object.GetObject<FunctionalNodeBuilder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                    }
                    finally
                    {
                        // Keeps the function's managed peer reachable until the Java call returns,
                        // so its handle stays valid while Java reads it.
                        GC.KeepAlive(whenNavigateTo);
                    }
                }
            }
        }
    }
}
