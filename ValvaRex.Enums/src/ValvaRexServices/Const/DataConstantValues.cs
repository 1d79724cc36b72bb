/*
 * Two lowercase strings, "fixed" and "column", kept as compile-time constants.
 */
namespace ValvaRex.Enums.ValvaRexServices.Const
{
    public static class DataConstantValues
    {
        public const string Fixed = "fixed";
        public const string Column = "column";
    }
}
