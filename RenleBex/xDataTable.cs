/*
 * Wraps an XmlDocument as a simple key/value table: each added pair becomes a child element of the
 * root, values are read back by element path, and the document can be returned as text or as a
 * copy.
 */
using System;
using System.Xml;

namespace RenleBex
{
        public class xDataTable : IDisposable
        {
            private XmlDocument doc;
            private XmlElement root;
            public string rootNode { get; set; }
            public int RowCount { get; set; }
            public xDataTable(string xmlString = "", string rootNode = "tbl")
            {
                doc = new XmlDocument();
                // With no resolver, external DTDs or entities named in loaded XML are not fetched.
                doc.XmlResolver = null;
                if (xmlString == "")
                {
                    XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", null, null);
                    doc.AppendChild(dec);

                    root = doc.CreateElement(rootNode);
                    doc.AppendChild(root);
                }
                else if (xmlString.IndexOf("<?xml") == -1)
                    doc.LoadXml("<?xml version=\"1.0\"?>" + xmlString);
                else
                    doc.LoadXml(xmlString);
                // root is only set on the empty-string path, so the add methods expect a document
                // built there; RowCount counts added children and starts at zero even for loaded
                // XML.
                RowCount = 0;
                this.rootNode = rootNode;
            }
            public string getXmlVal(string path)
            {
                string s = "";
                // The path is relative to the document, e.g. rootNode "tbl" and path "ad" select
                // "tbl/ad"; a missing or childless node yields an empty string.
                XmlNode node = doc.SelectSingleNode(this.rootNode + "/" + path);
                if (node != null && node.HasChildNodes)
                    s = node.FirstChild.Value;
                return s;
            }
            public void addChield(string _key, string _value)
            {
                XmlElement chield = doc.CreateElement(_key);
                chield.InnerText = _value;

                root.AppendChild(chield);
                RowCount++;
            }
            public void addChieldAfterChk(string _key, string _value)
            {
                // Pairs with an empty key or value are skipped and not counted.
                if (_key != "" && _value != "")
                {
                    XmlElement chield = doc.CreateElement(_key);
                    chield.InnerText = _value;

                    root.AppendChild(chield);
                    RowCount++;
                }
            }
            public string getXmlText()
            {
                return doc.OuterXml;
            }
            public System.Xml.XmlNode getXmlObject()
            {
                // A clone, so changes made by the caller do not reach this document.
                return doc.Clone();
            }
            public void Dispose()
            {

                if (root != null)
                    root = null;

                if (doc != null)
                    doc = null;
            }
        }
}
