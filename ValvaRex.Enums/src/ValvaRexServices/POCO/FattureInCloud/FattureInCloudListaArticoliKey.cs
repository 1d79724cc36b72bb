/*
 * Defines a 17-field string key and a comparer that treats two instances as equal when every field
 * has the same text. This lets separately built objects coincide in hash sets, dictionaries or
 * grouping. Equals checks each field with ordinal, case-sensitive ==. GetHashCode folds the same
 * 17 fields, in the same order, into an int using multiply-by-397 and XOR, so equal keys always
 * hash alike. Fields named for quantities or prices are compared as text, so "2" and "2.0" are
 * different keys.
 */
using System;
using System.Collections.Generic;

namespace ValvaRex.Enums.ValvaRexServices.POCO.FattureInCloud
{
    /// <summary>
    /// Mutable and without its own Equals or GetHashCode override, so it compares by reference
    /// unless the comparer is supplied. Do not change a field while the instance is stored in a
    /// collection that uses that comparer.
    /// </summary>
    public class FattureInCloudListaArticoliKey
    {
        public String ListaArticoli_Id { get; set; }
        public String ListaArticoli_Codice { get; set; }
        public String ListaArticoli_Nome { get; set; }
        public String ListaArticoli_Um { get; set; }
        public String ListaArticoli_Quantita { get; set; }
        public String ListaArticoli_Descrizione { get; set; }
        public String ListaArticoli_Categoria { get; set; }
        public String ListaArticoli_PrezzoNetto { get; set; }
        public String ListaArticoli_PrezzoLordo { get; set; }
        public String ListaArticoli_CodIva { get; set; }
        public String ListaArticoli_Tassabile { get; set; }
        public String ListaArticoli_Sconto { get; set; }
        public String ListaArticoli_ApplicaRaContributi { get; set; }
        public String ListaArticoli_Ordine { get; set; }
        public String ListaArticoli_ScontoRosso { get; set; }
        public String ListaArticoli_InDdt { get; set; }
        public String ListaArticoli_Magazzino { get; set; }
    }


    public class FattureInCloudListaArticoliKeyEqualityComparer : IEqualityComparer<FattureInCloudListaArticoliKey>
    {
        /// <summary>
        /// Both arguments must be non-null. Two nulls in the same field match, while null and an
        /// empty string do not, and the first mismatching field stops the check.
        /// </summary>
        public bool Equals(FattureInCloudListaArticoliKey x, FattureInCloudListaArticoliKey y)
        {
            return x.ListaArticoli_Id == y.ListaArticoli_Id &&
                   x.ListaArticoli_Codice == y.ListaArticoli_Codice &&
                   x.ListaArticoli_Nome == y.ListaArticoli_Nome &&
                   x.ListaArticoli_Um == y.ListaArticoli_Um &&
                   x.ListaArticoli_Quantita == y.ListaArticoli_Quantita &&
                   x.ListaArticoli_Descrizione == y.ListaArticoli_Descrizione &&
                   x.ListaArticoli_Categoria == y.ListaArticoli_Categoria &&
                   x.ListaArticoli_PrezzoNetto == y.ListaArticoli_PrezzoNetto &&
                   x.ListaArticoli_PrezzoLordo == y.ListaArticoli_PrezzoLordo &&
                   x.ListaArticoli_CodIva == y.ListaArticoli_CodIva &&
                   x.ListaArticoli_Tassabile == y.ListaArticoli_Tassabile &&
                   x.ListaArticoli_Sconto == y.ListaArticoli_Sconto &&
                   x.ListaArticoli_ApplicaRaContributi == y.ListaArticoli_ApplicaRaContributi &&
                   x.ListaArticoli_Ordine == y.ListaArticoli_Ordine &&
                   x.ListaArticoli_ScontoRosso == y.ListaArticoli_ScontoRosso &&
                   x.ListaArticoli_InDdt == y.ListaArticoli_InDdt &&
                   x.ListaArticoli_Magazzino == y.ListaArticoli_Magazzino;
        }

        /// <summary>
        /// unchecked lets the running product wrap on overflow rather than throw. A null field adds
        /// 0 but still scales what came before by 397. So a key with ListaArticoli_Id "A" and all
        /// else null generally hashes differently from one with only ListaArticoli_Codice "A" set:
        /// the first multiplies the hash of "A" by 397 sixteen times, the second fifteen.
        /// </summary>
        public int GetHashCode(FattureInCloudListaArticoliKey obj)
        {
            unchecked
            {
                var hashCode = 0;
                // Adding a field means adding both an && term in Equals and a line here. A hashed
                // field that Equals skips would give equal keys different hashes.
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Id != null ? obj.ListaArticoli_Id.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Codice != null ? obj.ListaArticoli_Codice.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Nome != null ? obj.ListaArticoli_Nome.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Um != null ? obj.ListaArticoli_Um.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Quantita != null ? obj.ListaArticoli_Quantita.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Descrizione != null ? obj.ListaArticoli_Descrizione.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Categoria != null ? obj.ListaArticoli_Categoria.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_PrezzoNetto != null ? obj.ListaArticoli_PrezzoNetto.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_PrezzoLordo != null ? obj.ListaArticoli_PrezzoLordo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_CodIva != null ? obj.ListaArticoli_CodIva.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Tassabile != null ? obj.ListaArticoli_Tassabile.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Sconto != null ? obj.ListaArticoli_Sconto.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_ApplicaRaContributi != null ? obj.ListaArticoli_ApplicaRaContributi.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Ordine != null ? obj.ListaArticoli_Ordine.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_ScontoRosso != null ? obj.ListaArticoli_ScontoRosso.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_InDdt != null ? obj.ListaArticoli_InDdt.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (obj.ListaArticoli_Magazzino != null ? obj.ListaArticoli_Magazzino.GetHashCode() : 0);
                return hashCode;
            }
        }
    }


}
