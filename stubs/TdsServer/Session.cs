// One client connection of the SQL Server stand-in: reads TDS messages, runs them on MariaDB and
// writes the answers back as TDS tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace TdsServer
{
    public class Session
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Reply = 0x04, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        const int OutPacketSize = 4096;

        readonly Stream stream;
        MySqlConnection connection;
        long transaction;

        public Session(Stream stream)
        {
            this.stream = stream;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case PreLogin: Send(PreLoginAnswer()); break;
                        case Login7: Send(Login(message)); break;
                        case SqlBatch: Send(Run(message, false)); break;
                        case Rpc: Send(Run(message, true)); break;
                        case TransactionManager: Send(Transaction(message)); break;
                        // An attention gets only a DONE with the attention-acknowledgement bit;
                        // each request runs to its end before the next message is read, so nothing
                        // is cancelled here, unlike SQL Server, which stops the running request.
                        case Attention: Send(new TokenWriter().Done(0xFD, 0x0020, 0, 0).ToArray()); break;
                        default: throw new InvalidDataException("TDS message type " + type + " is not served");
                    }
                }
            }
            finally
            {
                if (connection != null)
                    connection.Dispose();
            }
        }

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!ReadExactly(data, data.Length))
                    return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0)
                    return body.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                // Outgoing packets are always at most 4096 bytes, although the login answer echoes
                // the client's requested packet size, which SQL Server would then use for its
                // packets.
                int size = Math.Min(OutPacketSize - 8, payload.Length - offset);
                bool last = offset + size >= payload.Length;
                byte[] packet = new byte[size + 8];
                packet[0] = Reply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Buffer.BlockCopy(payload, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                offset += size;
            } while (offset < payload.Length);
            stream.Flush();
        }

        static byte[] PreLoginAnswer()
        {
            // VERSION, ENCRYPTION (not supported: the session stays plain), INSTOPT, MARS off.
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            MemoryStream answer = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                answer.Write(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            answer.WriteByte(0xFF);
            foreach (byte[] option in options)
                answer.Write(option, 0, option.Length);
            return answer.ToArray();
        }

        byte[] Login(byte[] login)
        {
            // Only the packet size and database name are read from LOGIN7: the user name and
            // password are ignored and every login opens MariaDB with the configured settings,
            // where SQL Server checks the credentials.
            int packetSize = BitConverter.ToInt32(login, 8);
            string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
            MySqlConnectionStringBuilder settings = new MySqlConnectionStringBuilder(Program.MariaDb);
            if (database.Length > 0)
                settings.Database = database;
            TokenWriter answer = new TokenWriter();
            try
            {
                connection = new MySqlConnection(settings.ConnectionString);
                connection.Open();
            }
            catch (MySqlException ex)
            {
                return answer.Error(18456, "Login failed: " + ex.Message).Done(0xFD, 0x0002, 0, 0).ToArray();
            }
            return answer.EnvChange(1, connection.Database)
                .Collation()
                .LoginAck()
                .EnvChange(4, packetSize.ToString())
                .Done(0xFD, 0, 0, 0).ToArray();
        }

        byte[] Run(byte[] message, bool rpc)
        {
            TokenWriter answer = new TokenWriter();
            MySqlCommand command;
            try
            {
                RequestReader reader = new RequestReader(message);
                reader.SkipAllHeaders();
                command = rpc ? RpcCommand(reader) : BatchCommand(reader.Rest());
            }
            catch (Exception ex) when (ex is MySqlException || ex is NotSupportedException)
            {
                return answer.Error(50000, ex.Message).Done(0xFD, 0x0002, 0, 0).ToArray();
            }
            using (command)
            {
                try
                {
                    long affected = -1;
                    using (MySqlDataReader result = command.ExecuteReader())
                    {
                        do
                        {
                            if (result.FieldCount > 0)
                                answer.ResultSet(result);
                        } while (result.NextResult());
                        affected = result.RecordsAffected;
                    }
                    if (rpc)
                        answer.ReturnStatus(0);
                    return answer.Done(rpc ? (byte)0xFE : (byte)0xFD, affected >= 0 ? 0x0010 : 0, 0, affected < 0 ? 0 : affected).ToArray();
                }
                catch (MySqlException ex)
                {
                    answer = new TokenWriter();
                    // A failing statement reaches the client as 50000 plus the MariaDB error
                    // number, not as SQL Server's own number for that error.
                    return answer.Error(50000 + ex.Number, ex.Message).Done(0xFD, 0x0002, 0, 0).ToArray();
                }
            }
        }

        /// <summary>A transaction manager request: begin (5), commit (7) or rollback (8) of a local transaction.</summary>
        byte[] Transaction(byte[] message)
        {
            RequestReader reader = new RequestReader(message);
            reader.SkipAllHeaders();
            ushort request = reader.ReadUInt16();
            TokenWriter answer = new TokenWriter();
            try
            {
                // Any request other than 5 or 7 runs ROLLBACK, and a begin request's isolation
                // level and name are not read, unlike SQL Server, which honours both.
                using (MySqlCommand command = new MySqlCommand(request == 5 ? "START TRANSACTION" : request == 7 ? "COMMIT" : "ROLLBACK", connection))
                    command.ExecuteNonQuery();
            }
            catch (MySqlException ex)
            {
                return answer.Error(50000 + ex.Number, ex.Message).Done(0xFD, 0x0002, 0, 0).ToArray();
            }
            if (request == 5)
                transaction++;
            return answer.TransactionChange((byte)(request == 5 ? 8 : request == 7 ? 9 : 10), transaction).Done(0xFD, 0, 0, 0).ToArray();
        }

        static readonly Regex BareName = new Regex(@"^\s*\[?(?:dbo\]?\.\[?)?(\w+)\]?\s*;?\s*$", RegexOptions.IgnoreCase);
        static readonly Regex Exec = new Regex(@"^\s*EXEC(?:UTE)?\s+\[?(?:dbo\]?\.\[?)?(\w+)\]?\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>SQL text runs as it is; a procedure's bare name or "EXEC name @a, @b" calls it.</summary>
        MySqlCommand BatchCommand(string sql)
        {
            Match match = BareName.Match(sql);
            if (match.Success)
                return new MySqlCommand("CALL " + match.Groups[1].Value + "()", connection);
            match = Exec.Match(sql);
            if (match.Success)
                return new MySqlCommand("CALL " + match.Groups[1].Value + "(" + match.Groups[2].Value + ")", connection);
            // Any other batch text goes to MariaDB untranslated, so T-SQL that MariaDB does not
            // accept fails here, where SQL Server would run it.
            return new MySqlCommand(sql, connection);
        }

        MySqlCommand RpcCommand(RequestReader reader)
        {
            string procedure = reader.ProcedureName();
            reader.ReadUInt16(); // option flags
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            while (reader.More)
                parameters.Add(reader.Parameter());

            if (procedure == "sp_executesql")
            {
                MySqlCommand command = BatchCommand((string)parameters[0].Value);
                for (int i = 2; i < parameters.Count; i++)
                    command.Parameters.AddWithValue(parameters[i].Key, parameters[i].Value);
                return command;
            }
            // A named procedure: its parameters are bound by name, whether MariaDB names them
            // "Name" or "p_Name"; a parameter the call leaves out is NULL.
            procedure = procedure.Replace("[", "").Replace("]", "");
            if (procedure.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
                procedure = procedure.Substring(4);
            string[] names = Program.ParametersOf(connection, procedure);
            MySqlCommand call = new MySqlCommand("", connection);
            StringBuilder text = new StringBuilder("CALL " + procedure + "(");
            for (int i = 0; i < names.Length; i++)
            {
                object value = DBNull.Value;
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    string name = parameter.Key.TrimStart('@');
                    if (string.Equals(name, names[i], StringComparison.OrdinalIgnoreCase)
                        || string.Equals("p_" + name, names[i], StringComparison.OrdinalIgnoreCase))
                        value = parameter.Value;
                }
                text.Append(i == 0 ? "@p" : ", @p").Append(i);
                call.Parameters.AddWithValue("@p" + i, value);
            }
            call.CommandText = text.Append(")").ToString();
            return call;
        }
    }
}
