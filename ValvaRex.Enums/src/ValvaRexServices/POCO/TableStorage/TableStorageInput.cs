/*
 * Bundles table storage settings with the key mapping for rows.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO.TableStorage
{
    public class TableStorageInput
    {
        public TableStorageConfiguration Configuration { get; set; }
        public TableStorageMapping Mapping { get; set; }
    }
}
