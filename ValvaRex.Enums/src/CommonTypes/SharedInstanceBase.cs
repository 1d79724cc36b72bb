using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Modelo a receber para converter <see cref="SharedInstanceBase"/> para <see cref="SharedValvarexInstanceVariableBase"/>.
    /// </summary>
    public class SharedInstanceBase
    {
        /// <summary>
        /// Email do utilizador que preenche a instancia.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Titulo da instancia.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Lista de variaveis da instancia.
        /// </summary>
        public List<SharedValvarexInstanceVariableBase> Variables { get; set; }

        /// <summary>
        /// Lista de variaveis da repetidor da instancia.
        /// </summary>
        public List<SharedValvarexInstanceVariableBaseRepeater> RepeatedVariables { get; set; }
    }
}
