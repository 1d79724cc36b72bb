using TaltaTor.Core.Utils;
using System.Collections;
using System.IO;
using System.Xml;

namespace TaltaTor.Core.Base
{
    /// <summary>
    /// Classe per la gestione delle impostazioni di configurazione dei moduli
    /// </summary>
    public class SettingList
    {
        #region Member
        private string m_configFile;
        private Hashtable m_Settings;

        #endregion

        #region Constructors

        /// <summary>
        /// Costruttore di default inizializza la hashtable
        /// </summary>
        public SettingList()
        {
            this.m_Settings = new Hashtable();
        }

        /// <summary>
        /// Costruttore di default che legge i settings da configFile
        /// </summary>
        public SettingList(string configFile) : this()
        {
            m_configFile = configFile;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            FileInfo fi = new FileInfo(configFile);
            if (fi.Length != 0)
            {
                xmlDoc.Load(configFile);
                foreach (XmlNode child in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                    {
                        XmlElement el = (XmlElement)child;
                        if (el.HasAttribute("key") & el.HasAttribute("value"))
                        {

                            string key = child.Attributes["key"].Value.ToLower();
                            string value = child.Attributes["value"].Value;
                            m_Settings.Add(key, value);
                        }
                    }
                }
            }
        }
        #endregion

        #region File managment

        /// <summary>
        /// Salva la hashtable in forma di xml nel file di testo indicato
        /// </summary>
        /// <param name="configFile">Path del file in cui salvare i settings</param>
        public void SaveToFile(string configFile)
        {
            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "", "yes"));
            XmlElement root = xmlDoc.CreateElement("appSettings");
            xmlDoc.AppendChild(root);
            foreach (string key in m_Settings.Keys)
            {
                XmlElement el = xmlDoc.CreateElement("add");
                el.SetAttribute("key", key.ToUpper());
                el.SetAttribute("value", Converter.FormatVar(m_Settings[key]) ?? string.Empty);
                root.AppendChild(el);
            }
            xmlDoc.Save(configFile);
        }

        #endregion File management

        #region Setting Access
        /// <summary>
        /// Valorizza l'item key
        /// </summary>
        /// <param name="key">Chiave dell'item da valorizzare</param>
        /// <param name="value">Valore da attribure alla chiave</param>
        public void SetValue(string key, string value)
        {
            m_Settings[key.ToLower()] = value;
        }

        /// <summary>
        /// Legge l'item key
        /// </summary>
        /// <param name="key">Chiave dell'item da leggere</param>
        /// <returns>Valore dell'item key</returns>
        public string GetValue(string key)
        {
            return System.Convert.ToString(m_Settings[key.ToLower()]);
        }

        /// <summary>
        /// Restituisce l'hashtable di settings
        /// </summary>
        public Hashtable Settings
        {
            get
            {
                Hashtable ht = new Hashtable();
                foreach (string key in m_Settings.Keys)
                {
                    ht.Add(key, m_Settings[key]);
                }
                return ht;
            }
        }


        /// <summary>
        /// Aggiunge le chiavi di un'altra collezione di settaggi.
        /// </summary>
        /// <param name="cfg">SettingList da aggiungere</param>
        public void AddSettings(SettingList cfg)
        {
            foreach (string key in cfg.Settings.Keys)
            {
                if (m_Settings.ContainsKey(key))
                {
                    m_Settings[key] = cfg.Settings[key];
                }
                else
                {
                    m_Settings.Add(key, cfg.Settings[key]);
                }
            }
        }

        #endregion

    }
}
