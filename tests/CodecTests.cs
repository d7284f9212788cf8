using System.Security;
using System.Text;
using GalvaTra;
using Xunit;

public class CodecTests
{
    // Packet bodies and the server's version file are LZMA: 5 property bytes, 8-byte length, stream.
    [Fact]
    public void LzmaFramedDataRoundTripsAtAnOffset()
    {
        byte[] data = Encoding.UTF8.GetBytes(new string('x', 3000) + "end");
        byte[] framed = LZMAUtility.CompressToStream(data);
        Assert.Equal(new byte[] { 0x5D, 0, 0, 0x40, 0 }, new System.ArraySegment<byte>(framed, 0, 5));
        Assert.Equal(data.Length, System.BitConverter.ToInt64(framed, 5));

        byte[] packet = new byte[6 + framed.Length];
        framed.CopyTo(packet, 6);
        Assert.Equal(data, LZMAUtility.DecompressToStream(packet, packet.Length, 6));
    }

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
