using System;
using System.Buffers.Binary;
using System.IO;

namespace Net
{
    /// <summary>
    /// The wire frame shared by the client and the server stand-in: a 4-byte big-endian length of
    /// the rest, a 4-byte big-endian message id, then the protobuf body.
    /// </summary>
    public static class MessageFrame
    {
        public const int HeadSize = 8;

        public static byte[] Pack(int id, object msg)
        {
            MemoryStream stream = new MemoryStream();
            stream.SetLength(HeadSize);
            stream.Position = HeadSize;
            ProtoBuf.Serializer.NonGeneric.Serialize(stream, msg);
            byte[] frame = stream.ToArray();
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(0), frame.Length - 4);
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), id);
            return frame;
        }

        /// <summary>
        /// Blocks until a whole frame is read; false when the stream ends first.
        /// </summary>
        public static bool Read(Stream stream, out int id, out byte[] body)
        {
            byte[] head = new byte[HeadSize];
            id = 0;
            body = null;
            if (stream.ReadAtLeast(head, HeadSize, false) < HeadSize)
            {
                return false;
            }
            int length = BinaryPrimitives.ReadInt32BigEndian(head);
            id = BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4));
            body = new byte[length - 4];
            return stream.ReadAtLeast(body, body.Length, false) == body.Length;
        }

        public static object Unpack(Type type, byte[] body)
        {
            return ProtoBuf.Serializer.NonGeneric.Deserialize(type, new MemoryStream(body));
        }
    }
}
