using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Compose
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/interface[@name='Composer']"
	[Register ("net/lanmeno/snap/process/compose/Composer", "", "Net.Lanmeno.Snap.Process.Compose.IComposerInvoker")]
	public interface IComposer : IJavaObject, IDisposable, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process.compose']/interface[@name='Composer']/method[@name='composeDocument' and count(parameter)=2 and parameter[1][@type='net.lanmeno.snap.entity.Document'] and parameter[2][@type='net.lanmeno.snap.entity.Page...']]"
		[Register ("composeDocument", "(Lnet/lanmeno/snap/entity/Document;[Lnet/lanmeno/snap/entity/Page;)V", "GetComposeDocument_Lnet_lanmeno_snap_entity_Document_arrayLnet_lanmeno_snap_entity_Page_Handler:Net.Lanmeno.Snap.Process.Compose.IComposerInvoker, Lorvovo.Common.SDK")]
		void ComposeDocument (global::Net.Lanmeno.Snap.Entity.Document p0, params global::Net.Lanmeno.Snap.Entity.Page[] p1);

	}
}
