// Stand-in for SQL Server: speaks the part of TDS 7.4 that System.Data.SqlClient uses for this site
// (PRELOGIN, LOGIN7, RPC through sp_executesql) and hands each call on to MariaDB.
// Settings: TDS_PORT (default 1433) and MARIADB, the MariaDB connection string.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

// Accepts TDS connections on the loopback address only, one thread each, and answers prelogin and
// login itself. Each RPC body is run against MariaDB, and the rows or the error are written back
// as TDS tokens.
var port = int.Parse(Environment.GetEnvironmentVariable("TDS_PORT") ?? "1433");
var mariaDb = Environment.GetEnvironmentVariable("MARIADB") ?? "Server=127.0.0.1;User ID=onlinejob;Password=onlinejob;Database=OnlineJob";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => Tds.Serve(client, mariaDb)).Start();
}

static class Tds
{
    // SQL_Latin1_General_CP1_CI_AS
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    public static void Serve(TcpClient client, string mariaDb)
    {
        using (client)
        {
            var stream = client.GetStream();
            try
            {
                while (true)
                {
                    var (type, body) = Read(stream);
                    if (type == 0x12)
                    {
                        // VERSION 15.0, ENCRYPTION: not supported
                        Send(stream, new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2 });
                    }
                    else if (type == 0x10)
                    {
                        // the login's credentials are not checked: collation, LOGINACK for TDS 7.4, DONE
                        Send(stream, Reply(w =>
                        {
                            Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)5); t.Write(Collation); t.Write((byte)0); });
                            Token(w, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 4 }); Text(t, "MariaDB"); t.Write(new byte[] { 15, 0, 0, 0 }); });
                            Done(w, 0xFD, 0, 0, 0);
                        }));
                    }
                    else if (type == 0x03)
                    {
                        Send(stream, Rpc(body, mariaDb));
                    }
                    else
                    {
                        // A SQL batch or any other message type closes the connection here, where
                        // SQL Server would run it.
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // the client went away, or sent what this stand-in does not speak: drop the connection
                if (e is not EndOfStreamException)
                {
                    Console.Error.WriteLine(e.Message);
                }
            }
        }
    }

    // One message: packets up to the one marked end of message.
    static (byte, byte[]) Read(Stream stream)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var data = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(data);
            body.Write(data);
        }
        while ((header[1] & 1) == 0);
        return (header[0], body.ToArray());
    }

    static void Send(Stream stream, byte[] message)
    {
        for (int offset = 0, id = 1; ; id++)
        {
            var length = Math.Min(4088, message.Length - offset);
            var last = offset + length == message.Length;
            stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, (byte)id, 0 });
            stream.Write(message, offset, length);
            offset += length;
            if (last)
            {
                return;
            }
        }
    }

    // sp_executesql: the statement, its parameter declarations, then the parameters themselves.
    static byte[] Rpc(byte[] body, string mariaDb)
    {
        var r = new BinaryReader(new MemoryStream(body));
        r.ReadBytes(r.ReadInt32() - 4);
        var name = r.ReadUInt16();
        // The procedure's name or id is skipped, so every RPC is run as sp_executesql, where SQL
        // Server would run the named procedure.
        r.ReadBytes(name == 0xFFFF ? 4 : name * 2 + 2);
        var values = new List<(string, string)>();
        while (r.BaseStream.Position < body.Length)
        {
            var parameter = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            // Status and type info are skipped and each value is read as Unicode text, where SQL
            // Server decodes each parameter by its declared type.
            r.ReadBytes(2 + 2 + 5);
            var length = r.ReadUInt16();
            values.Add((parameter, length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length))));
        }
        var sql = Regex.Replace(values[0].Item2, @"^\s*exec(ute)?\s+(\S+)\s*(.*)$", "CALL $2($3)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        var results = new List<(string[] Names, List<string[]> Rows)>();
        try
        {
            using var con = new MySqlConnection(mariaDb);
            con.Open();
            using var cmd = new MySqlCommand(sql, con);
            foreach (var (parameter, value) in values.Skip(2))
            {
                cmd.Parameters.AddWithValue(parameter, value);
            }
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount > 0)
                {
                    var names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
                    var rows = new List<string[]>();
                    while (reader.Read())
                    {
                        rows.Add(names.Select((_, i) => reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i), System.Globalization.CultureInfo.InvariantCulture)).ToArray());
                    }
                    results.Add((names, rows));
                }
            }
            while (reader.NextResult());
        }
        catch (Exception e)
        {
            return Reply(w =>
            {
                Token(w, 0xAA, t =>
                {
                    // Each failure is sent with state 1 and class 16, and one that is not a
                    // MariaDB error gets number 50000, where SQL Server reports each error's own
                    // number, state and class.
                    t.Write(e is MySqlException m ? m.Number : 50000);
                    t.Write((byte)1);
                    t.Write((byte)16);
                    t.Write((ushort)e.Message.Length);
                    t.Write(Encoding.Unicode.GetBytes(e.Message));
                    Text(t, "MariaDB");
                    Text(t, "");
                    t.Write(0);
                });
                Done(w, 0xFE, 2, 0, 0);
            });
        }
        return Reply(w =>
        {
            foreach (var (names, rows) in results)
            {
                w.Write((byte)0x81);
                w.Write((ushort)names.Length);
                foreach (var column in names)
                {
                    // user type, flags (nullable), NVARCHAR(4000) with its collation, name
                    w.Write(0);
                    w.Write((ushort)1);
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    w.Write(Collation);
                    Text(w, column);
                }
                foreach (var row in rows)
                {
                    w.Write((byte)0xD1);
                    foreach (var value in row)
                    {
                        var bytes = value == null ? null : Encoding.Unicode.GetBytes(value);
                        w.Write((ushort)(bytes?.Length ?? 0xFFFF));
                        w.Write(bytes ?? new byte[0]);
                    }
                }
                Done(w, 0xFF, 0x11, 0xC1, rows.Count);
            }
            Done(w, 0xFE, 0, 0, 0);
        });
    }

    static byte[] Reply(Action<BinaryWriter> write)
    {
        var buffer = new MemoryStream();
        write(new BinaryWriter(buffer));
        return buffer.ToArray();
    }

    // A token whose length comes before its data.
    static void Token(BinaryWriter w, byte type, Action<BinaryWriter> write)
    {
        var data = Reply(write);
        w.Write(type);
        w.Write((ushort)data.Length);
        w.Write(data);
    }

    // DONE, DONEINPROC or DONEPROC: status, current command, row count.
    static void Done(BinaryWriter w, byte type, ushort status, ushort command, long rows)
    {
        w.Write(type);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }

    static void Text(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}
