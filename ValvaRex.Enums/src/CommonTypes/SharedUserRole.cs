namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Estrutura que representa o mapeamento entre utilizador e função.
    /// </summary>
    public class SharedUserRole
    {
        /// <summary>
        /// Identificador do utilizador.
        /// </summary>
        public long IdUser { get; set; }

        /// <summary>
        /// Identificador do centro.
        /// </summary>
        public long IdCenter { get; set; }

        /// <summary>
        /// Codigo da role.
        /// </summary>
        public string RoleCode { get; set; }
    }
}
