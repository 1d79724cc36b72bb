using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Classe do tipo SharedProductSearch dos WebServices.
    /// </summary>
    public class SharedProductSearch : AbstractSharedSearch
    {
        /// <summary>
        /// Código
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Código de barras
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Descrição
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Categorias que o produto pode Pertencer.
        /// </summary>
        public List<string> Categories { get; set; }
    }
}
