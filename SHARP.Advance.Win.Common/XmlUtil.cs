/*
 * Static helpers for reading XML: load a document, build XPath strings, find the first element by
 * XPath or by scanning a node list for an attribute value or local name, and copy attributes into
 * a dictionary or a DataTable. Lookups return the first match or null. AppConfigUtil combines
 * GetXmlDocument, GetXPathAttrCompareString and GetElement(doc, xpath) to read one setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace SHARP.Advance.Win.Common {
    public class XmlUtil {
        /// <summary>
        /// XMLファイルからXmlDocumentを生成する
        /// </summary>
        /// <param name="docPath">XMLファイルパス</param>
        /// <returns>XmlDocumentオブジェクト</returns>
        public static XmlDocument GetXmlDocument(string docPath) {
            XmlDocument doc = new XmlDocument();
            using (XmlTextReader reader = new XmlTextReader(docPath)) {
                // With no resolver, the reader does not fetch external DTDs or entities while
                // loading.
                reader.XmlResolver = null;
                doc.Load(reader);
            }
            return doc;
        }

        /// <summary>
        /// 指定された属性が指定された属性値と一致する最初の<see cref="XmlElement"/>を検索する
        /// </summary>
        /// <param name="nodes">XmlNodeのリスト</param>
        /// <param name="attributeName">属性名</param>
        /// <param name="attributeValue">属性値</param>
        /// <returns>存在しているいれば<see cref="XmlElement"/>、なければnull</returns>
        public static XmlElement GetElement(XmlNodeList nodes, string attributeName, string attributeValue) {
            if (nodes == null) {
                return null;
            }
            foreach (XmlNode node in nodes) {
                if (node.NodeType == XmlNodeType.Element) {
                    XmlElement ele = (XmlElement)node;
                    // GetAttribute returns an empty string for a missing attribute, so searching
                    // for an empty value also matches elements that lack the attribute.
                    if (ele.GetAttribute(attributeName) == attributeValue) {
                        return ele;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 指定されたキー名と一致する最初の<see cref="XmlElement"/>を検索する
        /// </summary>
        /// <param name="nodes">XmlNodeのリスト</param>
        /// <param name="keyName">キー名</param>
        /// <returns>存在しているいれば<see cref="XmlElement"/>、なければnull</returns>
        public static XmlElement GetElement(XmlNodeList nodes, string keyName) {
            if (nodes == null) {
                return null;
            }
            foreach (XmlNode node in nodes) {
                if (node.NodeType == XmlNodeType.Element) {
                    XmlElement ele = (XmlElement)node;
                    // LocalName ignores any namespace prefix, so x:item matches keyName item.
                    if (ele.LocalName == keyName) {
                        return ele;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 引数に指定されたステップからXPath文字列を作成する
        /// </summary>
        /// <remarks>以下、メソッド使用例<br />
        /// rootPath, LADAS_DATA_ROOT, PackageParts, 1<br />
        /// ⇒//LADAS_DATA_ROOT/PackageParts/1<br />
        /// rootPath, LADAS_DATA_ROOT, index.php<br />
        /// ⇒//LADAS_DATA_ROOT/index.php<br />
        /// LADAS_DATA_ROOT, hotsale<br />
        /// ⇒/LADAS_DATA_ROOT/hotsale
        /// <br /></remarks>
        /// <param name="rootPath">ルート要素かどうか</param>
        /// <param name="path">タグ名またはインデックス値</param>
        /// <returns>XPath文字列</returns>
        public static string GetXPathString(bool rootPath, params string[] path) {
            string resultString = string.Empty;

            // A true rootPath gives a leading //, which selects descendants anywhere: (true, a, b)
            // gives //a/b, (false, a, b) gives /a/b, and no steps give / or an empty string.
            if (rootPath) {
                resultString += "/";
            }

            // パス文字列を加算する
            foreach (string str in path) {
                resultString += "/" + str;
            }
            return resultString;
        }

        public static string GetXPathAttrCompareString(string key, string value, string compareOperator) { 
            // The value is placed between single quotes unescaped, so it must not contain a single
            // quote; key, value and = give [@key='value'].
            return "[@" + key + compareOperator + "'" + value + "']";
        }

        /// <summary>
        /// 属性" = "の比較を行うXPathを生成する
        /// </summary>
        /// <param name="key">属性のキー</param>
        /// <param name="value">属性の値</param>
        /// <returns>属性を比較するXPath文字列</returns>
        public static string GetXPathAttrCompareString(string key, string value) {
            return GetXPathAttrCompareString(key, value, "=");
        }

        /// <summary>
        /// XPathで指定された単一ノードから<see cref="XmlElement"/>のデータを取得する
        /// </summary>
        /// <param name="doc">XmlDocumentオブジェクト</param>
        /// <param name="xpath">XPath文字列</param>
        /// <returns>データ</returns>
        public static XmlElement GetElement(XmlDocument doc, string xpath) {
            // SelectSingleNode returns the first node in document order; a null result or a
            // non-element node such as an attribute or text node gives null.
            XmlNode node = doc.SelectSingleNode(xpath);
            //取得結果が無い又はXmlElementでない場合はnullを返す
            if (node != null) {
                if (node.NodeType == XmlNodeType.Element) {
                    XmlElement ele = (XmlElement)node;
                    return ele;
                }
            }
            return null;
        }

        /// <summary>
        /// XPathで指定された子ノードから属性に登録されているデータを取得する
        /// </summary>
        /// <param name="doc">XmlDocumentオブジェクト</param>
        /// <param name="xpath">XPath文字列</param>
        /// <returns>データ</returns>
        public static Dictionary<string,string> GetAttributeValues(XmlDocument doc, string xpath) {
            Dictionary<string, string> values = new Dictionary<string, string>();

            // Expects the XPath to select a node; the result is used without a null check.
            // Attribute names are unique within an element, so Add meets no duplicates.
            XmlNode typeChildNode = doc.SelectSingleNode(xpath);

            //ノードがElementの場合のみ
            if (typeChildNode.NodeType == XmlNodeType.Element) {
                XmlElement element = (XmlElement)typeChildNode;
                foreach (XmlAttribute attribute in element.Attributes) {
                    values.Add(attribute.Name, attribute.Value);
                }
            }
            return values;
        }

        public static DataTable GetValues(XmlDocument doc, string xpath) {
            DataTable table = new DataTable();

            // A missing node gives an empty table with no columns.
            XmlNode typeNode = doc.SelectSingleNode(xpath);
            if (typeNode == null) {
                return table;
            }

            // 子ノードでループ
            foreach (XmlNode node in typeNode.ChildNodes) {
                //ノードがElementの場合のみ
                if (node.NodeType == XmlNodeType.Element) {
                    XmlElement element = (XmlElement)node;
                    DataRow row = table.NewRow();
                    foreach (XmlAttribute attribute in element.Attributes) {
                        // Columns are created when an attribute name first appears, all typed as
                        // string. Rows added before a column existed hold DBNull in it: for <r
                        // a="1"/><r a="2" b="x"/> the first row's b is DBNull. Non-element
                        // children such as comments are skipped.
                        if (!table.Columns.Contains(attribute.Name)) {
                            table.Columns.Add(attribute.Name, Type.GetType("System.String"));
                        }
                        if (string.IsNullOrEmpty(attribute.Value)) {
                            row[attribute.Name] = string.Empty;
                        } else {
                            row[attribute.Name] = attribute.Value;
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }
    }
}
