// Plain stand-in for Glide (Com.Bumptech.Glide), which no registry serves for .NET 10: a request
// loads its model (image bytes or a drawable resource id) straight into the ImageView, with no
// cache or animation. Only the members the app calls.
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace Com.Bumptech.Glide
{
    public class Glide : Java.Lang.Object
    {
        public static RequestManager With(Context context)
        {
            return new RequestManager();
        }
    }

    public class RequestManager : Java.Lang.Object
    {
        internal RequestManager()
        {
        }

        public RequestBuilder Load(byte[] model)
        {
            return new RequestBuilder(model, 0);
        }

        public RequestBuilder Load(int resourceId)
        {
            return new RequestBuilder(null, resourceId);
        }
    }

    public class RequestBuilder : Java.Lang.Object
    {
        private readonly byte[] _Bytes;
        private readonly int _ResourceId;

        internal RequestBuilder(byte[] bytes, int resourceId)
        {
            _Bytes = bytes;
            _ResourceId = resourceId;
        }

        public RequestBuilder Apply(Request.RequestOptions options)
        {
            return this;
        }

        public void Into(ImageView view)
        {
            if (_Bytes != null)
                view.SetImageBitmap(BitmapFactory.DecodeByteArray(_Bytes, 0, _Bytes.Length));
            else
                view.SetImageResource(_ResourceId);
        }
    }
}

namespace Com.Bumptech.Glide.Load.Engine
{
    public sealed class DiskCacheStrategy : Java.Lang.Object
    {
        public static readonly DiskCacheStrategy None = new DiskCacheStrategy();

        private DiskCacheStrategy()
        {
        }
    }
}

namespace Com.Bumptech.Glide.Request
{
    using Com.Bumptech.Glide.Load.Engine;

    /// <summary>
    /// Request settings; each setter returns the options. The load neither caches nor animates,
    /// so none is kept.
    /// </summary>
    public class RequestOptions : Java.Lang.Object
    {
        public RequestOptions DontAnimate()
        {
            return this;
        }

        public RequestOptions DontTransform()
        {
            return this;
        }

        public static RequestOptions DiskCacheStrategyOf(DiskCacheStrategy strategy)
        {
            return new RequestOptions();
        }

        public static RequestOptions SkipMemoryCacheOf(bool skip)
        {
            return new RequestOptions();
        }
    }
}
