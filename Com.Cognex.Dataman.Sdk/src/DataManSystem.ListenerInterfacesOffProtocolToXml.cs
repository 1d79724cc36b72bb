using Android.Runtime;
using System;
using Com.Cognex.Dataman.Sdk;

using Java.Lang;
using Java.Interop;


namespace Com.Cognex.Dataman.Sdk
{
	public partial class DataManSystem : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnOffProtocolByteReceivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnOffProtocolByteReceivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnOffProtocolByteReceivedListenerInvoker")]
		public interface IOnOffProtocolByteReceivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnOffProtocolByteReceivedListener']/method[@name='onOffProtocolByteReceived' and count(parameter)=2 and parameter[1][@type='byte'] and parameter[2][@type='com.cognex.dataman.sdk.DataManSystem']]"
			[Register ("onOffProtocolByteReceived", "(Lcom/cognex/dataman/sdk/DataManSystem;B)V", "GetOnOffProtocolByteReceived_Lcom_cognex_dataman_sdk_DataManSystem_BHandler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnOffProtocolByteReceivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnOffProtocolByteReceived (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0, sbyte p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnReadStringArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnReadStringArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnReadStringArrivedListenerInvoker")]
		public interface IOnReadStringArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnReadStringArrivedListener']/method[@name='onReadStringArrived' and count(parameter)=3 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
			[Register ("onReadStringArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILjava/lang/String;)V", "GetOnReadStringArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnReadStringArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnReadStringArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem? dms, int resultId, string? readString);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnResponseReceivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnResponseReceivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnResponseReceivedListenerInvoker")]
		public interface IOnResponseReceivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnResponseReceivedListener']/method[@name='onResponseReceived' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='com.cognex.dataman.sdk.DmccResponse']]"
			[Register ("onResponseReceived", "(Lcom/cognex/dataman/sdk/DataManSystem;Lcom/cognex/dataman/sdk/DmccResponse;)V", "GetOnResponseReceived_Lcom_cognex_dataman_sdk_DataManSystem_Lcom_cognex_dataman_sdk_DmccResponse_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnResponseReceivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnResponseReceived (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0, global::Com.Cognex.Dataman.Sdk.DmccResponse? p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnStatusEventArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnStatusEventArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnStatusEventArrivedListenerInvoker")]
		public interface IOnStatusEventArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnStatusEventArrivedListener']/method[@name='onStatusEventArrived' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='java.lang.String']]"
			[Register ("onStatusEventArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V", "GetOnStatusEventArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnStatusEventArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnStatusEventArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0, string? p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnSystemWentOfflineListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnSystemWentOfflineListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnSystemWentOfflineListenerInvoker")]
		public interface IOnSystemWentOfflineListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnSystemWentOfflineListener']/method[@name='onSystemWentOffline' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem']]"
			[Register ("onSystemWentOffline", "(Lcom/cognex/dataman/sdk/DataManSystem;)V", "GetOnSystemWentOffline_Lcom_cognex_dataman_sdk_DataManSystem_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnSystemWentOfflineListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnSystemWentOffline (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnSystemWentOnlineListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnSystemWentOnlineListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnSystemWentOnlineListenerInvoker")]
		public interface IOnSystemWentOnlineListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnSystemWentOnlineListener']/method[@name='onSystemWentOnline' and count(parameter)=1 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem']]"
			[Register ("onSystemWentOnline", "(Lcom/cognex/dataman/sdk/DataManSystem;)V", "GetOnSystemWentOnline_Lcom_cognex_dataman_sdk_DataManSystem_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnSystemWentOnlineListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnSystemWentOnline (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnTrainingResultArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnTrainingResultArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnTrainingResultArrivedListenerInvoker")]
		public interface IOnTrainingResultArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnTrainingResultArrivedListener']/method[@name='onTrainingResultArrived' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='java.lang.String']]"
			[Register ("onTrainingResultArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V", "GetOnTrainingResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnTrainingResultArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnTrainingResultArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0, string? p1);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnXmlResultArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnXmlResultArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnXmlResultArrivedListenerInvoker")]
		public interface IOnXmlResultArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnXmlResultArrivedListener']/method[@name='onXmlResultArrived' and count(parameter)=3 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
			[Register ("onXmlResultArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;ILjava/lang/String;)V", "GetOnXmlResultArrived_Lcom_cognex_dataman_sdk_DataManSystem_ILjava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnXmlResultArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnXmlResultArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0, int p1, string? p2);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnXmlStatisticsArrivedListener']"
		[Register ("com/cognex/dataman/sdk/DataManSystem$OnXmlStatisticsArrivedListener", "", "Com.Cognex.Dataman.Sdk.DataManSystem/IOnXmlStatisticsArrivedListenerInvoker")]
		public interface IOnXmlStatisticsArrivedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.cognex.dataman.sdk']/class[@name='DataManSystem']/interface[@name='DataManSystem.OnXmlStatisticsArrivedListener']/method[@name='onXmlStatisticsArrived' and count(parameter)=2 and parameter[1][@type='com.cognex.dataman.sdk.DataManSystem'] and parameter[2][@type='java.lang.String']]"
			[Register ("onXmlStatisticsArrived", "(Lcom/cognex/dataman/sdk/DataManSystem;Ljava/lang/String;)V", "GetOnXmlStatisticsArrived_Lcom_cognex_dataman_sdk_DataManSystem_Ljava_lang_String_Handler:Com.Cognex.Dataman.Sdk.DataManSystem/IOnXmlStatisticsArrivedListenerInvoker, ValvaRex.Cognex.Binding")]
			void OnXmlStatisticsArrived (global::Com.Cognex.Dataman.Sdk.DataManSystem? p0, string? p1);
		}
	}
}
