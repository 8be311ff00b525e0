/*
 * Keeps settings in an XML document held in memory and written to one file. Getters find a path
 * with an XPath query under the root element and return the caller's default when the element is
 * missing or its text does not parse. Putters create any missing elements along the path, set the
 * text, then rewrite the whole file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SARK_Plots
{
    /// <summary>
    /// Settings kept in an XML file, each value at a slash-separated element path such as
    /// "Common_Settings/Form/Width". Every PutSetting writes the file, so what is put is on disk.
    /// </summary>
    public class PersistentSettings
    {
        private readonly string m_sFileName;
        private readonly XmlDocument m_Doc = new XmlDocument();

        /// <summary>
        /// Reads the file when it exists; otherwise the store starts empty.
        /// </summary>
        public PersistentSettings(string fileName)
        {
            m_sFileName = fileName;
            if (File.Exists(m_sFileName))
            {
                using (FileStream fs = new FileStream(m_sFileName, FileMode.Open, FileAccess.Read))
                {
                    m_Doc.Load(fs);
                }
            }
            else
            {
                // With no file, this root exists only in memory until the first put writes the
                // file.
                m_Doc.AppendChild(m_Doc.CreateElement("Settings"));
            }
        }

        public string GetSetting(string path, string defaultValue)
        {
            XmlNode node = m_Doc.DocumentElement.SelectSingleNode(path);
            // An element that exists but is empty returns "", not the default.
            return (node == null) ? defaultValue : node.InnerText;
        }

        public int GetSetting(string path, int defaultValue)
        {
            int value;
            // The typed getters pass "" as the default, so a missing element and unparsable text
            // both end in defaultValue; the invariant culture matches what the putters write.
            return int.TryParse(GetSetting(path, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public bool GetSetting(string path, bool defaultValue)
        {
            bool value;
            return bool.TryParse(GetSetting(path, ""), out value) ? value : defaultValue;
        }

        public double GetSetting(string path, double defaultValue)
        {
            double value;
            return double.TryParse(GetSetting(path, ""), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public void PutSetting(string path, string value)
        {
            XmlNode node = m_Doc.DocumentElement;
            // Example: "Common_Settings/Form/Width" on a bare root creates Common_Settings, then
            // Form under it, then Width under that; elements already present are reused.
            foreach (string name in path.Split('/'))
            {
                XmlNode child = node.SelectSingleNode(name);
                if (child == null)
                {
                    child = node.AppendChild(m_Doc.CreateElement(name));
                }
                node = child;
            }
            node.InnerText = value;
            // FileMode.Create truncates the old file, so after each put it holds the whole current
            // document.
            using (FileStream fs = new FileStream(m_sFileName, FileMode.Create, FileAccess.Write))
            {
                m_Doc.Save(fs);
            }
        }

        public void PutSetting(string path, int value)
        {
            PutSetting(path, value.ToString(CultureInfo.InvariantCulture));
        }

        public void PutSetting(string path, bool value)
        {
            // bool.ToString writes "True" or "False", which bool.TryParse reads back.
            PutSetting(path, value.ToString());
        }

        public void PutSetting(string path, double value)
        {
            // "R" keeps enough digits for the double to read back unchanged.
            PutSetting(path, value.ToString("R", CultureInfo.InvariantCulture));
        }
    }
}
