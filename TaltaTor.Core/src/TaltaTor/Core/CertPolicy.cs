/*
 * Installs a process-wide certificate validation callback for ServicePointManager that accepts a
 * server certificate only when validation reported no errors.
 */
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace TaltaTor.Core
{
    /// <summary>
    /// Classe per gestire la validazione dei certificati ssl sulle chiamate web.
    /// </summary>
    public class CertPolicy
    {
        /// <summary>
        /// Accetta solo i certificati senza problemi di validazione.
        /// </summary>
        /// <returns>True se il certificato è ok.</returns>
        public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
        {
            // The callback passes the SslPolicyErrors flags as certificateProblem, so only a value
            // of 0, meaning no errors, matches CertOK and is accepted.
            return certificateProblem == (int)CertificateProblems.CertOK;
        }

        /// <summary>
        /// Applica le modifiche alla policy.
        /// </summary>
        public static void Apply()
        {
            CertPolicy policy = new CertPolicy();
            // Replaces any callback already set for the whole process; the service point argument
            // is passed as null, and request is null whenever sender is not a WebRequest.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                policy.CheckValidationResult(null, certificate, sender as WebRequest, (int)errors);
        }

        #pragma warning disable 1591, 649

        private enum CertificateProblems : int
        {
            CertOK = 0,
            CertEXPIRED = unchecked((int)0x800B0101),
            CertVALIDITYPERIODNESTING = unchecked((int)0x800B0102),
            CertROLE = unchecked((int)0x800B0103),
            CertPATHLENCONST = unchecked((int)0x800B0104),
            CertCRITICAL = unchecked((int)0x800B0105),
            CertPURPOSE = unchecked((int)0x800B0106),
            CertISSUERCHAINING = unchecked((int)0x800B0107),
            CertMALFORMED = unchecked((int)0x800B0108),
            CertUNTRUSTEDROOT = unchecked((int)0x800B0109),
            CertCHAINING = unchecked((int)0x800B010A),
            CertREVOKED = unchecked((int)0x800B010C),
            CertUNTRUSTEDTESTROOT = unchecked((int)0x800B010D),
            CertREVOCATION_FAILURE = unchecked((int)0x800B010E),
            CertCN_NO_MATCH = unchecked((int)0x800B010F),
            CertWRONG_USAGE = unchecked((int)0x800B0110),
            CertUNTRUSTEDCA = unchecked((int)0x800B0112)
        }

        #pragma warning restore 1591, 649

    }
}
