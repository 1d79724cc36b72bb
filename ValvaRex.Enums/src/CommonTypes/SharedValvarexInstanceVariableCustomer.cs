using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Variavel do tipo guid.
    /// </summary>
    public class SharedValvarexInstanceVariableCustomer : SharedValvarexInstanceVariableBase
    {
        /// <summary>
        /// Customer is referenced by Guid; null means none chosen.
        /// </summary>
        public Guid? Value { get; set; }

        /// <summary>
        /// Construtor para variavel do tipo guid.
        /// </summary>
        public SharedValvarexInstanceVariableCustomer()
        {

        }
    }
}
