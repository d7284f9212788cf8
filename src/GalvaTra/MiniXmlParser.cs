/*
 * Converts between SecurityElement trees and UTF-8 XML bytes using Mono's SecurityParser, through
 * a shared Instance.
 */
using UnityEngine;
using System.Security;
using System.IO;
using Mono.Xml;
using System.Text;

namespace GalvaTra
{
    public class MiniXmlParser
    {

        public static MiniXmlParser Instance = new MiniXmlParser();

        public void WriteToXml(SecurityElement elements, string filename)
        {
            byte[] rawBuf = WriteToXml(elements);
            var fs = new FileStream(filename, FileMode.Create);
            fs.Write(rawBuf, 0, rawBuf.Length);
            fs.Close();

        }

        public byte[] WriteToXml(SecurityElement elements)
        {
            var rootEle = new SecurityElement("root");
            rootEle.AddChild(elements);
            // The elements are wrapped in a new "root" element and an XML declaration is
            // prepended, so parsing the output back gives a root whose single child is the
            // original tree.
            string filedata = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" + rootEle.ToString();
            Encoding utf8 = UTF8Encoding.UTF8;
            byte[] rawBuf = utf8.GetBytes(filedata);
            return rawBuf;
        }


        public SecurityElement ParseXml(byte[] filedata)
        {

            // The bytes are decoded as UTF-8 before parsing, matching the encoding WriteToXml
            // produces.
            string xmlString = UTF8Encoding.UTF8.GetString(filedata);



            Mono.Xml.SecurityParser xmlDoc = new Mono.Xml.SecurityParser();
            xmlDoc.LoadXml(xmlString);

            SecurityElement root = xmlDoc.ToXml();
            return root;
        }


        public SecurityElement ParseXml(string text)
        {
            SecurityParser xmlDoc = new SecurityParser();
            xmlDoc.LoadXml(text);
            SecurityElement root = xmlDoc.ToXml();
            return root;
        }
    }
}
