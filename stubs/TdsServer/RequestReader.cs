// Reads a client's SQL batch or RPC request: the headers, the procedure's name and each
// parameter's type and value.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TdsServer
{
    public class RequestReader
    {
        static readonly Encoding Ansi = Encoding.Latin1;
        readonly byte[] data;
        int position;

        public RequestReader(byte[] data)
        {
            this.data = data;
        }

        public bool More
        {
            get { return position < data.Length; }
        }

        public void SkipAllHeaders()
        {
            position += BitConverter.ToInt32(data, position);
        }

        public string Rest()
        {
            string text = Encoding.Unicode.GetString(data, position, data.Length - position);
            position = data.Length;
            return text;
        }

        byte Byte() { return data[position++]; }
        public ushort ReadUInt16() { position += 2; return BitConverter.ToUInt16(data, position - 2); }
        int Int32() { position += 4; return BitConverter.ToInt32(data, position - 4); }

        byte[] Bytes(int count)
        {
            byte[] bytes = new byte[count];
            Array.Copy(data, position, bytes, 0, count);
            position += count;
            return bytes;
        }

        string Unicode(int chars)
        {
            return Encoding.Unicode.GetString(Bytes(2 * chars));
        }

        public string ProcedureName()
        {
            ushort length = ReadUInt16();
            if (length != 0xFFFF)
                return Unicode(length);
            ushort id = ReadUInt16();
            if (id == 10)
                return "sp_executesql";
            throw new NotSupportedException("System procedure " + id + " is not served");
        }

        public KeyValuePair<string, object> Parameter()
        {
            string name = Unicode(Byte());
            Byte(); // status flags
            return new KeyValuePair<string, object>(name, Value());
        }

        object Value()
        {
            byte type = Byte();
            switch (type)
            {
                case 0x30: return Byte();
                case 0x34: return (short)ReadUInt16();
                case 0x38: return Int32();
                case 0x7F: return Int(8);
                case 0x32: return Byte() != 0;
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x26: // INTN
                {
                    Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    return length == 1 ? Byte() : length == 2 ? (short)ReadUInt16() : length == 4 ? Int32() : (object)Int(8);
                }
                case 0x68: // BITN
                {
                    Byte();
                    int length = Byte();
                    return length == 0 ? DBNull.Value : (object)(Byte() != 0);
                }
                case 0x6D: // FLTN
                {
                    Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    return length == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                }
                case 0x6E: // MONEYN
                {
                    Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    long units = length == 4 ? Int32() : ((long)Int32() << 32) | (uint)Int32();
                    return units / 10000m;
                }
                case 0x6A:
                case 0x6C: // DECIMALN, NUMERICN
                {
                    Byte();
                    Byte();
                    byte scale = Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    bool positive = Byte() == 1;
                    byte[] magnitude = new byte[16];
                    Array.Copy(Bytes(length - 1), magnitude, length - 1);
                    return new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), !positive, scale);
                }
                case 0x6F: // DATETIMN
                {
                    Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    if (length == 4)
                        return new DateTime(1900, 1, 1).AddDays(ReadUInt16()).AddMinutes(ReadUInt16());
                    int days = Int32();
                    uint ticks = (uint)Int32();
                    return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
                }
                case 0x28: // DATEN
                {
                    int length = Byte();
                    return length == 0 ? DBNull.Value : (object)DateTime.MinValue.AddDays(Int(3));
                }
                case 0x2A: // DATETIME2N
                {
                    byte scale = Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    long time = Int(length - 3);
                    for (int i = scale; i < 7; i++) time *= 10;
                    return DateTime.MinValue.AddDays(Int(3)).AddTicks(time);
                }
                case 0x24: // GUID
                {
                    Byte();
                    int length = Byte();
                    return length == 0 ? DBNull.Value : (object)new Guid(Bytes(16));
                }
                case 0xE7:
                case 0xEF: // NVARCHAR, NCHAR
                case 0xA7:
                case 0xAF: // VARCHAR, CHAR
                {
                    ushort max = ReadUInt16();
                    Bytes(5); // collation
                    byte[] bytes = max == 0xFFFF ? Plp() : Short();
                    if (bytes == null) return DBNull.Value;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Ansi.GetString(bytes);
                }
                case 0xA5:
                case 0xAD: // VARBINARY, BINARY
                {
                    ushort max = ReadUInt16();
                    byte[] bytes = max == 0xFFFF ? Plp() : Short();
                    return bytes == null ? DBNull.Value : (object)bytes;
                }
                default:
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not served");
            }
        }

        long Int(int length)
        {
            long value = 0;
            for (int i = 0; i < length; i++)
                value |= (long)Byte() << (8 * i);
            return value;
        }

        byte[] Short()
        {
            ushort length = ReadUInt16();
            return length == 0xFFFF ? null : Bytes(length);
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Bytes(8), 0);
            if (total == ulong.MaxValue)
                return null;
            MemoryStream value = new MemoryStream();
            int chunk;
            while ((chunk = Int32()) != 0)
                value.Write(Bytes(chunk), 0, chunk);
            return value.ToArray();
        }
    }
}
