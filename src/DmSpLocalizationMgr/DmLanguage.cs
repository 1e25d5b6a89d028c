/*
 * The texts of every caption and message in the current language. One file beside the program,
 * Language.xml, holds each key's text per language (an attribute named after MULTILAN_E) and, in
 * its root's "current" attribute, the language chosen last, so that a restart keeps it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Dravevex;
using PubLib;

namespace DmSpLocalizationMgr
{
    public static class DmLanguage
    {
        private static Dictionary<string, string> m_textDic;
        private static MULTILAN_E m_language = MULTILAN_E.LAN_CHS;

        /// <summary>
        /// Raised after SetLanguage, so that open windows reload their captions.
        /// </summary>
        public static event EventHandler LanguageChanged;

        public static string FilePath()
        {
            return Path.Combine(CPubLib.GetBaseDirectory(), "Language.xml");
        }

        public static MULTILAN_E Language
        {
            get
            {
                Load();
                return m_language;
            }
        }

        /// <summary>
        /// A key the file lacks is returned as it is.
        /// </summary>
        public static string LoadString(string key)
        {
            Load();
            string text;
            return m_textDic.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>
        /// Switches the texts, records the choice in the file and tells the open windows.
        /// </summary>
        public static void SetLanguage(MULTILAN_E language)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath());
            doc.DocumentElement.SetAttribute("current", language.ToString());
            doc.Save(FilePath());
            m_textDic = null;
            Load();
            if (LanguageChanged != null)
            {
                LanguageChanged(null, EventArgs.Empty);
            }
        }

        private static void Load()
        {
            if (m_textDic != null)
            {
                return;
            }
            m_textDic = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath());
            string current = doc.DocumentElement.GetAttribute("current");
            m_language = Enum.IsDefined(typeof(MULTILAN_E), current) ? (MULTILAN_E)Enum.Parse(typeof(MULTILAN_E), current) : MULTILAN_E.LAN_CHS;
            foreach (XmlElement text in doc.DocumentElement.GetElementsByTagName("Text"))
            {
                string value = text.GetAttribute(m_language.ToString());
                m_textDic[text.GetAttribute("key")] = value.Length > 0 ? value : text.GetAttribute(MULTILAN_E.LAN_CHS.ToString());
            }
        }
    }
}
