/*
 * Minimal center record holding a numeric Id and its description.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public class SharedCenter
    {
        public long Id { get; set; }
        public string Description { get; set; }
    }
}
