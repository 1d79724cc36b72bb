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
            return new RequestManager(context);
        }
    }

    public class RequestManager : Java.Lang.Object
    {
        internal RequestManager(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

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

        public Request.RequestOptions Options { get; private set; } = new Request.RequestOptions();

        public RequestBuilder Apply(Request.RequestOptions options)
        {
            Options = Options.Merge(options);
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
        public static readonly DiskCacheStrategy All = new DiskCacheStrategy();
        public static readonly DiskCacheStrategy None = new DiskCacheStrategy();
        public static readonly DiskCacheStrategy Data = new DiskCacheStrategy();
        public static readonly DiskCacheStrategy Resource = new DiskCacheStrategy();
        public static readonly DiskCacheStrategy Automatic = new DiskCacheStrategy();

        private DiskCacheStrategy()
        {
        }
    }
}

namespace Com.Bumptech.Glide.Request
{
    using Com.Bumptech.Glide.Load.Engine;

    /// <summary>
    /// Request settings; each setter returns the options, and Apply keeps every setting that was
    /// made.
    /// </summary>
    public class RequestOptions : Java.Lang.Object
    {
        public bool? Animate { get; private set; }
        public bool? Transform { get; private set; }
        public DiskCacheStrategy DiskCache { get; private set; }
        public bool? SkipMemoryCache { get; private set; }

        public RequestOptions DontAnimate()
        {
            Animate = false;
            return this;
        }

        public RequestOptions DontTransform()
        {
            Transform = false;
            return this;
        }

        public static RequestOptions DiskCacheStrategyOf(DiskCacheStrategy strategy)
        {
            return new RequestOptions { DiskCache = strategy };
        }

        public static RequestOptions SkipMemoryCacheOf(bool skip)
        {
            return new RequestOptions { SkipMemoryCache = skip };
        }

        internal RequestOptions Merge(RequestOptions other)
        {
            return new RequestOptions
            {
                Animate = other.Animate ?? Animate,
                Transform = other.Transform ?? Transform,
                DiskCache = other.DiskCache ?? DiskCache,
                SkipMemoryCache = other.SkipMemoryCache ?? SkipMemoryCache
            };
        }
    }
}
