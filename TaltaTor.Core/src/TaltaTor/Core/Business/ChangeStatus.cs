namespace TaltaTor.Core.Business
{
    /// <summary>
    /// Markers for a record's change state, compared as strings.
    /// </summary>
    public class ChangeStatus
    {
        public ChangeStatus()
        {
        }

        /// <summary>
        /// Unchanged
        /// </summary>
        public static readonly string Unchanged = "";
        /// <summary>
        /// Added
        /// </summary>
        public static readonly string Added = "+";
        /// <summary>
        /// Deleted
        /// </summary>
        public static readonly string Deleted = "-";
        /// <summary>
        /// Modified
        /// </summary>
        public static readonly string Modified = "*";
    }
}
