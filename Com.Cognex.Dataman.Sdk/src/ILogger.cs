/*
 * Declares the managed face of a Java logger interface. Each member's Register attribute names the
 * Java method and its JNI signature, and the connector string points to ILoggerInvoker, which
 * carries calls between the two runtimes.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Cognex.Dataman.Sdk
{
    /// <summary>
    /// Java objects that implement this interface are wrapped in ILoggerInvoker when they reach
    /// managed code.
    /// </summary>
    [Register("com/cognex/dataman/sdk/Logger", "", "Com.Cognex.Dataman.Sdk.ILoggerInvoker")]
    public interface ILogger : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Joins the Java methods isEnabled and setEnabled into one property; Z is the JNI code for
        /// a Java boolean.
        /// </summary>
        bool Enabled
        {
            [Register("isEnabled", "()Z", "GetIsEnabledHandler:Com.Cognex.Dataman.Sdk.ILoggerInvoker, ValvaRex.Cognex.Binding")]
            get;
            [Register("setEnabled", "(Z)V", "GetSetEnabled_ZHandler:Com.Cognex.Dataman.Sdk.ILoggerInvoker, ValvaRex.Cognex.Binding")]
            set;
        }

        int NextUniqueSessionId
        {
            [Register("getNextUniqueSessionId", "()I", "GetGetNextUniqueSessionIdHandler:Com.Cognex.Dataman.Sdk.ILoggerInvoker, ValvaRex.Cognex.Binding")]
            get;
        }

        [Register("log", "(Ljava/lang/String;Ljava/lang/String;)V", "GetLog_Ljava_lang_String_Ljava_lang_String_Handler:Com.Cognex.Dataman.Sdk.ILoggerInvoker, ValvaRex.Cognex.Binding")]
        void Log(string p0, string p1);

        [Register("log", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Exception;)V", "GetLog_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Exception_Handler:Com.Cognex.Dataman.Sdk.ILoggerInvoker, ValvaRex.Cognex.Binding")]
        void Log(string p0, string p1, Java.Lang.Exception p2);

        /// <summary>
        /// The JNI signature takes an int, a boolean, a byte array and two ints, and returns void.
        /// </summary>
        [Register("logTraffic", "(IZ[BII)V", "GetLogTraffic_IZarrayBIIHandler:Com.Cognex.Dataman.Sdk.ILoggerInvoker, ValvaRex.Cognex.Binding")]
        void LogTraffic(int p0, bool p1, byte[] p2, int p3, int p4);
    }
}
