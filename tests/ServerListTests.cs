/*
 * Feeds a one-server, one-zone list with a whitelist and notice through LitJson's JsonMapper and
 * checks that the nested server, zone and connection fields come back as written.
 */
using LitJson;
using Xunit;

public class ServerListTests
{
    // The server list the game downloads at start is read into ServerInfo with LitJson.
    [Fact]
    public void ServerListJsonFillsZonesAndWhitelist()
    {
        string json = "{\"servers\":[{\"ServerId\":1,\"ServerName\":\"s1\",\"HttpConnectIP\":\"http://127.0.0.1:8080/login\"," +
            "\"Zones\":[{\"ZoneId\":3,\"ZoneState\":0,\"ZoneConnectIP\":{\"ip\":\"127.0.0.1\",\"port\":9000},\"State\":1,\"PayState\":0,\"ZoneName\":\"z1\"}]}]," +
            "\"whitelist\":{\"Ips\":[\"10.0.0.1\"],\"AccountNames\":[]},\"noticetips\":\"hi\"}";
        ServerInfo info = JsonMapper.ToObject<ServerInfo>(json);
        Assert.Equal("http://127.0.0.1:8080/login", info.servers[0].HttpConnectIP);
        ZoneInfo zone = info.servers[0].Zones[0];
        Assert.Equal(3, zone.ZoneId);
        // ZoneConnectIP arrives as a nested object, so port and ip are read from its own fields.
        Assert.Equal(9000, zone.ZoneConnectIP.port);
        Assert.Equal("127.0.0.1", zone.ZoneConnectIP.ip);
        // The JSON has no PayURL key, so this asserts that ZoneInfo's default is an empty string,
        // not null.
        Assert.Equal(string.Empty, zone.PayURL);
        Assert.Equal(new[] { "10.0.0.1" }, info.whitelist.Ips);
        Assert.Equal("hi", info.noticetips);
    }
}
