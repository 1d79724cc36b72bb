using ValvaRex.Enums.Utils;

namespace ValvaRex.Enums.Model.ModelVariable
{
    /// <summary>
    /// Unlike the other enums, this one has only ValvaRexValue, with no JSON, data-contract or XML
    /// attributes. Serializers therefore see the member name CenterRevision, not the
    /// CENTER_REVISION code.
    /// </summary>
    public enum RefName
    {
        [ValvaRexValue("CENTER_REVISION")]
        CenterRevision
    }
}
