/*
 * Command-line example: loads the XML file named by the first argument, then prints the node text
 * and the children found at the XPath given as the second argument.
 */
using System;
using System.Xml;

namespace AutoUpdate
{
    /// <summary>
    /// 示例：example FILE XPATH
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            XmlFiles xmlFiles = new XmlFiles(args[0]);
            // This check comes first because GetNodeValue and GetNodeList throw when the path
            // matches nothing.
            if (xmlFiles.FindNode(args[1]) == null)
            {
                Console.WriteLine(args[1] + " not found");
                return;
            }
            Console.WriteLine(xmlFiles.GetNodeValue(args[1]));
            foreach (XmlNode xNode in xmlFiles.GetNodeList(args[1]))
            {
                Console.WriteLine(xNode.Name + " " + xNode.OuterXml);
            }
        }
    }
}
