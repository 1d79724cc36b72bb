/*
 * The AIDL listener interface that the data collection service calls back with each event. Its
 * Java side is IDataCollectionListener; DataCollectionListenerStub implements it over a Binder.
 */
using System;
using Android.Runtime;

namespace Intermec.DataCollectionService {
	[Register ("com/intermec/datacollectionservice/IDataCollectionListener", "", "Intermec.DataCollectionService.DataCollectionListenerStub/Proxy")]
	public partial interface IDataCollectionListener : global::Android.OS.IInterface {

		[Register ("handleEvent", "(Ljava/lang/String;)V", "GetHandleEvent_Ljava_lang_String_Handler:Intermec.DataCollectionService.DataCollectionListenerStub/Proxy")]
		void HandleEvent (string p0);
	}
}
