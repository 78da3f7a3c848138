// Stand-in for SQL Server: listens on 127.0.0.1 and speaks enough TDS 7.4 for SQLColumnSearch's
// own SqlClient calls (login, SQL batches, sp_executesql), running the T-SQL in SQLite.
// Usage: SqlServerStandIn FOLDER PORT USER PASSWORD, where each FOLDER/NAME.sql is a database NAME.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Program
    {
        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static readonly Regex DatabasePrefix = new Regex(@"(\[[^\]]+\]|\w+)\.dbo\.");
        private static Databases databases;
        private static string login, password;

        public static void Main(string[] args)
        {
            databases = new Databases(args[0]);
            login = args[2];
            password = args[3];
            var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1,{0}", args[1]);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                var stream = client.GetStream();
                string database = null;
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        if (type == 0x12)
                        {
                            // PRELOGIN: VERSION, then ENCRYPTION 0x02 (not supported), so no TLS.
                            Send(stream, new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 11, 0, 0, 0, 0, 0, 0x02 });
                        }
                        else if (type == 0x10)
                        {
                            // Only the one user and password given on the command line are
                            // accepted, and the client's requested packet size and language are
                            // never read.
                            database = Login(stream, message);
                            if (database == null)
                            {
                                return;
                            }
                        }
                        else if (type == 0x01)
                        {
                            int headers = BitConverter.ToInt32(message, 0);
                            Send(stream, Run(database, Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<KeyValuePair<string, object>>()));
                        }
                        else if (type == 0x03)
                        {
                            Send(stream, Rpc(database, message));
                        }
                        else if (type == 0x06)
                        {
                            // Attention: acknowledge with DONE_ATTN.
                            Send(stream, Done(0x20, 0));
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Reads one whole message, which may span several packets; null when the client is gone.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFully(stream, header))
                {
                    return null;
                }
                type = header[0];
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, body))
                {
                    return null;
                }
                message.Write(body, 0, body.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        /// <summary>
        /// Sends a reply (packet type 0x04), split into packets of at most PacketSize bytes.
        /// </summary>
        private static void Send(Stream stream, byte[] reply)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, reply.Length - offset);
                var packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + length == reply.Length ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Array.Copy(reply, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < reply.Length);
            stream.Flush();
        }

        private static string LoginField(byte[] message, int at)
        {
            return Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, at), 2 * BitConverter.ToUInt16(message, at + 2));
        }

        /// <summary>
        /// Checks the LOGIN7 user, password and database; returns the database, or null after
        /// sending the error.
        /// </summary>
        private static string Login(Stream stream, byte[] message)
        {
            var user = LoginField(message, 40);
            var secret = new byte[2 * BitConverter.ToUInt16(message, 46)];
            for (int i = 0; i < secret.Length; i++)
            {
                byte b = (byte)(message[BitConverter.ToUInt16(message, 44) + i] ^ 0xA5);
                secret[i] = (byte)((b << 4) | (b >> 4));
            }
            var database = LoginField(message, 68);
            if (database.Length == 0)
            {
                database = "master";
            }
            if (!user.Equals(login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(secret) != password)
            {
                Send(stream, Error(18456, 14, string.Format("Login failed for user '{0}'.", user)));
                return null;
            }
            if (databases[database] == null)
            {
                Send(stream, Error(4060, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database)));
                return null;
            }
            // The reply carries only the collation ENVCHANGE, LOGINACK and DONE, whereas SQL
            // Server also sends database, language and packet-size changes and informational
            // messages.
            var reply = new MemoryStream();
            var w = new BinaryWriter(reply);
            // ENVCHANGE collation: SqlClient needs it before any parameterised command.
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + Collation.Length));
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);
            var name = Encoding.Unicode.GetBytes("SQL Server stand-in");
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + name.Length));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write((byte)(name.Length / 2));
            w.Write(name);
            w.Write(new byte[] { 11, 0, 0, 0 });
            w.Write(Done(0x00, 0));
            Send(stream, reply.ToArray());
            return database;
        }

        /// <summary>
        /// An sp_executesql call: @stmt, @params, then the named values, read by position.
        /// </summary>
        private static byte[] Rpc(string database, byte[] message)
        {
            var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            r.ReadBytes(r.ReadInt32() - 4);
            // The procedure ID is skipped unread, so every RPC runs as sp_executesql with its
            // first parameter as the statement, where SQL Server would run the procedure it names.
            if (r.ReadUInt16() == 0xFFFF)
            {
                r.ReadUInt16();
            }
            r.ReadUInt16();
            var parameters = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                var name = new string(r.ReadChars(r.ReadByte()));
                r.ReadByte();
                parameters.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            // The declared types in @params are dropped along with it, and every value arrives as
            // a string or null.
            return Run(database, (string)parameters[0].Value, parameters.GetRange(2, parameters.Count - 2));
        }

        /// <summary>
        /// A parameter value of type NVARCHAR (0xE7, PLP when its length is 0xFFFF) or NTEXT (0x63).
        /// </summary>
        private static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            if (type == 0x63)
            {
                r.ReadInt32();
                r.ReadBytes(5);
                int length = r.ReadInt32();
                return length < 0 ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
            }
            if (type != 0xE7)
            {
                // Any other parameter type, such as int or datetime, is refused here, where SQL
                // Server would accept it.
                throw new NotSupportedException(string.Format("Parameter type 0x{0:X2}", type));
            }
            ushort maxLength = r.ReadUInt16();
            r.ReadBytes(5);
            if (maxLength != 0xFFFF)
            {
                ushort length = r.ReadUInt16();
                return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
            }
            if (r.ReadUInt64() == ulong.MaxValue)
            {
                return null;
            }
            var text = new MemoryStream();
            for (int chunk = r.ReadInt32(); chunk > 0; chunk = r.ReadInt32())
            {
                text.Write(r.ReadBytes(chunk), 0, chunk);
            }
            return Encoding.Unicode.GetString(text.ToArray());
        }

        /// <summary>
        /// Runs one T-SQL statement in SQLite: X.dbo.Y is table Y of database X, and (NOLOCK) and
        /// ISNULL are translated. Replies with the result set and DONE, or ERROR and DONE.
        /// </summary>
        private static byte[] Run(string database, string sql, List<KeyValuePair<string, object>> parameters)
        {
            var prefix = DatabasePrefix.Match(sql);
            if (prefix.Success)
            {
                // Only the first X.dbo. prefix picks the database, and then every prefix is
                // removed, so a statement that joins two databases runs wholly in the first one.
                database = prefix.Groups[1].Value.Trim('[', ']');
            }
            sql = DatabasePrefix.Replace(sql, string.Empty);
            sql = Regex.Replace(sql, @"\(\s*NOLOCK\s*\)", string.Empty, RegexOptions.IgnoreCase);
            // No other T-SQL is translated, so syntax that SQLite lacks, such as TOP, fails.
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            var db = databases[database];
            if (db == null)
            {
                return Error(911, 16, string.Format("Database '{0}' does not exist.", database));
            }
            var names = new List<string>();
            List<object[]> rows;
            try
            {
                lock (db)
                {
                    rows = Databases.Rows(db, sql, parameters, names);
                }
            }
            catch (SqliteException e)
            {
                // Every SQLite failure becomes error 50000 at severity 16 with SQLite's own text,
                // not SQL Server's number and message.
                return Error(50000, 16, e.Message);
            }
            var reply = new MemoryStream();
            if (names.Count > 0)
            {
                WriteResults(new BinaryWriter(reply), names, rows);
            }
            reply.Write(Done(0x10, rows.Count));
            return reply.ToArray();
        }

        /// <summary>
        /// COLMETADATA and ROW tokens: a column of whole numbers goes as INTN, one of numbers as
        /// FLTN, anything else as NVARCHAR; NULL stays NULL.
        /// </summary>
        private static void WriteResults(BinaryWriter w, List<string> names, List<object[]> rows)
        {
            var kinds = new byte[names.Count];
            w.Write((byte)0x81);
            w.Write((ushort)names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                bool whole = true, number = true;
                foreach (var row in rows)
                {
                    whole &= row[i] is DBNull || row[i] is long;
                    number &= row[i] is DBNull || row[i] is long || row[i] is double;
                }
                // Types come from the values, not from the declared columns: a column with no rows
                // or with only NULLs goes as INTN, and every column is marked nullable.
                kinds[i] = whole ? (byte)0x26 : number ? (byte)0x6D : (byte)0xE7;
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write(kinds[i]);
                if (kinds[i] == 0xE7)
                {
                    w.Write((ushort)8000);
                    w.Write(Collation);
                }
                else
                {
                    w.Write((byte)8);
                }
                w.Write((byte)names[i].Length);
                w.Write(Encoding.Unicode.GetBytes(names[i]));
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < names.Count; i++)
                {
                    if (row[i] is DBNull)
                    {
                        w.Write(kinds[i] == 0xE7 ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                    }
                    else if (kinds[i] == 0x26)
                    {
                        w.Write((byte)8);
                        w.Write((long)row[i]);
                    }
                    else if (kinds[i] == 0x6D)
                    {
                        w.Write((byte)8);
                        w.Write(Convert.ToDouble(row[i]));
                    }
                    else
                    {
                        var text = Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture);
                        // Text longer than 4000 characters is cut to 4000, where SQL Server would
                        // send it whole.
                        var bytes = Encoding.Unicode.GetBytes(text.Length > 4000 ? text.Substring(0, 4000) : text);
                        w.Write((ushort)bytes.Length);
                        w.Write(bytes);
                    }
                }
            }
        }

        private static byte[] Done(ushort status, long rowCount)
        {
            var done = new MemoryStream();
            var w = new BinaryWriter(done);
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(rowCount);
            return done.ToArray();
        }

        /// <summary>
        /// An ERROR token, then DONE with DONE_ERROR.
        /// </summary>
        private static byte[] Error(int number, byte severity, string text)
        {
            var error = new MemoryStream();
            var w = new BinaryWriter(error);
            var message = Encoding.Unicode.GetBytes(text);
            var server = Encoding.Unicode.GetBytes(Environment.MachineName);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length + 1 + server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write((ushort)(message.Length / 2));
            w.Write(message);
            w.Write((byte)(server.Length / 2));
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
            w.Write(Done(0x02, 0));
            return error.ToArray();
        }
    }
}
