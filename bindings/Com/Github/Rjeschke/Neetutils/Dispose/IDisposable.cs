using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Rjeschke.Neetutils.Dispose {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.rjeschke.neetutils.dispose']/interface[@name='Disposable']"
	/// <summary>
	/// The Java interface's dispose() is the Dispose of System.IDisposable, which IJavaObject
	/// already declares.
	/// </summary>
	[Register ("com/github/rjeschke/neetutils/dispose/Disposable", DoNotGenerateAcw=true)]
	public partial interface IDisposable : IJavaObject, IJavaPeerable {
	}
}
