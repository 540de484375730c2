// Writes the TDS tokens of an answer: login acknowledgement, environment changes, result sets
// (column metadata and rows), return status, errors and DONE.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;
using MySqlConnector;

namespace TdsServer
{
    public class TokenWriter
    {
        // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409, case and accent insensitive, sort id 52.
        static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

        readonly MemoryStream buffer = new MemoryStream();
        readonly BinaryWriter writer;

        public TokenWriter()
        {
            writer = new BinaryWriter(buffer, Encoding.Unicode);
        }

        public byte[] ToArray()
        {
            writer.Flush();
            return buffer.ToArray();
        }

        void BVarChar(string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }

        public TokenWriter EnvChange(byte type, string value)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(3 + 2 * value.Length));
            writer.Write(type);
            BVarChar(value);
            writer.Write((byte)0);
            return this;
        }

        /// <summary>A transaction's begin (8), commit (9) or rollback (10), with its descriptor.</summary>
        public TokenWriter TransactionChange(byte type, long descriptor)
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)11);
            writer.Write(type);
            writer.Write((byte)(type == 8 ? 8 : 0));
            if (type == 8)
                writer.Write(descriptor);
            writer.Write((byte)(type == 8 ? 0 : 8));
            if (type != 8)
                writer.Write(descriptor);
            return this;
        }

        public TokenWriter Collation()
        {
            writer.Write((byte)0xE3);
            writer.Write((ushort)(3 + DefaultCollation.Length));
            writer.Write((byte)7);
            writer.Write((byte)DefaultCollation.Length);
            writer.Write(DefaultCollation);
            writer.Write((byte)0);
            return this;
        }

        public TokenWriter LoginAck()
        {
            const string name = "TdsServer";
            writer.Write((byte)0xAD);
            writer.Write((ushort)(1 + 4 + 1 + 2 * name.Length + 4));
            writer.Write((byte)1);
            writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(name);
            writer.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            return this;
        }

        public TokenWriter Error(int number, string message)
        {
            const string server = "TdsServer";
            writer.Write((byte)0xAA);
            writer.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
            writer.Write(number);
            // State is always 1 and class always 16, with line number 0 and no procedure name,
            // where SQL Server reports each error's own state, severity and line.
            writer.Write((byte)1);
            writer.Write((byte)16);
            writer.Write((ushort)message.Length);
            writer.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server);
            writer.Write((byte)0);
            writer.Write(0);
            return this;
        }

        public TokenWriter ReturnStatus(int status)
        {
            writer.Write((byte)0x79);
            writer.Write(status);
            return this;
        }

        public TokenWriter Done(byte token, int status, int command, long rows)
        {
            writer.Write(token);
            writer.Write((ushort)status);
            writer.Write((ushort)command);
            writer.Write(rows);
            return this;
        }

        enum Kind { Int, BigInt, Decimal, DateTime, Binary, Text }

        /// <summary>Column metadata, then every row, then a DONE with the row count.</summary>
        public void ResultSet(MySqlDataReader result)
        {
            int count = result.FieldCount;
            Kind[] kinds = new Kind[count];
            for (int i = 0; i < count; i++)
                kinds[i] = KindOf(result.GetFieldType(i));
            List<object[]> rows = new List<object[]>();
            while (result.Read())
            {
                object[] row = new object[count];
                result.GetValues(row);
                rows.Add(row);
            }
            // Decimal columns carry the largest scale that their values have.
            byte[] scales = new byte[count];
            foreach (object[] row in rows)
                for (int i = 0; i < count; i++)
                    if (kinds[i] == Kind.Decimal && row[i] is decimal)
                        scales[i] = Math.Max(scales[i], (byte)((decimal.GetBits((decimal)row[i])[3] >> 16) & 0xFF));

            writer.Write((byte)0x81);
            writer.Write((ushort)count);
            for (int i = 0; i < count; i++)
            {
                writer.Write(0);             // user type
                // Every column is marked nullable whatever MariaDB reports, where SQL Server marks
                // only columns that allow NULL.
                writer.Write((ushort)0x0001); // nullable
                switch (kinds[i])
                {
                    case Kind.Int: writer.Write(new byte[] { 0x26, 4 }); break;
                    case Kind.BigInt: writer.Write(new byte[] { 0x26, 8 }); break;
                    // Precision is always 38, where SQL Server reports the column's declared
                    // precision.
                    case Kind.Decimal: writer.Write(new byte[] { 0x6A, 17, 38, scales[i] }); break;
                    // Every date goes out as the 8-byte datetime rounded to 1/300 s, whatever the
                    // MariaDB column type, where SQL Server sends date and datetime2 columns as
                    // their own types.
                    case Kind.DateTime: writer.Write(new byte[] { 0x6F, 8 }); break;
                    case Kind.Binary: writer.Write(new byte[] { 0xA5, 0xFF, 0xFF }); break;
                    default:
                        writer.Write(new byte[] { 0xE7, 0xFF, 0xFF });
                        writer.Write(DefaultCollation);
                        break;
                }
                BVarChar(result.GetName(i));
            }
            foreach (object[] row in rows)
            {
                writer.Write((byte)0xD1);
                for (int i = 0; i < count; i++)
                    Value(kinds[i], scales[i], row[i]);
            }
            Done(0xFF, 0x0011, 0xC1, rows.Count);
        }

        static Kind KindOf(Type type)
        {
            if (type == typeof(int))
                return Kind.Int;
            if (type == typeof(long))
                return Kind.BigInt;
            if (type == typeof(decimal))
                return Kind.Decimal;
            if (type == typeof(DateTime))
                return Kind.DateTime;
            if (type == typeof(byte[]))
                return Kind.Binary;
            // Any other field type, such as bool, short, double or TimeSpan, goes out as
            // nvarchar(max) text in invariant culture, where SQL Server would send a column of its
            // own type.
            return Kind.Text;
        }

        void Value(Kind kind, byte scale, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (kind)
            {
                case Kind.Int:
                case Kind.BigInt:
                case Kind.DateTime:
                    if (isNull) { writer.Write((byte)0); return; }
                    break;
                case Kind.Decimal:
                    if (isNull) { writer.Write((byte)0); return; }
                    Decimal((decimal)value, scale);
                    return;
                default:
                    if (isNull) { writer.Write(ulong.MaxValue); return; }
                    byte[] bytes = kind == Kind.Binary ? (byte[])value
                        : Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                    writer.Write((ulong)bytes.Length);
                    if (bytes.Length > 0)
                    {
                        writer.Write(bytes.Length);
                        writer.Write(bytes);
                    }
                    writer.Write(0);
                    return;
            }
            switch (kind)
            {
                case Kind.Int: writer.Write((byte)4); writer.Write(Convert.ToInt32(value)); break;
                case Kind.BigInt: writer.Write((byte)8); writer.Write(Convert.ToInt64(value)); break;
                case Kind.DateTime:
                    DateTime date = (DateTime)value;
                    writer.Write((byte)8);
                    writer.Write((date.Date - SqlEpoch).Days);
                    writer.Write((uint)Math.Round(date.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
                    break;
            }
        }

        void Decimal(decimal value, byte scale)
        {
            int[] bits = decimal.GetBits(value);
            BigInteger magnitude = (uint)bits[0] | ((BigInteger)(uint)bits[1] << 32) | ((BigInteger)(uint)bits[2] << 64);
            int own = (bits[3] >> 16) & 0xFF;
            magnitude *= BigInteger.Pow(10, scale - own);
            byte[] bytes = new byte[16];
            byte[] raw = magnitude.ToByteArray();
            Array.Copy(raw, bytes, Math.Min(raw.Length, 16));
            writer.Write((byte)17);
            writer.Write((byte)(value < 0 ? 0 : 1));
            writer.Write(bytes);
        }
    }
}
