/*
 * Wraps a single Report under the View property.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    public class ViewRequest
    {
        public Report View { get; set; }
    }
}
