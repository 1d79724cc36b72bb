/*
 * API credentials that Newtonsoft.Json maps to and from the snake_case names api_uid and api_key.
 */
using Newtonsoft.Json;
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    public class FattureInCloudConfiguration
    {
        [JsonProperty("api_uid")]
        public String ApiUid { get; set; }
        [JsonProperty("api_key")]
        public String ApiKey { get; set; }
    }
}
