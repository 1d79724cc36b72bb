/*
 * One column of a Report header: its name, type name and position.
 */
using System;

namespace ValvaRex.Enums.ValvaRexServices.POCO
{
    public class Column
    {
        public String Name { get; set; }
        public String TypeName { get; set; }
        public int Position { get; set; }
    }
}
