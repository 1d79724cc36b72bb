using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Estrutura de dados trocados entre o Operational e os <see cref="Connectors.Shared.IPaymentConnector"/>.
    /// Esta estrutura é final para o processo do pagamento e deverá ser alimentada com os dados obtidos na execução
    /// do pagamento.
    /// </summary>
    public class SharedPaymentExecution
    {
        /// <summary>
        /// Id do conector do Op.
        /// </summary>
        public long IdConnector { get; set; }

        /// <summary>
        /// Id do centro a debitar.
        /// </summary>
        public long IdCenter { get; set; }

        /// <summary>
        /// Data de fim do pagamento.
        /// </summary>
        public DateTime ExecutionEnd { get; set; }

        /// <summary>
        /// Conjunto de quantidades associado ao pagamento.
        /// </summary>
        public List<SharedExecutionQuantity> Quantities { get; set; }
    }
}
