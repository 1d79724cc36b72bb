using System;

namespace ValvaRex.Enums.CommonTypes
{
    /// <summary>
    /// Logins efetuados pelo administrador do ValvaRex em nome de um cliente. Classe destinada
    /// a armazenar os dados de login.
    /// </summary>
    public class SharedInternalLogin
    {
        /// <summary>
        /// Email do login efetuado.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// ID do centro do login efetuado.
        /// </summary>
        public long IdCenter { get; set; }

        /// <summary>
        /// Fuso horario do utilizador no momento do login efetuado.
        /// </summary>
        public string ClientTimeZone { get; set; }

        /// <summary>
        /// Controlador da página onde foi efetuado o login.
        /// </summary>
        public string Controller { get; set; }

        /// <summary>
        /// Ação da página onde foi efetuado o login.
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Datetimestamp da altura em que foi efetuado o login.
        /// </summary>
        public long CreationUtcTimestamp { get; set; }
    }
}
