/*
 * Loads the given XML file as soon as it is constructed, then offers XPath lookups that return a
 * node, its text or its children.
 */
using System.Xml;
using System.Windows.Forms;

namespace AutoUpdate
{
    public class XmlFiles: XmlDocument
    {
        //xml文件名
        private string _xmlFileName;

        /// <summary>
        /// xml文件名
        /// </summary>
        public string XmlFileName
        {
            get { return _xmlFileName; }
            set { _xmlFileName = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public XmlFiles(string xmlFile)
        {
            XmlFileName = xmlFile;
            // Setting XmlResolver to null before Load stops the document from resolving external
            // resources such as a DTD while loading.
            XmlResolver = null;
            //读取
            Load(xmlFile);
        }
        
        //--------------
        //基础
        //--------------
        
        /// <summary>
        /// 根据xPath查找节点，若节点不存在，返回null
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public XmlNode FindNode(string xPath)
        {
            return SelectSingleNode(xPath);
        }

        /// <summary>
        /// 根据xPath查找节点，并返回节点值
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public string GetNodeValue(string xPath)
        {
            // Throws NullReferenceException when xPath matches nothing, unlike FindNode, which
            // returns null.
            return SelectSingleNode(xPath).InnerText;
        }

        /// <summary>
        /// 根据xPath查找节点列表
        /// </summary>
        /// <param name="xPath"></param>
        /// <returns></returns>
        public XmlNodeList GetNodeList(string xPath)
        {
            // Returns the children of the first matching node, not every node the XPath matches,
            // and throws when nothing matches.
            return SelectSingleNode(xPath).ChildNodes;
        }
    }
}
