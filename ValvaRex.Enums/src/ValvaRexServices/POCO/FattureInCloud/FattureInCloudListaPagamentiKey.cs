/*
 * Wraps four string fields in a key class whose comparer gives it value equality. Equals matches
 * all four with ordinal, case-sensitive ==. GetHashCode combines the same four, in the same order,
 * by multiply-by-397 and XOR inside unchecked, so overflow wraps. Instances must be non-null,
 * while null fields match each other and hash as 0.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    public class FattureInCloudListaPagamentiKey
    {
        public String ListaPagamenti_DataScadenza { get; set; }
        public String ListaPagamenti_Importo { get; set; }
        public String ListaPagamenti_Metodo { get; set; }
        public String ListaPagamenti_DataSaldo { get; set; }
    }


    public class FattureInCloudListaPagamentiKeyEqualityComparer : IEqualityComparer<FattureInCloudListaPagamentiKey>
    {
        public bool Equals(FattureInCloudListaPagamentiKey x, FattureInCloudListaPagamentiKey y)
        {
            return x.ListaPagamenti_DataScadenza == y.ListaPagamenti_DataScadenza &&
                   x.ListaPagamenti_Importo == y.ListaPagamenti_Importo &&
                   x.ListaPagamenti_Metodo == y.ListaPagamenti_Metodo &&
                   x.ListaPagamenti_DataSaldo == y.ListaPagamenti_DataSaldo;
        }

        /// <summary>
        /// Amounts and dates are compared as text, so "10" and "10.00" in ListaPagamenti_Importo
        /// make distinct keys even if they denote the same value.
        /// </summary>
        public int GetHashCode(FattureInCloudListaPagamentiKey obj)
        {
            unchecked
            {
                var hashCode = 0;
                hashCode = (hashCode * 397) ^ (obj.ListaPagamenti_DataScadenza != null ? obj.ListaPagamenti_DataScadenza.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaPagamenti_Importo != null ? obj.ListaPagamenti_Importo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaPagamenti_Metodo != null ? obj.ListaPagamenti_Metodo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaPagamenti_DataSaldo != null ? obj.ListaPagamenti_DataSaldo.GetHashCode() : 0);
                return hashCode;
            }
        }
    }


}
