/*
 * Holds one reference-name string constant and, unlike its neighbours, no attributes.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    public class RefNameConstants
    {
        public const string CenterRevision = "CENTER_REVISION";

    }
}
