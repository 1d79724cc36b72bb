/*
 * The main declaration of IAsyncResult: the Java AsyncResult interface, completed state and
 * result. IAsyncResult.cs adds the Get overload with a timeout; IAsyncResultInvoker wraps a Java
 * object that implements it.
 */
using System;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk
{
	[Register ("com/cognex/dataman/sdk/AsyncResult", "", "Com.Cognex.Dataman.Sdk.IAsyncResultInvoker")]
	public partial interface IAsyncResult : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		bool IsCompleted {
			[Register ("isCompleted", "()Z", "GetIsCompletedHandler:Com.Cognex.Dataman.Sdk.IAsyncResultInvoker, ValvaRex.Cognex.Binding")] get;
		}

		[Register ("get", "()Ljava/lang/Object;", "GetGetHandler:Com.Cognex.Dataman.Sdk.IAsyncResultInvoker, ValvaRex.Cognex.Binding")]
		global::Java.Lang.Object Get ();
	}
}
