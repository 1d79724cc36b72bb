/*
 * A culture string plus the storage account, token and table to address.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO.TableStorage
{
    public class TableStorageConfiguration
    {
        public String Culture { get; set; }
        public TableStorageDatabaseConfiguration TableStorageMapping { get; set; }
    }
}
