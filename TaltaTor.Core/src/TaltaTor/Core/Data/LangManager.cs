/*
 * Translates UI texts using one language column of SYS05_TRANSLATIONS, limited to a single CD_PAGE
 * section ("PDA" by default). The constructor loads all of that section's labels into a
 * case-insensitive Hashtable. Translation is enabled only if the table exists and a language name
 * is given; otherwise GetTranslation returns its input unchanged. Untranslated texts are collected
 * in m_MissingLabels and come back wrapped in square brackets.
 */
using System;
using System.Collections;
using System.Data;
using TaltaTor.Core.Base;
using TaltaTor.Core.Base.Exceptions;
using TaltaTor.Core.Utils.Strings;
using System.Data.Common;

namespace TaltaTor.Core.Data
{
    public class LangManager : ILangManager
    {
        #region Members

        private const string SYS_LANG = "_sys";

        private IDb m_Db;
        private string m_LanguageName;
        private Hashtable m_Translations;
        /// <summary>
        /// Set only after a load. It stays false when the table is missing or the language name is
        /// null or empty.
        /// </summary>
        private bool m_Enabled;
        private StringCollection m_MissingLabels;
        private string m_Section;

        private const string DEFAULT_SECTION = "PDA";

        #endregion

        #region Constructors

        readonly object Lock = new object();

        public LangManager(IDb Db, string languageName, string section)
        {
            m_Db = Db;
            m_LanguageName = languageName;
            m_Translations = new Hashtable(StringComparer.InvariantCultureIgnoreCase);
            m_MissingLabels = new StringCollection();
            m_Section = section;

            // The non-short-circuit & means ExistsTable is queried even when the language name is
            // empty.
            if (m_Db.ExistsTable(LABELS_TABLE) & !string.IsNullOrEmpty(m_LanguageName))
            {
                lock (Lock)
                {
                    string sql;
                    // The language name is bracketed as a column identifier, so it must match one
                    // of the table's columns for the query to run.
                    sql = "SELECT TX_LABEL, [" + m_LanguageName + "]  FROM SYS05_TRANSLATIONS WHERE CD_PAGE = " + QueryFormatUtility.Q(m_Section);
                    var rd = m_Db.QueryReader(sql, CommandBehavior.SequentialAccess);
                    while (rd.Read())
                    {
                        try
                        {
                            // Keys are trimmed at the end and the first row for a key wins. A row
                            // whose conversion throws is skipped by the empty catch, and reading
                            // continues.
                            string key = QueryFormatUtility.RNT(rd[0], string.Empty).TrimEnd();
                            if (!m_Translations.ContainsKey(key))
                            {
                                m_Translations.Add(key, QueryFormatUtility.RNT(rd[1], (object)null));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    rd.Close();
                    m_Enabled = true;
                }
            }
        }

        public LangManager(IDb Db, string languageName) : this(Db, languageName, "PDA")
        {
        }

        #endregion

        #region Properties

        public string LanguageName
        {
            get
            {
                return m_LanguageName;
            }
        }

        #endregion

        public const string LABELS_TABLE = "SYS05_TRANSLATIONS";

        #region Methods

        /// <summary>
        /// The order of checks matters: when disabled, even null is returned as it is; when
        /// enabled, null or whitespace gives "". The lookup trims both ends and ignores case, so "
        /// save " finds the "Save" entry. A missing or empty translation returns "[Save]".
        /// </summary>
        public string GetTranslation(string stdText)
        {
            if (!m_Enabled)
            {
                return stdText;
            }
            if (stdText == null)
            {
                return "";
            }
            stdText = stdText.Trim();
            if (string.IsNullOrEmpty(stdText))
            {
                return "";
            }

            string sTranslation = Convert.ToString(m_Translations[stdText]);
            if (!string.IsNullOrEmpty(sTranslation))
            {
                return sTranslation;
            }

            // save missing label
            m_MissingLabels.AddIfMissing(stdText);

            // surround text with brackets if translation is missing
            return "[" + stdText + "]";
        }

        /// <summary>
        /// Accepts 1 to 6 arguments; an empty array or more than six throws GenericException. The
        /// translated text is the format string, so "Unable to find model {0}" with 42 gives the
        /// translation with 42 inserted, or "[Unable to find model 42]" when it is untranslated.
        /// </summary>
        public string GetTranslation(string stdText, params object[] args)
        {
            switch (args.Length)
            {
                case 1:
                    {
                        return string.Format(GetTranslation(stdText), args[0]);
                    }
                case 2:
                    {
                        return string.Format(GetTranslation(stdText), args[0], args[1]);
                    }
                case 3:
                    {
                        return string.Format(GetTranslation(stdText), args[0], args[1], args[2]);
                    }
                case 4:
                    {
                        return string.Format(GetTranslation(stdText), args[0], args[1], args[2], args[3]);
                    }
                case 5:
                    {
                        return string.Format(GetTranslation(stdText), args[0], args[1], args[2], args[3], args[4]);
                    }
                case 6:
                    {
                        return string.Format(GetTranslation(stdText), args[0], args[1], args[2], args[3], args[4], args[5]);
                    }
                default:
                    {
                        throw new GenericException("GetTranslation - too many params in args", "$000 000 000 115");
                    }
            }
        }
        #endregion
    }
}
