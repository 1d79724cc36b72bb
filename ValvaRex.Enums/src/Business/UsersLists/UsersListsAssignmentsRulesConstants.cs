namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// Regras de processamento de dados aplicacionais relativos a lista de utilizadores.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class UsersListsAssignmentsRulesConstants
    {
        /// <summary>
        /// Regra de processamento absoluto.
        /// </summary>
        public const string Absolute = @"ABSOLUTE";

        /// <summary>
        /// Regra de processamento incremental.
        /// </summary>
        public const string Incremental = @"INCREMENTAL";
    }
}
