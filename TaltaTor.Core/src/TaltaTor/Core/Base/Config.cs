/*
 * Reads key/value settings from config.xml in the main directory, layers up to three numbered
 * files from each alternative directory over them, and exposes typed properties on top. Values are
 * loaded on the first GetValue call and kept in CurrentSettings for later reads; numeric
 * properties fall back to fixed defaults when a value is missing or not a number, and URL
 * properties substitute ServerIpPub into a {0} placeholder. Crypt, a static helper independent of
 * the settings, turns a string into a hex text built from a time-seeded pseudo-random stream and
 * back.
 */
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Logging;
using TaltaTor.Core.VB;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace TaltaTor.Core.Base
{
    /// <summary>
    /// Classe di lettura e valorizzazioni dei file di configurazione.
    /// </summary>
    public abstract class Config : IConfig
    {
        /// <summary>
        /// Merged settings of the main and alternative files; null until LoadConfig runs, which
        /// GetValue triggers on first use.
        /// </summary>
        protected SettingList CurrentSettings;


        /// <summary>
        /// Nome file di configurazione principale.
        /// </summary>
        protected const string MAIN_FILE_NAME = "config.xml";
        /// <summary>
        /// Nome dei file di configurazione alternativi.
        /// </summary>
        protected const string CONFIG_FILE_NAME = "config{0}.xml";

        /// <summary>
        /// Directory dei file di configura principali e alternativi.
        /// </summary>
        protected abstract string MainConfigDirectory
        {
            get;
        }

        /// <summary>
        /// Directories searched in queue order; each may hold config1.xml to config3.xml, and null
        /// skips the alternatives altogether.
        /// </summary>
        protected abstract Queue<String> AlternativeConfigDirectories
        {
            get;
        }

        public void LoadConfig()
        {
            
            // The main file is read outside the try, so a missing or malformed config.xml makes
            // LoadConfig throw, while errors in alternative files are only logged.
            CurrentSettings = new SettingList(Path.Combine(MainConfigDirectory, MAIN_FILE_NAME));
            try
            {
                if (AlternativeConfigDirectories != null)
                {
                    foreach (var cd in AlternativeConfigDirectories)
                    {
                        // Later files override earlier keys: if config.xml sets a key to a, dir1's
                        // config2.xml to b and dir2's config1.xml to c, the value read is c. Empty
                        // directory entries are skipped.
                        for (int i = 1; i <= 3; i++)
                        {
                            var cfgFileName = String.Format(CONFIG_FILE_NAME, i);
                            if (string.IsNullOrEmpty(cd) == false)
                            {
                                var cfgFile = Path.Combine(cd, cfgFileName);
                                if (System.IO.File.Exists(cfgFile))
                                {
                                    CurrentSettings.AddSettings(new SettingList(cfgFile));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error in one alternative file stops the whole loop, so files after it are not
                // merged, but the settings merged so far remain.
                App.Instance.Logger.Write(ex.ToString(), LogType.Default, LogLevel.Silent);
            }
        }

        /// <summary>
        /// Keys are matched case-insensitively because SettingList lowercases them; a missing key
        /// comes back as an empty string.
        /// </summary>
        protected virtual String GetValue(String key)
        {
            if (CurrentSettings == null)
            {
                LoadConfig();
            }
            return CurrentSettings.GetValue(key);
        }

        /// <summary>
        /// Returns the value upper-cased, so directory paths read through it lose their original
        /// letter case.
        /// </summary>
        protected virtual String GetDirValue(String key)
        {
            var s = GetValue(key);
            var sU = s.ToUpper();
            return sU.ToUpper();
        }


        #region public Crypt
        /// <summary>
        /// With En true, returns a hex string: two characters holding the seed followed by one
        /// masked character per input character, each written as two hex digits; with En false, it
        /// reverses that. Null or empty input yields an empty string both ways, and any error
        /// during conversion is raised as a GenericException with a translated message.
        /// </summary>
        public static string Crypt(string s, bool En)
        {
            int a = 0;
            string ret = "";
            int IseedX = 0;
            string s4 = null;
            byte kr = 0;
            if (String.IsNullOrEmpty(s))
            {
                return "";
            }
            try
            {
                if (En)
                {
                    {
                        if (s.Length == 0)
                        {
                            throw new Exception();
                        }
                        DateTime now = DateTime.Now;
                        // The seed comes from the current ticks and lies in 0 to 65535, so the
                        // same text encrypts differently from one call to the next.
                        IseedX = System.Convert.ToInt32(now.Ticks % 65536);
                        System.Random rnd = new Random(IseedX);
                        // The condition draws a new number on each pass, so how many values are
                        // skipped depends only on the seed; decryption repeats the same loop to
                        // reach the same point in the stream.
                        for (a = 0; a <= rnd.Next(100); a++)
                        {
                            rnd.Next();
                        }
                        // The seed is stored as its high byte then its low byte; for example a
                        // seed of 1000 becomes 3 and 232.
                        ret = (VBConvert.Chr(VBConvert.Fix(System.Convert.ToInt32(IseedX / 256)))) + (VBConvert.Chr(IseedX % 256).ToString());
                        for (a = 0; a <= s.Length - 1; a++)
                        {
                            // kr is a running key: each step mixes in a fresh random value and,
                            // from the second character on, an input character at a random earlier
                            // index; Next(a - 1) picks from 0 to a - 2, and 0 when a is 1.
                            kr = System.Convert.ToByte(kr ^ rnd.Next(255));
                            if (a > 0)
                            {
                                kr = System.Convert.ToByte(kr ^ VBConvert.Asc(s[rnd.Next(a - 1)]));
                            }
                            ret = ret + ((VBConvert.Chr(VBConvert.Asc(s[a]) ^ rnd.Next(255) ^ kr)).ToString());
                        }
                        s = "";
                        // Every character code is written as upper-case hex, padding single-digit
                        // values with a leading zero.
                        for (a = 0; a <= -1 + ret.Length; a++)
                        {
                            s4 = ((VBConvert.Asc(ret[a]))).ToString("X");
                            if (s4.Length == 1)
                            {
                                s4 = "0" + s4;
                            }
                            s = s + s4;
                        }
                        return s;
                    }
                }
                else
                {
                    // Encrypted text needs at least the four hex digits of the seed and an even
                    // number of digits; anything else is rejected.
                    if (s.Length < 4) throw new Exception();
                    if (s.Length % 2 != 0) throw new Exception();
                    for (a = 0; a <= s.Length - 1; a = a + 2)
                    {
                        s4 = s.Substring(a, 2);
                        ret = ret + VBConvert.Chr(int.Parse(s4, System.Globalization.NumberStyles.HexNumber));
                    }
                    s = ret.Substring(2);
                    ret = ret.Substring(0, 2);
                    // Rebuilds the seed from the two leading characters, e.g. 3 and 232 give 3 *
                    // 256 + 232 = 1000, so the Random sequence matches the one used to encrypt.
                    IseedX = VBConvert.Asc(ret[0]) * 256 + VBConvert.Asc(ret[1]);
                    System.Random rnd = new Random(IseedX);
                    for (a = 0; a <= rnd.Next(100); a++)
                    {
                        rnd.Next();
                    }
                    ret = "";
                    for (a = 0; a <= s.Length - 1; a++)
                    {
                        kr = System.Convert.ToByte(kr ^ rnd.Next(255));
                        if (a > 0)
                        {
                            // Mixes in already decrypted characters, which equal the input
                            // characters encryption used at the same random indexes, keeping kr in
                            // step.
                            kr = System.Convert.ToByte(kr ^ VBConvert.Asc(ret[rnd.Next(a - 1)]));
                        }
                        ret = ret + (VBConvert.Chr(VBConvert.Asc(s[a]) ^ rnd.Next(255) ^ kr)).ToString();
                    }
                    return ret;

                }
            }
            catch
            {
                throw new GenericException(App.Instance.Lang.GetTranslation("Error in PwCrypt"), "$000 000 000 018");
            }
        }
        #endregion Crypt


        #region public Properties
        public String ServerIpPub
        {
            get
            {
                return GetValue("SERVER_IP_PUB");
            }
        }

        /// <summary>
        /// URL settings may contain a {0} placeholder replaced by SERVER_IP_PUB; for example a
        /// value of {0}/api with ServerIpPub host gives host/api.
        /// </summary>
        public string WebServiceUrl
        {
            get
            {
                var url = GetValue("WEB_SERVICE_URL");
                return string.Format(url, ServerIpPub);
            }
        }

        public string DownloadUrl
        {
            get
            {
                var url = GetValue("DOWNLOAD_URL");
                return string.Format(url, ServerIpPub);
            }
        }

        public String WebApiBaseUrl
        {
            get
            {
                var url = GetValue("WEB_API_BASE_URL");
                return string.Format(url, ServerIpPub);
            }
        }
        /// <summary>
        /// Missing or non-numeric values fall back to 120 seconds.
        /// </summary>
        public int SyncRequestTimeoutSeconds
        {
            get
            {
                try
                {
                    return int.Parse(GetValue("SYNC_REQUEST_TIMEOUT"));
                }
                catch (Exception)
                {
                    return 120;
                }
            }
        }
        public String DatabaseDirectory
        {
            get
            {
                string directory = GetDirValue("DATABASE_DIRECTORY");
                // An empty value or a single dot means the device's current directory.
                if ((string.IsNullOrEmpty(directory) | directory == ".") == true)
                {
                    return App.Instance.Device.GetCurrentDirectory();
                }
                return directory;
            }
        }
        public String FullSyncTempDirectory
        {
            get 
            {
                string directory = GetDirValue("FULL_SYNC_TEMP_DIRECTORY");
                if ((string.IsNullOrEmpty(directory) | directory == ".") == true)
                {
                    return App.Instance.Device.GetCurrentDirectory();
                }
                return directory;
            }
        }

        public String LoggerType
        {
            get { return GetValue("LOGGER_TYPE"); }
        }

        /// <summary>
        /// Missing or non-numeric log levels read as 0.
        /// </summary>
        public int SyncLogLevel
        {
            get
            {
                try
                {
                    return int.Parse(GetValue("SYNC_LOG_LEVEL"));
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        public int ConnLogLevel
        {
            get
            {
                try
                {
                    return int.Parse(GetValue("CONN_LOG_LEVEL"));
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        public int PdaLogLevel
        {
            get
            {
                try
                {
                    return int.Parse(GetValue("PDA_LOG_LEVEL"));
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Missing or non-numeric values fall back to 100 days.
        /// </summary>
        public int MaxOfflineDays
        {
            get
            {
                try
                {
                    return int.Parse(GetValue("MAX_OFFLINE_DAYS"));
                }
                catch (Exception)
                {
                    return 100;
                }
            }
        }

        #endregion 

    }
}
