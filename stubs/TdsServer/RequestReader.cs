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
            // Only system procedure id 10 is served here; SQL Server also accepts other ids sent
            // this way, such as those for preparing and executing statements.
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
                case 0x26: // INTN
                {
                    Byte();
                    int length = Byte();
                    if (length == 0) return DBNull.Value;
                    return length == 4 ? Int32() : (object)BitConverter.ToInt64(Bytes(8), 0);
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
                    int days = Int32();
                    uint ticks = (uint)Int32();
                    return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
                }
                case 0xE7: // NVARCHAR
                {
                    ushort max = ReadUInt16();
                    Bytes(5); // collation
                    byte[] bytes = max == 0xFFFF ? Plp() : Short();
                    return bytes == null ? DBNull.Value : (object)Encoding.Unicode.GetString(bytes);
                }
                case 0xA5: // VARBINARY
                {
                    ushort max = ReadUInt16();
                    byte[] bytes = max == 0xFFFF ? Plp() : Short();
                    return bytes == null ? DBNull.Value : (object)bytes;
                }
                default:
                    // Parameter types other than the ones handled above throw here, while SQL
                    // Server also takes bit, float, money, date and other types.
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not served");
            }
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
