/*
 * Carries the request code, result code and returned intent of an activity result as event
 * arguments, with each value settable after construction.
 */
using System;
using Android.App;
using Android.Content;

namespace ValvaRex
{
    public class OnActivityResultEventArgs : EventArgs
    {
        public OnActivityResultEventArgs(int requestCode, Result resultCode, Intent data)
        {
            Data = data;
            RequestCode = requestCode;
            ResultCode = resultCode;
        }

        public int RequestCode { get; set; }

        public Result ResultCode { get; set; }

        public Intent Data { get; set; }
    }
}
