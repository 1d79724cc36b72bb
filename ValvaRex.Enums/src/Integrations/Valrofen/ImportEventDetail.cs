/*
 * One imported event value; its five property names match the same fields on SharedEventObject.
 */
namespace ValvaRex.Enums.Integrations.Valrofen
{
    public class ImportEventDetail
    {
        public string TxValue { get; set; }
        public bool IsFixedValue { get; set; }
        public string IdForeignKeySystem { get; set; }
        public string CdName { get; set; }
        public int PrIndex { get; set; }
    }
}
