namespace Net.Lanmeno.Snap.Process {

	/// <java-name>
	/// net/lanmeno/snap/process/TextRecognition
	/// </java-name>
	[global::Android.Runtime.Register ("net/lanmeno/snap/process/TextRecognition", "", "Net.Lanmeno.Snap.Process.ITextRecognitionInvoker")]
	[global::System.ObsoleteAttribute ("This class is obsoleted in this android platform")]
	public interface ITextRecognition : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <java-name>
		/// withPDF
		/// </java-name>
		[global::Android.Runtime.Register ("withPDF", "(Lnet/lanmeno/snap/entity/Document;Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process" +
			"/TextRecognizer;", "GetWithPDF_Lnet_lanmeno_snap_entity_Document_Ljava_util_List_Ljava_util_Set_Handler:Net.Lanmeno.Snap.Process.ITextRecognitionInvoker, Lorvovo.OCR.API")]
		global::Net.Lanmeno.Snap.Process.TextRecognizer WithPDF (global::Net.Lanmeno.Snap.Entity.Document p0, global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> p1, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> p2);

		/// <java-name>
		/// withoutPDF
		/// </java-name>
		[global::Android.Runtime.Register ("withoutPDF", "(Ljava/util/List;Ljava/util/Set;)Lnet/lanmeno/snap/process/TextRecognizer;", "GetWithoutPDF_Ljava_util_List_Ljava_util_Set_Handler:Net.Lanmeno.Snap.Process.ITextRecognitionInvoker, Lorvovo.OCR.API")]
		global::Net.Lanmeno.Snap.Process.TextRecognizer WithoutPDF (global::System.Collections.Generic.IList<global::Net.Lanmeno.Snap.Entity.Page> p0, global::System.Collections.Generic.ICollection<global::Net.Lanmeno.Snap.Entity.Language> p1);
	}
}
