/*
 * A string value with two type strings; PartitionKey and RowKey derive from it.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    public class Data
    {
        public String Value { get; set; }
        public String Type { get; set; }
        public String ValueType { get; set; }
    }
}
