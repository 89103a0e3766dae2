/*
 * Binds a Java extractor that turns one SnappingDraft into an array of DocumentDraft objects; the
 * draft argument and the returned array may both be null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Lanmeno.Snap.Process.Draft
{
	/// <summary>
	/// The leading '[' in the method's return descriptor marks a Java array, so Extract returns
	/// DocumentDraft[] rather than a single object.
	/// </summary>
	[Register ("net/lanmeno/snap/process/draft/DocumentDraftExtractor", "", "Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractorInvoker")]
	public interface IDocumentDraftExtractor : global::Android.Runtime.IJavaObject, IDisposable, Java.Interop.IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='net.lanmeno.snap.process.draft']/interface[@name='DocumentDraftExtractor']/method[@name='extract' and count(parameter)=1 and parameter[1][@type='net.lanmeno.snap.entity.SnappingDraft']]"
		[Register ("extract", "(Lnet/lanmeno/snap/entity/SnappingDraft;)[Lnet/lanmeno/snap/process/util/DocumentDraft;", "GetExtract_Lnet_lanmeno_snap_entity_SnappingDraft_Handler:Net.Lanmeno.Snap.Process.Draft.IDocumentDraftExtractorInvoker, Lorvovo.SDK.Bundle")] Net.Lanmeno.Snap.Process.Util.DocumentDraft []? Extract (Net.Lanmeno.Snap.Entity.SnappingDraft? draft);
	}
}
