/*
 * Base class that gives every derived search type one shared AndFilter flag.
 */
namespace ValvaRex.Enums.CommonTypes
{
    public abstract class AbstractSharedSearch 
    {
        public bool AndFilter { get; set; }
    }
}
