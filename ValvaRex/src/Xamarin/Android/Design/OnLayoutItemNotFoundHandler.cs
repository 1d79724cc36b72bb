/*
 * Delegate that takes a resource id and an expected view type and returns a Java object.
 */
using System;

namespace Xamarin.Android.Design
{
    public delegate Java.Lang.Object OnLayoutItemNotFoundHandler(int resourceId, Type expectedViewType);
}
