/*
 * Keeps key/value application settings in a static Hashtable, backed by an XML file of add
 * elements under an appSettings root inside the app's files directory. GetValue and SetValue load
 * the file lazily on first use. Keys are stored lower-case, so lookups ignore case. SaveToFile
 * writes every entry back with an upper-cased key, which loading lower-cases again. Version is a
 * shortcut over the VERSION key.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using TaltaTor.Core.Utils;

namespace ValvaRex
{
    public static class AppInfo
    {
        private static Hashtable? m_CurrentSettings;

        public static string FileName
        {
            get
            {
                return Path.Combine(AppConstants.FilesDir, AppConstants.APPINFO_FILE_NAME);
            }
        }

        public static void LoadConfig()
        {
            // The table exists before the load loop, so the SetValue calls inside it see a
            // non-null table and do not re-enter LoadConfig; a missing file leaves the table
            // empty.
            m_CurrentSettings = new Hashtable();
            if (File.Exists(FileName))
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(FileName);
                foreach (XmlNode node in doc.DocumentElement?.ChildNodes)
                {
                    if (node.NodeType  == XmlNodeType.Element)
                    {
                        var xmlElement = (XmlElement)node;

                        // Elements lacking either attribute are skipped; a repeated key keeps the
                        // last value read, since SetValue replaces the earlier entry.
                        if (xmlElement.HasAttribute("key") & xmlElement.HasAttribute("value"))
                        {
                            var key = (node.Attributes["key"].Value).ToLower();
                            var value = node.Attributes["value"].Value;
                            SetValue(key, value);
                        }
                    }
                }
            }

        }

        public static void SaveToFile()
        {
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "", "yes"));
            var root = doc.CreateElement("appSettings");
            doc.AppendChild(root);


            foreach (string key in m_CurrentSettings.Keys)
            {
                var element = doc.CreateElement("add");
                element.SetAttribute("key", key.ToUpper());
                // Values are formatted through Converter.FormatVar, and a null result becomes an
                // empty attribute.
                element.SetAttribute("value", Converter.FormatVar(m_CurrentSettings[key]) ?? "");
                root.AppendChild(element);
            }
            doc.Save(FileName);

        }

        public static string GetValue(string key)
        {
            if (m_CurrentSettings == null)
            {
                LoadConfig();
            }
            key = key.ToLower();
            if (m_CurrentSettings.Contains(key))
            {
                return Convert.ToString(m_CurrentSettings[key]);
            }
            // A missing key yields an empty string, not null.
            return "";
        }
        public static void SetValue(string key, string value)
        {
            if (m_CurrentSettings == null)
            {
                LoadConfig();
            }
            key = key.ToLower();
            if (m_CurrentSettings.Contains(key))
            {
                m_CurrentSettings.Remove(key);
            }
            m_CurrentSettings.Add(key, value);

        }

        public static string Version
        {
            get
            {
                return GetValue("VERSION");
            }
            set
            {
                SetValue("VERSION", value);

            }
        }
    }
}
