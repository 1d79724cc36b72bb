using System;
using Android.Runtime;
using Newtonsoft.Json;

namespace ValvaRex.Utils
{
    /// <summary>
    /// Helpers for moving values between Java wrapper objects and .NET code.
    /// </summary>
    public static class JavaUtility
    {
        /// <summary>
        /// Generic casting to make Jav.Lang.Object working with the .NET code
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T NETCast<T>(this IJavaObject obj) where T : class
        {
            // Looks up a property named Instance by reflection on the runtime type; types without
            // it yield null.
            System.Reflection.PropertyInfo property = obj.GetType().GetProperty("Instance");
            if (property != null)
            {
                // The as cast returns null when the value is not a T instead of throwing.
                return property.GetValue(obj, null) as T;
            }

            return null;
        }
    }
}
