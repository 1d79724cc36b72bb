/*
 * Bundles a mapping object and a configuration object into one settable input holder.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    public class FattureInCloudInput
    {
        public FattureInCloudMapping Mapping { get; set; }
        public FattureInCloudConfiguration Configuration { get; set; }
    }
}
