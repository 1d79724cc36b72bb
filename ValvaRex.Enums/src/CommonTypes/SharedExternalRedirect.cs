/*
 * Wraps a single URL string for an external redirect.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedExternalRedirect
    {
        public string Url { get; set; }
    }
}
