/*
 * Gives three string fields value equality through a comparer, so instances with identical text in
 * all three act as one key in hash-based collections. Comparison is ordinal and tolerates null in
 * any field, but the instances themselves must be non-null.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    public class FattureInCloudExtraAnagraficaKey
    {
        public String ExtraAnagrafica_Mail { get; set; }
        public String ExtraAnagrafica_Tel { get; set; }
        public String ExtraAnagrafica_Fax { get; set; }
    }


    public class FattureInCloudExtraAnagraficaKeyEqualityComparer : IEqualityComparer<FattureInCloudExtraAnagraficaKey>
    {
        public bool Equals(FattureInCloudExtraAnagraficaKey x, FattureInCloudExtraAnagraficaKey y)
        {
            return x.ExtraAnagrafica_Fax == y.ExtraAnagrafica_Fax &&
                   x.ExtraAnagrafica_Mail == y.ExtraAnagrafica_Mail &&
                   x.ExtraAnagrafica_Tel == y.ExtraAnagrafica_Tel;
        }

        public int GetHashCode(FattureInCloudExtraAnagraficaKey obj)
        {
            unchecked
            {
                var hashCode = 0;
                // Fields are hashed in a different order than Equals compares them, which is
                // harmless because both use the same three fields. A null field adds 0.
                hashCode = (hashCode * 397) ^ (obj.ExtraAnagrafica_Tel != null ? obj.ExtraAnagrafica_Tel.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ExtraAnagrafica_Mail != null ? obj.ExtraAnagrafica_Mail.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ExtraAnagrafica_Fax != null ? obj.ExtraAnagrafica_Fax.GetHashCode() : 0);
                return hashCode;
            }
        }
    }


}
