using System.Globalization;
using System.Security;
using System.Text;
using GalvaTra;
using UnityEngine;
using Xunit;

public class ConfigXmlTests
{
    // Every XML config is read through MiniXmlParser into SecurityElement trees.
    [Fact]
    public void MiniXmlParserReadsAttributesTextAndChildren()
    {
        byte[] xml = Encoding.UTF8.GetBytes("\uFEFF<root><WorldMap GridCount=\"50,50\"><zone id=\"1\">1 &amp; 2</zone><zone id=\"2\"/></WorldMap></root>");
        SecurityElement root = MiniXmlParser.Instance.ParseXml(xml);
        SecurityElement map = (SecurityElement)root.Children[0];
        Assert.Equal("WorldMap", map.Tag);
        Assert.Equal("50,50", map.Attribute("GridCount"));
        Assert.Equal(2, map.Children.Count);
        Assert.Equal("1 & 2", ((SecurityElement)map.Children[0]).Text);
        Assert.Equal("2", ((SecurityElement)map.Children[1]).Attribute("id"));
    }

    // The configs' and tables' decimals (StringParser, which their loaders use) are read, and vectors written, alike
    // where the device's decimal separator is a comma.
    [Fact]
    public void DecimalsReadAlikeUnderACommaCulture()
    {
        CultureInfo was = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(new Vector2(1.5f, -2.25f), StringParser.ParseVector2("1.5,-2.25"));
            Assert.Equal(new Color(0.5f, 0.25f, 1f, 0.75f), StringParser.ParseColor("0.75,0.5,0.25,1"));
            Assert.Equal("1.5,0,-2.25", StringParser.ToString(new Vector3(1.5f, 0, -2.25f)));
        }
        finally { CultureInfo.CurrentCulture = was; }
    }
}
