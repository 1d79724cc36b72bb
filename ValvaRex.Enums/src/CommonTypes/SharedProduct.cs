using System;
using System.Collections.Generic;
using ValvaRex.Enums.Model.Xml.AdditionalData;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Classe do tipo SharedProduct dos WebServices.
    /// </summary>
    public class SharedProduct
    {
        /// <summary>
        /// Product id(guid)
        /// </summary>
        public Guid UiProduct { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        public String CdErpCode { get; set; }

        /// <summary>
        /// Codigo de barras
        /// </summary>
        public String CdBarcode { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public String DsDescription { get; set; }

        /// <summary>
        /// Price
        /// </summary>
        public double FlPrice { get; set; }

        /// <summary>
        /// Desconto 1
        /// </summary>
        public double FlDiscount1 { get; set; }

        /// <summary>
        /// Desconto 2
        /// </summary>
        public double FlDiscount2 { get; set; }

        /// <summary>
        /// Desconto 3
        /// </summary>
        public double FlDiscount3 { get; set; }

        /// <summary>
        /// Desconto 4
        /// </summary>
        public double FlDiscount4 { get; set; }

        /// <summary>
        /// Desconto 5
        /// </summary>
        public double FlDiscount5 { get; set; }

        /// <summary>
        /// Quantidade
        /// </summary>
        public double FlQty { get; set; }

        /// <summary>
        /// Unidade Medida
        /// </summary>
        public String TxUm { get; set; }

        /// <summary>
        /// IVA
        /// </summary>
        public double FlVat { get; set; }

        /// <summary>
        /// Revision Id getRevision id(guid)
        /// </summary>
        public Guid UiProductRevision { get; set; }

        /// <summary>
        /// Extra entries beyond the fixed product fields; may be null when none are sent.
        /// </summary>
        public List<Entry> AdditionalData { get; set; }
    }
}
