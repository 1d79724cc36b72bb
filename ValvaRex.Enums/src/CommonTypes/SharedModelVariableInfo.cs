namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variável de modelo para a aplicação móvel.
    /// </summary>
    public class SharedModelVariableInfo
    {
        /// <summary>
        /// Id da revisão do modelo associado a aplicação móvel.
        /// </summary>
        public long IdModelRevision { get; set; }

        /// <summary>
        /// Id da variável associada ao modelo móvel.
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Id do passo associado a variável móvel.
        /// </summary>
        public long IdStep { get; set; }

        /// <summary>
        /// Nome da variável móvel.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Ordem associada a variável móvel.
        /// </summary>
        public int? Order { get; set; }

        /// <summary>
        /// Etiqueta associada a variável móvel.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Tipo de dado associda a variável móvel.
        /// </summary>
        public string ValueType { get; set; }

        /// <summary>
        /// Tipo de input associado a variável móvel.
        /// </summary>
        public string InputType { get; set; }
    }
}
