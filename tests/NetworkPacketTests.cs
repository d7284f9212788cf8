using System;
using System.IO;
using System.Linq;
using System.Text;
using GalvaTra;
using Xunit;

public class NetworkPacketTests
{
    static byte[] Frame(byte flag, byte[] payload)
    {
        byte[] raw = new byte[6 + payload.Length];
        BigEndianUIntHelper.ToBytes((uint)raw.Length).CopyTo(raw, 0);
        raw[4] = flag;
        payload.CopyTo(raw, 6);
        return raw;
    }

    static byte[] NameAndBody(string name, object msg)
    {
        MemoryStream ms = new MemoryStream();
        byte[] field = new byte[32];
        Encoding.UTF8.GetBytes(name).CopyTo(field, 0);
        ms.Write(field, 0, 32);
        ProtoBuf.Serializer.NonGeneric.Serialize(ms, msg);
        return ms.ToArray();
    }

    // A small message goes out plain (flag 0) and comes back by its full type name.
    [Fact]
    public void SmallMessageIsSentPlainAndReadBack()
    {
        byte[] raw = new NetworkPacket(new PBPing.sync_time_ack { tick = 150 }).Serialize();
        Assert.Equal(0, raw[4]);
        Assert.Equal((uint)raw.Length, BigEndianUIntHelper.ParseToUInt32(raw, 0));

        NetworkPacket pack = NetworkPacket.UnSerialize(raw);
        pack.UnSerialize();
        Assert.Equal("PBPing.sync_time_ack", pack.ProtoClassName);
        Assert.Equal(150u, pack.UnSerialize<PBPing.sync_time_ack>().tick);
    }

    // Bodies over 64 bytes (name included) are zlib-compressed on the way out (flag 2).
    [Fact]
    public void LargeMessageIsZlibCompressed()
    {
        PBCommon.user_info info = new PBCommon.user_info { userName = new string('n', 80), honor = "1,0,false", level = 7 };
        byte[] raw = new NetworkPacket(info).Serialize();
        Assert.Equal((byte)PackCompressType.ZLIB, raw[4]);

        NetworkPacket pack = NetworkPacket.UnSerialize(raw);
        pack.UnSerialize();
        PBCommon.user_info back = pack.UnSerialize<PBCommon.user_info>();
        Assert.Equal(info.userName, back.userName);
        Assert.Equal(7, back.level);
    }

    // The server may send LZMA bodies (flag 1): 5 property bytes, 8-byte length, stream.
    [Fact]
    public void LzmaBodyFromTheServerIsRead()
    {
        PBLogin.validation_ack ack = new PBLogin.validation_ack { ret = PBRetCode.ret_code.ok };
        byte[] raw = Frame((byte)PackCompressType.LZMA, LZMAUtility.CompressToStream(NameAndBody("PBLogin.validation_ack", ack)));

        NetworkPacket pack = NetworkPacket.UnSerialize(raw);
        pack.UnSerialize();
        Assert.Equal("PBLogin.validation_ack", pack.ProtoClassName);
        Assert.Equal(PBRetCode.ret_code.ok, pack.UnSerialize<PBLogin.validation_ack>().ret);
    }

    // A packet that is not fully received yet is left for later; bytes of the next one are not read.
    [Fact]
    public void PartialPacketWaitsAndTrailingBytesAreLeft()
    {
        byte[] raw = new NetworkPacket(new PBPing.sync_time_ack { tick = 9 }).Serialize();
        Assert.Null(NetworkPacket.UnSerialize(raw.Take(raw.Length - 1).ToArray()));

        byte[] two = new byte[raw.Length * 2];
        raw.CopyTo(two, 0);
        raw.CopyTo(two, raw.Length);
        NetworkPacket first = NetworkPacket.UnSerialize(two);
        Assert.Equal(raw.Length - 6, first.RawData.Length);
    }
}
