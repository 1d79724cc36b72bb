namespace TaltaTor.Core.Data
{
    /// <summary>
    /// value.Q() is QueryFormatUtility.Q(value): the value as an SQLite literal.
    /// </summary>
    public static class QueryFormatExtensions
    {
        public static string Q(this object x)
        {
            return QueryFormatUtility.Q(x);
        }

        /// <summary>
        /// value.RNT() is QueryFormatUtility.RNT(value, default(T)): the value, or default(T) in
        /// place of null or DBNull.
        /// </summary>
        public static T RNT<T>(this T value)
        {
            return QueryFormatUtility.RNT(value, default(T));
        }

        public static string Q(this byte[] b)
        {
            return b == null ? "NULL" : QueryFormatUtility.Q(b);
        }
    }
}
