/*
 * Checks MessageFrame's wire format. Pack writes a big-endian length of the rest, then the message
 * id, then the protobuf body. Read takes one frame at a time from a stream into an id and a body,
 * and returns false once no frame is left. Unpack rebuilds a message of a given type from that
 * body.
 */
using System.IO;
using Net;
using ProtoNetWorkMessage;
using Xunit;

public class FrameCodecTests
{
    [Fact]
    public void FrameRoundTrip()
    {
        ls2c_sel_gameserver_ret msg = new ls2c_sel_gameserver_ret { ret_code = -3, ip = "127.0.0.1", port = 17002, sign = "s" };
        byte[] frame = MessageFrame.Pack(GameCode.cmd_ls2c_sel_gameserver_ret, msg);
        // Length of the rest, big-endian, then the id.
        Assert.Equal(new byte[] { 0, 0, 0, (byte)(frame.Length - 4), 0, 0, 0x27, 0x18 }, frame[..8]);

        MemoryStream stream = new MemoryStream();
        stream.Write(frame);
        stream.Write(frame);
        stream.Position = 0;
        // Two frames written back to back must each be read whole, with the second starting where
        // the first ended.
        for (int i = 0; i < 2; i++)
        {
            Assert.True(MessageFrame.Read(stream, out int id, out byte[] body));
            Assert.Equal(10008, id);
            ls2c_sel_gameserver_ret back = (ls2c_sel_gameserver_ret)MessageFrame.Unpack(typeof(ls2c_sel_gameserver_ret), body);
            Assert.Equal((-3, "127.0.0.1", 17002, "s"), (back.ret_code, back.ip, back.port, back.sign));
        }
        // At the end of the stream Read returns false rather than throwing.
        Assert.False(MessageFrame.Read(stream, out _, out _));
    }

    [Fact]
    public void EmptyMessageIsHeadOnly()
    {
        byte[] frame = MessageFrame.Pack(GameCode.CMD_C2LS_RequestGameServerList, new c2ls_request_game_server_list());
        // The length 4 covers only the 4-byte id, 0x2715 or 10005, so an empty message has no body
        // bytes.
        Assert.Equal(new byte[] { 0, 0, 0, 4, 0, 0, 0x27, 0x15 }, frame);
        Assert.True(MessageFrame.Read(new MemoryStream(frame), out int id, out byte[] body));
        Assert.Equal((10005, 0), (id, body.Length));
    }
}
