/*
 * Names the storage account, SAS token and table used to reach a table.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO.TableStorage
{
    public class TableStorageDatabaseConfiguration
    {
        public String StorageName { get; set; }
        public String SasToken { get; set; }
        public String TableName { get; set; }
    }
}
