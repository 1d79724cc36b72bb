/*
 * Named list-item lookup that holds a variable name, a list code and key-value pairs.
 */
using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedListItemAgenda
    {
        public string CdNameVariable { get; set; }
        public string CodeListItem { get; set; }
        public Dictionary<string, string> DicKeyValue { get; set; }
    }
}
