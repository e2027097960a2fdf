// Stand-in for the engine's old networking (UnityEngine.Networking): the message byte buffer.
// A real buffer in the engine's layout (little-endian, packed 32-bit integers, length-prefixed UTF-8
// strings), so what OnSerialize or a message writes reads back the same.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine.Networking
{
    public partial class NetworkWriter
    {
        internal readonly List<byte> bytes = new List<byte>();

        void Byte(uint b) => bytes.Add((byte)b);
        public void Write(bool value) => Byte(value ? 1u : 0u);
        public void Write(short value) { Byte((uint)value & 0xFF); Byte(((uint)value >> 8) & 0xFF); }
        public void Write(NetworkInstanceId value) => WritePackedUInt32(value.Value);

        internal void Write(string value)
        {
            var b = Encoding.UTF8.GetBytes(value ?? "");
            // The length is written as a signed 16-bit value with no size check, while the
            // engine's writer uses an unsigned 16-bit length and throws for strings of 32768 bytes
            // or more.
            Write((short)b.Length);
            bytes.AddRange(b);
        }

        public void WritePackedUInt32(uint value)
        {
            if (value <= 240) { Byte(value); return; }
            if (value <= 2287) { Byte((value - 240) / 256 + 241); Byte((value - 240) % 256); return; }
            if (value <= 67823) { Byte(249); Byte((value - 2288) / 256); Byte((value - 2288) % 256); return; }
            if (value <= 16777215) { Byte(250); Byte(value & 0xFF); Byte((value >> 8) & 0xFF); Byte((value >> 16) & 0xFF); return; }
            Byte(251); Byte(value & 0xFF); Byte((value >> 8) & 0xFF); Byte((value >> 16) & 0xFF); Byte(value >> 24);
        }
    }

    public partial class NetworkReader
    {
        readonly byte[] buffer;
        int pos;

        public NetworkReader(NetworkWriter writer) { buffer = writer.bytes.ToArray(); }

        uint Byte()
        {
            if (pos >= buffer.Length) throw new IndexOutOfRangeException("NetworkReader: read past the end of the message");
            return buffer[pos++];
        }

        public bool ReadBoolean() => Byte() != 0;
        internal short ReadInt16() => (short)(Byte() | (Byte() << 8));
        internal NetworkInstanceId ReadNetworkId() => new NetworkInstanceId(ReadPackedUInt32());

        internal string ReadString()
        {
            int n = ReadInt16();
            var s = Encoding.UTF8.GetString(buffer, pos, n);
            pos += n;
            return s;
        }

        public uint ReadPackedUInt32()
        {
            uint a0 = Byte();
            if (a0 < 241) return a0;
            uint a1 = Byte();
            if (a0 <= 248) return 240 + 256 * (a0 - 241) + a1;
            uint a2 = Byte();
            if (a0 == 249) return 2288 + 256 * a1 + a2;
            uint a3 = Byte();
            if (a0 == 250) return a1 | (a2 << 8) | (a3 << 16);
            return a1 | (a2 << 8) | (a3 << 16) | (Byte() << 24);
        }
    }
}
