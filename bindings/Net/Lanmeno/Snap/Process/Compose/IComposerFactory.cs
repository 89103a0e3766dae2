/*
 * Binds a Java factory whose single call takes a Document and returns a composer for it; both the
 * argument and the result may be null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Compose
{
	/// <summary>
	/// Registers the Java interface and its invoker type; the method descriptor takes one Document
	/// and returns a Composer, which is bound as IComposer.
	/// </summary>
	[Register ("net/lanmeno/snap/process/compose/ComposerFactory", "", "Net.Lanmeno.Snap.Process.Compose.IComposerFactoryInvoker")]
	public interface IComposerFactory : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/interface[@name='ComposerFactory']/method[@name='composerForDocument' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.Document']]"
		[Register ("composerForDocument", "(Lnet/lanmeno/snap/entity/Document;)Lnet/lanmeno/snap/process/compose/Composer;", "GetComposerForDocument_Lnet_lanmeno_snap_entity_Document_Handler:Net.Lanmeno.Snap.Process.Compose.IComposerFactoryInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Process.Compose.IComposer? ComposerForDocument (Net.Lanmeno.Snap.Entity.Document? document);
	}
}
