using System;
using System.Linq;
using System.Xml;

namespace WelviVio.LIB
{
    /// <summary>
    /// Reads and edits settings files. A section is a dotted path of elements below the root
    /// element, and each entry in it is an element &lt;Item Key="..."&gt;value&lt;/Item&gt;.
    /// </summary>
    public static class XMLOperating
    {
        /// <summary>
        /// 读取XML文件，文件无法解析时抛出异常
        /// </summary>
        public static XmlDocument LoadXml(String path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        /// <summary>
        /// The entry's text, or "" when the section or the entry is missing.
        /// </summary>
        public static String GetNodeText(XmlDocument doc, String section, String key)
        {
            XmlElement item = FindItem(doc, section, key);
            return item == null ? "" : item.InnerText;
        }

        /// <summary>
        /// Sets the entry's text in the file at path and saves it. A missing entry is left alone.
        /// </summary>
        public static void EditNodeText(String path, String section, String key, String text)
        {
            XmlDocument doc = LoadXml(path);
            XmlElement item = FindItem(doc, section, key);
            if (item != null)
            {
                item.InnerText = text;
                doc.Save(path);
            }
        }

        static XmlElement FindItem(XmlDocument doc, String section, String key)
        {
            XmlNode node = doc.DocumentElement;
            foreach (String name in section.Split('.'))
            {
                node = node?[name];
            }
            return node?.ChildNodes.OfType<XmlElement>().FirstOrDefault(o => o.Name == "Item" && o.GetAttribute("Key") == key);
        }
    }
}
