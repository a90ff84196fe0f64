using System;
using System.Xml;

namespace Util
{
    /// <summary>
    /// Reads and writes values of an XML configuration file such as config.xml (/config/section/key).
    /// </summary>
    public class XmlConfig
    {
        private string _filename;
        private XmlDocument _document = new XmlDocument();

        public XmlConfig(string filename)
        {
            _filename = filename;
            _document.Load(filename);
        }

        /// <summary>
        /// Returns the node's text, or defaultValue when there is no node.
        /// </summary>
        public object GetValue(string xpath, object defaultValue)
        {
            var node = _document.SelectSingleNode(xpath);
            return node != null ? node.InnerText : defaultValue;
        }

        public int GetValueInt(string xpath, int defaultValue)
        {
            return Convert.ToInt32(GetValue(xpath, defaultValue));
        }

        /// <summary>
        /// Writes /config/section/key, creating what is missing, and saves the file.
        /// </summary>
        public void SetValue(string section, string key, object value)
        {
            var node = _document.DocumentElement ?? _document.AppendChild(_document.CreateElement("config"));
            foreach (var name in new[] { section, key })
            {
                node = node.SelectSingleNode(name) ?? node.AppendChild(_document.CreateElement(name));
            }
            node.InnerText = Convert.ToString(value);
            _document.Save(_filename);
        }
    }
}
