namespace ValvaRex
{
    using Java.Lang;

    using Object = Java.Lang.Object;

    /// <summary>
    /// Convenience wrapper to hold an arbitrary object reference and pass it via an Intent.
    /// </summary>
    public class ObjectWrapper : Object
    {
        /// <summary>
        /// A reference to an object.
        /// </summary>
        public object obj;

        /// <summary>
        /// Creates a new instance of the object wrapper class.
        /// </summary>
        /// <param name="obj">
        /// A reference to the object to store.
        /// </param>
        public ObjectWrapper(object obj)
        {
            this.obj = obj;
        }
    }
}
