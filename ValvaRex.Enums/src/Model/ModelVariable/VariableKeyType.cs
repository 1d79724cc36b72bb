/*
 * Three key kinds, valued 0–2 by order, with no serialization attributes.
 */
namespace ValvaRex.Enums.Model.ModelVariable
{
    public enum VariableKeyType
    {
        InstanceVariable,
        ForeignKey,
        ExternalArchive
    }
}
