/*
 * Pairs a numeric user id with an authentication token string.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedAuthorizationToken
    {
        public long IdUser { get; set; }
        public string AuthenticationToken { get; set; }
    }
}
