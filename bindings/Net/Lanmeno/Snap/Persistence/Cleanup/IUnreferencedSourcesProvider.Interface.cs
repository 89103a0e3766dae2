/*
 * Binds a Java interface with two read-only getters that report unreferenced documents, as pairs,
 * and unreferenced SDK pages, as strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Android.Util;

namespace Net.Lanmeno.Snap.Persistence.Cleanup
{
    /// <summary>
    /// Maps to the Java interface name and names the invoker type used to wrap Java
    /// implementations.
    /// </summary>
    [Register ("net/lanmeno/snap/persistence/cleanup/UnreferencedSourcesProvider", "", "Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProviderInvoker")]
    public interface IUnreferencedSourcesProvider : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// The descriptor returns a raw java.util.Collection with no element type, so the Pair
        /// element type comes from the C# binding alone.
        /// </summary>
        public ICollection<Pair> UnreferencedDocuments {
            // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/interface[@name='UnreferencedSourcesProvider']/method[@name='getUnreferencedDocuments' and count(parameter)=0]"
            [Register ("getUnreferencedDocuments", "()Ljava/util/Collection;", "GetGetUnreferencedDocumentsHandler:Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProviderInvoker, Lorvovo.SDK.Bundle")] 
            get;
        }

        /// <summary>
        /// A Java getter, so it surfaces as a property; the string element type is not carried by
        /// the descriptor.
        /// </summary>
        public ICollection<string> UnreferencedSDKPages {
            // Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.persistence.cleanup']/interface[@name='UnreferencedSourcesProvider']/method[@name='getUnreferencedSDKPages' and count(parameter)=0]"
            [Register ("getUnreferencedSDKPages", "()Ljava/util/Collection;", "GetGetUnreferencedSDKPagesHandler:Net.Lanmeno.Snap.Persistence.Cleanup.IUnreferencedSourcesProviderInvoker, Lorvovo.SDK.Bundle")] 
            get;
        }
    }
}
