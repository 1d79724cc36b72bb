namespace ValvaRex
{
    /// <summary>
    /// List of request codes
    /// </summary>
    public static class RequestCodeEnum
    {
        /// <summary>
        /// Camera            
        /// </summary>
        public const int WF_PHOTO = 10;

        /// <summary>
        /// Document Search
        /// </summary>
        public const int ACT_DOCS_SEARCH = 20;
    }
}
