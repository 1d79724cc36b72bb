/*
 * Adds to IAsyncResult a Get overload that takes a long timeout.
 */
using System;
using Android.Runtime;

namespace Com.Cognex.Dataman.Sdk
{
	partial interface IAsyncResult
	{
		unsafe Java.Lang.Object Get(long timeout);
	}
}
