/*
 * Holds a flat set of string fields that describe a document, plus a comparer that gives those
 * objects value equality. Two separately built instances with the same text in every field count
 * as one key. The comparer's Equals and GetHashCode each cover all 69 properties. Equals uses
 * ordinal string ==, and GetHashCode folds each field's string hash into a running value that is
 * multiplied by 397 at every step. The two methods must stay in step: any field added to the class
 * needs a line in both, or equal keys may land in different hash buckets.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    /// <summary>
    /// Carries no logic or validation: every property is a mutable, nullable string with a default
    /// getter and setter. The comparer hashes the current values, so an instance must not be
    /// changed while it sits in a HashSet or Dictionary built with that comparer. If it is, later
    /// lookups search the wrong bucket and miss it.
    /// </summary>
    public class FattureInCloudDocumentKey
    {
        /// <summary>
        /// Every value is kept as text, including those named like dates, numbers or flags, so
        /// matching is purely textual. "1.0" and "1.00" are different keys, as are "abc" and "ABC",
        /// and a null value differs from an empty string.
        /// </summary>
        public String SplitPayment { get; set; }
        public String PABeneficiario { get; set; }
        public String PAIban { get; set; }
        public String PAIstitutoCredito { get; set; }
        public String PAModalitaPagamento { get; set; }
        public String PAEsigibilita { get; set; }
        public String PAPec { get; set; }
        public String PACodice { get; set; }
        public String PACig { get; set; }
        public String PACup { get; set; }
        public String PAData { get; set; }
        public String PANumero { get; set; }
        public String PATipo { get; set; }
        public String PATipoCliente { get; set; }
        public String PA { get; set; }
        public String DdtAnnotazioni { get; set; }
        public String DdtTrasportatore { get; set; }
        public String DdtLuogo { get; set; }
        public String DdtCausale { get; set; }
        public String DdtPeso { get; set; }
        public String DdtColli { get; set; }
        public String DdtData { get; set; }
        public String DdtNumero { get; set; }
        public String MostraBottoneNotifica { get; set; }
        public String MostraBottoneBonifico { get; set; }
        public String MostraBottonePaypal { get; set; }
        public String MostraTotali { get; set; }
        public String MetodoDescN { get; set; }
        public String MetodoTitoloN { get; set; }
        public String MetodoPagamento { get; set; }
        public String MostraInfoPagamento { get; set; }
        public String FtaccIdTemplate { get; set; }
        public String DdtIdTemplate { get; set; }
        public String IdTemplate { get; set; }
        public String Ftacc { get; set; }
        public String Ddt { get; set; }
        public String NascondiScadenza { get; set; }
        public String Note { get; set; }
        public String CentroCosto { get; set; }
        public String CentroRicavo { get; set; }
        public String OggettoInterno { get; set; }
        public String OggettoVisibile { get; set; }
        public String MarcaBollo { get; set; }
        public String RitAltra { get; set; }
        public String ImponibileRitenuta { get; set; }
        public String RitAcconto { get; set; }
        public String Cassa { get; set; }
        public String Rivalsa { get; set; }
        public String PrezziIvati { get; set; }
        public String ValutaCambio { get; set; }
        public String Valuta { get; set; }
        public String Data { get; set; }
        public String Numero { get; set; }
        public String SalvaAnagrafica { get; set; }
        public String AutocompilaAnagrafica { get; set; }
        public String Cf { get; set; }
        public String Piva { get; set; }
        public String Lingua { get; set; }
        public String PaeseIso { get; set; }
        public String Paese { get; set; }
        public String IndirizzoExtra { get; set; }
        public String IndirizzoProvincia { get; set; }
        public String IndirizzoCitta { get; set; }
        public String IndirizzoCap { get; set; }
        public String IndirizzoVia { get; set; }
        public String Nome { get; set; }
        public String TipoDoc { get; set; }
        public String IdFornitore { get; set; }
        public String IdCliente { get; set; }
    }


    /// <summary>
    /// Gives FattureInCloudDocumentKey value semantics in hash-based collections and in LINQ
    /// operators that accept an IEqualityComparer. The class itself does not override Equals or
    /// GetHashCode, so without this comparer instances compare by reference.
    /// </summary>
    public class FattureInCloudDocumentKeyEqualityComparer : IEqualityComparer<FattureInCloudDocumentKey>
    {
        /// <summary>
        /// Returns true only when all 69 properties match, and &amp;&amp; short-circuits, so the
        /// first mismatching field ends the comparison. Both arguments must be non-null, because
        /// their members are read directly with no null check on x or y themselves.
        /// </summary>
        public bool Equals(FattureInCloudDocumentKey x, FattureInCloudDocumentKey y)
        {
            // string == is ordinal and case-sensitive and treats two nulls as equal, so a field
            // left unset on both objects still matches. These terms run in a different order from
            // the hashing below, which is harmless: only the set of fields compared has to equal
            // the set hashed.
            return x.IdCliente == y.IdCliente &&
                   x.TipoDoc == y.TipoDoc &&
                   x.IdFornitore == y.IdFornitore &&
                   x.Nome == y.Nome &&
                   x.IndirizzoVia == y.IndirizzoVia &&
                   x.IndirizzoCap == y.IndirizzoCap &&
                   x.IndirizzoCitta == y.IndirizzoCitta &&
                   x.IndirizzoProvincia == y.IndirizzoProvincia &&
                   x.IndirizzoExtra == y.IndirizzoExtra &&
                   x.Paese == y.Paese &&
                   x.PaeseIso == y.PaeseIso &&
                   x.Lingua == y.Lingua &&
                   x.Piva == y.Piva &&
                   x.Cf == y.Cf &&
                   x.AutocompilaAnagrafica == y.AutocompilaAnagrafica &&
                   x.SalvaAnagrafica == y.SalvaAnagrafica &&
                   x.Numero == y.Numero &&
                   x.Data == y.Data &&
                   x.Valuta == y.Valuta &&
                   x.ValutaCambio == y.ValutaCambio &&
                   x.PrezziIvati == y.PrezziIvati &&
                   x.Rivalsa == y.Rivalsa &&
                   x.Cassa == y.Cassa &&
                   x.RitAcconto == y.RitAcconto &&
                   x.ImponibileRitenuta == y.ImponibileRitenuta &&
                   x.RitAltra == y.RitAltra &&
                   x.MarcaBollo == y.MarcaBollo &&
                   x.OggettoVisibile == y.OggettoVisibile &&
                   x.OggettoInterno == y.OggettoInterno &&
                   x.CentroRicavo == y.CentroRicavo &&
                   x.CentroCosto == y.CentroCosto &&
                   x.Note == y.Note &&
                   x.NascondiScadenza == y.NascondiScadenza &&
                   x.Ddt == y.Ddt &&
                   x.Ftacc == y.Ftacc &&
                   x.IdTemplate == y.IdTemplate &&
                   x.DdtIdTemplate == y.DdtIdTemplate &&
                   x.FtaccIdTemplate == y.FtaccIdTemplate &&
                   x.MostraInfoPagamento == y.MostraInfoPagamento &&
                   x.MetodoPagamento == y.MetodoPagamento &&
                   x.MetodoTitoloN == y.MetodoTitoloN &&
                   x.MetodoDescN == y.MetodoDescN &&
                   x.MostraTotali == y.MostraTotali &&
                   x.MostraBottonePaypal == y.MostraBottonePaypal &&
                   x.MostraBottoneBonifico == y.MostraBottoneBonifico &&
                   x.MostraBottoneNotifica == y.MostraBottoneNotifica &&
                   x.DdtNumero == y.DdtNumero &&
                   x.DdtData == y.DdtData &&
                   x.DdtColli == y.DdtColli &&
                   x.DdtPeso == y.DdtPeso &&
                   x.DdtCausale == y.DdtCausale &&
                   x.DdtLuogo == y.DdtLuogo &&
                   x.DdtTrasportatore == y.DdtTrasportatore &&
                   x.DdtAnnotazioni == y.DdtAnnotazioni &&
                   x.PA == y.PA &&
                   x.PATipoCliente == y.PATipoCliente &&
                   x.PATipo == y.PATipo &&
                   x.PANumero == y.PANumero &&
                   x.PAData == y.PAData &&
                   x.PACup == y.PACup &&
                   x.PACig == y.PACig &&
                   x.PACodice == y.PACodice &&
                   x.PAPec == y.PAPec &&
                   x.PAEsigibilita == y.PAEsigibilita &&
                   x.PAModalitaPagamento == y.PAModalitaPagamento &&
                   x.PAIstitutoCredito == y.PAIstitutoCredito &&
                   x.PAIban == y.PAIban &&
                   x.PABeneficiario == y.PABeneficiario &&
                   x.SplitPayment == y.SplitPayment;
        }

        /// <summary>
        /// Combines the hash of every property into one int, so keys that Equals reports as equal
        /// always produce the same value. Unequal keys may still collide, which hash collections
        /// tolerate by calling Equals. The argument must be non-null.
        /// </summary>
        public int GetHashCode(FattureInCloudDocumentKey obj)
        {
            // The repeated multiply by 397 overflows int after a few fields. unchecked makes that
            // wrap around silently instead of throwing OverflowException, even when the project
            // compiles with overflow checking on.
            unchecked
            {
                // Starting at 0 makes the first step reduce to just the IdCliente hash, since 0 *
                // 397 ^ h equals h.
                var hashCode = 0;
                // A null field contributes 0 through the conditional, so missing values are
                // allowed. Worked case: if only IdCliente is set, with hash h, the result after
                // this line is h. After the next null field it is h * 397, and each further field
                // multiplies it by 397 again, wrapping as needed.
                hashCode = (hashCode * 397) ^ (obj.IdCliente != null ? obj.IdCliente.GetHashCode() : 0);
                // Earlier contributions are scaled by 397 before each XOR, so position matters:
                // moving the same string from IdCliente to IdFornitore generally changes the final
                // hash. Reordering these lines changes every hash value but keeps the result
                // consistent with Equals.
                hashCode = (hashCode * 397) ^ (obj.IdFornitore != null ? obj.IdFornitore.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.TipoDoc != null ? obj.TipoDoc.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Nome != null ? obj.Nome.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.IndirizzoVia != null ? obj.IndirizzoVia.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.IndirizzoCap != null ? obj.IndirizzoCap.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.IndirizzoCitta != null ? obj.IndirizzoCitta.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.IndirizzoProvincia != null ? obj.IndirizzoProvincia.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.IndirizzoExtra != null ? obj.IndirizzoExtra.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Paese != null ? obj.Paese.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PaeseIso != null ? obj.PaeseIso.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Lingua != null ? obj.Lingua.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Piva != null ? obj.Piva.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Cf != null ? obj.Cf.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.AutocompilaAnagrafica != null ? obj.AutocompilaAnagrafica.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.SalvaAnagrafica != null ? obj.SalvaAnagrafica.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Numero != null ? obj.Numero.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Data != null ? obj.Data.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Valuta != null ? obj.Valuta.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ValutaCambio != null ? obj.ValutaCambio.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PrezziIvati != null ? obj.PrezziIvati.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Rivalsa != null ? obj.Rivalsa.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Cassa != null ? obj.Cassa.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.RitAcconto != null ? obj.RitAcconto.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ImponibileRitenuta != null ? obj.ImponibileRitenuta.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.RitAltra != null ? obj.RitAltra.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MarcaBollo != null ? obj.MarcaBollo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.OggettoVisibile != null ? obj.OggettoVisibile.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.OggettoInterno != null ? obj.OggettoInterno.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.CentroRicavo != null ? obj.CentroRicavo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.CentroCosto != null ? obj.CentroCosto.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Note != null ? obj.Note.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.NascondiScadenza != null ? obj.NascondiScadenza.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Ddt != null ? obj.Ddt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.Ftacc != null ? obj.Ftacc.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.IdTemplate != null ? obj.IdTemplate.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtIdTemplate != null ? obj.DdtIdTemplate.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.FtaccIdTemplate != null ? obj.FtaccIdTemplate.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MostraInfoPagamento != null ? obj.MostraInfoPagamento.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MetodoPagamento != null ? obj.MetodoPagamento.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MetodoTitoloN != null ? obj.MetodoTitoloN.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MetodoDescN != null ? obj.MetodoDescN.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MostraTotali != null ? obj.MostraTotali.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MostraBottonePaypal != null ? obj.MostraBottonePaypal.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MostraBottoneBonifico != null ? obj.MostraBottoneBonifico.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.MostraBottoneNotifica != null ? obj.MostraBottoneNotifica.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtNumero != null ? obj.DdtNumero.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtData != null ? obj.DdtData.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtColli != null ? obj.DdtColli.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtPeso != null ? obj.DdtPeso.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtCausale != null ? obj.DdtCausale.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtLuogo != null ? obj.DdtLuogo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtTrasportatore != null ? obj.DdtTrasportatore.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.DdtAnnotazioni != null ? obj.DdtAnnotazioni.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PA != null ? obj.PA.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PATipoCliente != null ? obj.PATipoCliente.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PATipo != null ? obj.PATipo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PANumero != null ? obj.PANumero.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PAData != null ? obj.PAData.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PACup != null ? obj.PACup.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PACig != null ? obj.PACig.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PACodice != null ? obj.PACodice.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PAPec != null ? obj.PAPec.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PAEsigibilita != null ? obj.PAEsigibilita.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PAModalitaPagamento != null ? obj.PAModalitaPagamento.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PAIstitutoCredito != null ? obj.PAIstitutoCredito.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PAIban != null ? obj.PAIban.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.PABeneficiario != null ? obj.PABeneficiario.GetHashCode() : 0);
                // Leaving a field out here only raises collisions. Hashing a field that Equals
                // ignores, however, would give equal keys different hashes and break lookups.
                hashCode = (hashCode * 397) ^ (obj.SplitPayment != null ? obj.SplitPayment.GetHashCode() : 0);
                // The result may be any int, negative included; hash tables reduce it to a bucket
                // themselves, so no range adjustment is done here.
                return hashCode;
            }
        }
    }


}
