/*
 * Plain data containers with public fields and no behaviour. ServerInfo holds a list of
 * ServerData. Each ServerData holds a list of ZoneInfo, and each ZoneInfo points to a ZoneIPStr ip
 * and port pair.
 */
using System.Collections.Generic;
using System;

public class UserTokenInfo
{
    public int userid;
    /// <summary>
    /// String fields start as string.Empty, so reading them never yields null unless null is
    /// assigned later.
    /// </summary>
    public string token = string.Empty;
    public string areaids = string.Empty;
}

public class SystemTimeInfo
{
    public uint recv_system_time;
    public DateTime recv_client_time;
}


public class WhilteList
{
    /// <summary>
    /// The list fields here and in ServerInfo and ServerData have no initialiser, so they stay null
    /// until something assigns them.
    /// </summary>
    public List<string> Ips;//ip白名单
    public List<string> AccountNames;//玩家名称白名单
}

public class ServerInfo
{
    public List<ServerData> servers;
    public WhilteList whitelist;
    public string noticetips = string.Empty;                        //需要弹提示信息
    public string chineseNoticetips = string.Empty;                        //需要弹提示信息
    public string englishNoticetips = string.Empty;                        //需要弹提示信息
}

public class ZoneIPStr
{
    public string ip = string.Empty;
    public int port;
}

public class ZoneInfo
{
    public int ZoneId;
    public int ZoneState;
    public ZoneIPStr ZoneConnectIP;
    public int State;
    public uint PayState;
    public string ZoneName = string.Empty;
    public string ZoneChineseName = string.Empty;
    public string ZoneEnglishName = string.Empty;
    public string TipString = string.Empty;
    public string TipEnglishString = string.Empty;
    public string TipChineseString = string.Empty;
    public string PayURL = string.Empty;
}

public class ServerData
{
    public int ServerId;
    public string ServerName = string.Empty;
    public string ServerChineseName = string.Empty;
    public string ServerEnglishName = string.Empty;
    public string HttpConnectIP = string.Empty;
    public List<ZoneInfo> Zones;
}
