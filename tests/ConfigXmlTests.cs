using System.Security;
using System.Text;
using GalvaTra;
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
}
