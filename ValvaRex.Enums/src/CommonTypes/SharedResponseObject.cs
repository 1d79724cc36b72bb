using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Classe do tipo SharedResponseObject dos WebServices.
    /// </summary>
    public class SharedResponseObject
    {
        /// <summary>
        /// Número de objetos Importados
        /// </summary>
        public int ObjectsImported { get; set; }

        /// <summary>
        /// Número de objetos não importados
        /// </summary>
        public int ObjectsNotImported { get; set; }

        /// <summary>
        /// Erros da importação
        /// </summary>
        public String ErrorMessage { get; set; }
    }
}
