/*
 * Enumerates six comparison operators, which take the implicit values 0 to 5 in declaration order.
 */
namespace TaltaTor.Core.Data
{
    public enum CompareOperators
    {
        Eq,
        NEq,
        Lt,
        Gt,
        GoEt,
        Like
    }
}
