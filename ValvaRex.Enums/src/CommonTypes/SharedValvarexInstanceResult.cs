using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Resultado feedback de uma instancia.
    /// </summary>
    public class SharedValvarexInstanceResult
    {
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public SharedValvarexInstanceResult()
        {
            // Lists start empty, never null, so callers can add feedback directly.
            this.SingleVariables = new List<SharedValvarexSingleVariableWrong>();
            // An empty list here means no repeater variable was flagged.
            this.RepeatedVariables = new List<SharedValvarexRepeaterVariableWrong>();
        }

        /// <summary>
        /// Lista de variaveis simples para feedback.
        /// </summary>
        public List<SharedValvarexSingleVariableWrong> SingleVariables { get; set; }

        /// <summary>
        /// Lista de variaveis repetidor para feedback.
        /// </summary>
        public List<SharedValvarexRepeaterVariableWrong> RepeatedVariables { get; set; }

        /// <summary>
        /// Estado final da instancia.
        /// </summary>
        public SharedValvarexInstanceStatusResult Result { get; set; }
    }
}
