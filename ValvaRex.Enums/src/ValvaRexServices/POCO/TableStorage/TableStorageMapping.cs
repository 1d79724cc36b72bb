/*
 * Partition and row key descriptions. Each is an empty Data subclass whose type marks its role.
 */
namespace ValvaRex.Enums.ValvaRexServices.POCO.TableStorage
{
    public class PartitionKey : Data
    {

    }

    public class RowKey : Data
    {

    }

    public class TableStorageMapping
    {
        public PartitionKey PartitionKey { get; set; }
        public RowKey RowKey { get; set; }
    }
}
