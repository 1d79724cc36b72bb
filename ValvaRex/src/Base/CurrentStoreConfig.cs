using System;
using ValvaRex.Enums.Model;

namespace ValvaRex.Base
{
    /// <summary>
    /// Current Configuration about the store
    /// </summary>
    static public class CurrentStoreConfig
    {

        #region #. Properties

        /// <summary>
        /// Current store type
        /// </summary>
        public const TStore STORE = TStore.MSSQLCLOUD;

        /// <summary>
        /// Synchronization version
        /// </summary>
        public const Int32 SYNC_VERSION = 8;
        #endregion
    }
}
