using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TaltaTor.Core.Base;

namespace ValvaRex
{
    /// <summary>
    /// Classe de configuração do MobilePerformance aplicativo.
    /// Carrega as configurações do arquivo: Config.File, do diretório AppConstants.FilesDir.
    /// Exemplo de uso: Console.WriteLine("Service WS = "+MPApp.Instance.Config.ServiceUrl);
    /// </summary>
    public class MPConfig : Config
    {
        #region CONSTRUCTORS

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public MPConfig()
        {

        }

        #endregion

        #region HIDE INHERITED

        /// <summary>
        /// "new" hides the base constants, so code reading MPConfig.File gets these file names.
        /// </summary>
        public const string File = "config.xml";
        public const string FileCustom = "config2.xml";
        
        #endregion

        protected override string MainConfigDirectory {
            get { return AppConstants.FilesDir; }
        }

        protected override Queue<string> AlternativeConfigDirectories {
            get {
                Queue<string> queue = new Queue<string>();

                // The only fallback directory is the same as the main one, so configuration is
                // never looked up anywhere else.
                queue.Enqueue (AppConstants.FilesDir);

                return queue;
            }
        }

        /// <summary>
        /// Any directory setting read through here is created if missing, so callers can write to
        /// it straight away.
        /// </summary>
        protected override string GetDirValue (string key) {
            string dir = GetValue (key);
            if (!Directory.Exists (dir))
                Directory.CreateDirectory (dir);
            return dir;
        }

    }
}
