/*
 * The listener the Intermec BarcodeReader calls with each read.
 */
using System;
using Android.Runtime;

namespace Intermec.Aidc {

	[Register ("com/intermec/aidc/BarcodeReadListener", "", "")]
	public partial interface IBarcodeReadListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("barcodeRead", "(Lcom/intermec/aidc/BarcodeReadEvent;)V", "")]
		void BarcodeRead (global::Intermec.Aidc.BarcodeReadEvent p0);
	}
}
