/*
 * Event status definition with a numeric id, code, description and three colour strings for
 * background, border and text.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedEventStatusType
    {
        public int IdEventStatus { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string BackGroundColor { get; set; }
        public string BorderColor { get; set; }
        public string TextColor { get; set; }
    }
}
