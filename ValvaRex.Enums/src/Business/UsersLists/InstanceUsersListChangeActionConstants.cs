namespace ValvaRex.Enums.Business.UsersLists
{
    /// <summary>
    /// Como processar uma alteração de valor de uma linha de uma estrutura de linhas.
    /// </summary>
    [EnumGenerate]
    [JavascriptExport]
    public class InstanceUsersListChangeActionConstants
    {
        /// <summary>
        /// Inserir ou atualizar a linha com os dados da estrutura de dados no backend.
        /// </summary>
        public const string InsertOrUpdate = @"INSERTORUPDATE";

        /// <summary>
        /// Eliminar a linha no backend.
        /// </summary>
        public const string Delete = @"DELETE";

        /// <summary>
        /// Desativar a linha no backend.
        /// </summary>
        public const string Disable = @"DISABLE";

        public const string Ignore = @"IGNORE";

        public const string Overwrite = @"OVERWRITE";

        public const string AddAndDelete = @"ADDANDDELETE";
    }
}
