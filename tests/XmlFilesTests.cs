/*
 * Tests for XmlFiles: each test writes XML into a random temporary directory, opens it, and checks
 * XPath lookup, node text, child lists, throwing on missing paths, and that external entities stay
 * unexpanded.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace AutoUpdate
{
    public class XmlFilesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own directory.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// 写入临时目录，返回路径
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private XmlFiles Open()
        {
            // Two File elements under Files give the child count of 2 and the second-position
            // match used below.
            return new XmlFiles(Write("list.xml", "<AutoUpdater><Url>http://localhost/</Url><Files><File Name=\"a.dll\" /><File Name=\"b.exe\" /></Files></AutoUpdater>"));
        }

        [Fact]
        public void OpenKeepsNameAndFetchesNoExternalEntity()
        {
            // The entity refers to this file by a relative path, resolved beside e.xml; expansion
            // would put SECRET into the root text.
            Write("secret.txt", "SECRET");
            string path = Write("e.xml", "<!DOCTYPE r [<!ENTITY e SYSTEM \"secret.txt\">]><r>&e;</r>");
            XmlFiles xmlFiles = new XmlFiles(path);
            Assert.Equal(path, xmlFiles.XmlFileName);
            Assert.DoesNotContain("SECRET", xmlFiles.DocumentElement.InnerText);
        }

        [Fact]
        public void FindNodeMatchesPredicateOrGivesNull()
        {
            XmlFiles xmlFiles = Open();
            // XPath positions start at 1, so [2] picks b.exe.
            Assert.Equal("b.exe", xmlFiles.FindNode("//File[2]").Attributes["Name"].Value);
            Assert.Null(xmlFiles.FindNode("//Missing"));
        }

        [Fact]
        public void GetNodeValueGivesText()
        {
            Assert.Equal("http://localhost/", Open().GetNodeValue("//Url"));
        }

        [Fact]
        public void GetNodeListGivesChildren()
        {
            XmlNodeList xNodeList = Open().GetNodeList("//Files");
            Assert.Equal(2, xNodeList.Count);
            Assert.Equal("File", xNodeList[1].Name);
        }

        [Fact]
        public void MissingPathThrows()
        {
            XmlFiles xmlFiles = Open();
            Assert.Throws<NullReferenceException>(() => xmlFiles.GetNodeValue("//Missing"));
            Assert.Throws<NullReferenceException>(() => xmlFiles.GetNodeList("//Missing"));
        }
    }
}
