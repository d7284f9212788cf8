// Stand-in for Mono.Xml.SecurityParser (Mono's mini XML parser): builds a SecurityElement tree with System.Xml.
using System.Security;
using System.Xml;

namespace Mono.Xml
{
	/// <summary>
	/// Tags, attributes, text and child elements in document order; comments and whitespace-only
	/// text are dropped. Attribute values and text are stored escaped, as SecurityElement requires;
	/// Attribute(name) and Text give them back unescaped. An element without text has Text null.
	/// </summary>
	public class SecurityParser
	{
		SecurityElement root;

		public void LoadXml(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml.Length > 0 && xml[0] == '\uFEFF' ? xml.Substring(1) : xml);
			root = Build(doc.DocumentElement);
		}

		public SecurityElement ToXml()
		{
			return root;
		}

		static SecurityElement Build(XmlElement node)
		{
			SecurityElement element = new SecurityElement(node.Name);
			foreach (XmlAttribute attribute in node.Attributes)
				element.AddAttribute(attribute.Name, SecurityElement.Escape(attribute.Value));
			string text = null;
			foreach (XmlNode child in node.ChildNodes)
			{
				if (child is XmlElement)
					element.AddChild(Build((XmlElement)child));
				else if (child is XmlText || child is XmlCDataSection)
					text += child.Value;
			}
			if (text != null)
				element.Text = SecurityElement.Escape(text);
			return element;
		}
	}
}
