using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo datetime.
    /// </summary>
    public class SharedValvarexInstanceVariableDateRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Valor da data no formato DateTime.
        /// </summary>
        public DateTime? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo datetime.
        /// </summary>
        public SharedValvarexInstanceVariableDateRepeater()
        {

        }
    }
}
