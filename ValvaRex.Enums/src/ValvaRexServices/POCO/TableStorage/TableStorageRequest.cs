/*
 * Pairs table storage input settings with a Report view.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO.TableStorage
{
    public class TableStorageRequest
    {
        public TableStorageInput Input { get; set; }
        public Report View { get; set; }
    }
}
