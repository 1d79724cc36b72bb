using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo guid.
    /// </summary>
    public class SharedValvarexInstanceVariableCustomerRepeater : SharedValvarexInstanceVariableBaseRepeater
    {
        /// <summary>
        /// Customer Guid per repeated row; null when unset.
        /// </summary>
        public Guid? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo guid.
        /// </summary>
        public SharedValvarexInstanceVariableCustomerRepeater()
        {

        }
    }
}
