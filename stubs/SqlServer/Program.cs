// A small stand-in of SQL Server for the menu page. It listens on 127.0.0.1 and speaks the part of
// TDS 7.4 that System.Data.SqlClient sends (prelogin without encryption, login, SQL batches and
// sp_executesql), and runs each statement unchanged on PostgreSQL, binding the parameters by name
// and untyped so that PostgreSQL converts them as SQL Server would.
// Usage: SqlServer PORT "Npgsql connection string"
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

// Latin1_General_CI_AS, announced at login and given to every nvarchar column.
byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

using (var setup = new NpgsqlConnection(args[1]))
{
	setup.Open();
	// T-SQL's ISNULL(a, b).
	new NpgsqlCommand("CREATE OR REPLACE FUNCTION isnull(anyelement, anyelement) RETURNS anyelement AS 'SELECT COALESCE($1, $2)' LANGUAGE sql", setup).ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
while (true)
{
	var client = listener.AcceptTcpClient();
	new Thread(() => Serve(client)).Start();
}

void Serve(TcpClient client)
{
	using var stream = client.GetStream();
	using var pg = new NpgsqlConnection(args[1]);
	int packetSize = 4096;
	try
	{
		while (true)
		{
			var (type, message) = Receive(stream);
			var reply = new BinaryWriter(new MemoryStream());
			if (type == 0x12)
				// PRELOGIN: VERSION and ENCRYPTION (not supported, so no TLS follows).
				reply.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
			else if (type == 0x10)
				packetSize = Login(reply, message, pg);
			else if (type == 0x01)
				Run(reply, pg, Encoding.Unicode.GetString(message, BitConverter.ToInt32(message, 0), message.Length - BitConverter.ToInt32(message, 0)), new List<(string, object)>());
			else if (type == 0x03)
				Rpc(reply, pg, new BinaryReader(new MemoryStream(message)));
			else
				Error(reply, "unsupported request type " + type);
			Send(stream, ((MemoryStream)reply.BaseStream).ToArray(), packetSize);
		}
	}
	catch (EndOfStreamException) { }
	catch (IOException) { }
}

// One message: packets up to the one whose status has END OF MESSAGE; other status bits, such as
// a pooled connection's RESETCONNECTION, change nothing here.
static (byte, byte[]) Receive(Stream stream)
{
	var message = new MemoryStream();
	var header = new byte[8];
	do
	{
		stream.ReadExactly(header);
		var body = new byte[(header[2] << 8 | header[3]) - 8];
		stream.ReadExactly(body);
		message.Write(body);
	} while ((header[1] & 1) == 0);
	return (header[0], message.ToArray());
}

static void Send(Stream stream, byte[] data, int packetSize)
{
	int at = 0;
	for (byte id = 1; ; id++)
	{
		int length = Math.Min(packetSize - 8, data.Length - at);
		bool last = at + length == data.Length;
		stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id, 0 });
		stream.Write(data, at, length);
		if (last)
			return;
		at += length;
	}
}

int Login(BinaryWriter reply, byte[] login, NpgsqlConnection pg)
{
	int packetSize = BitConverter.ToInt32(login, 8);
	string database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), 2 * BitConverter.ToUInt16(login, 70));
	try
	{
		pg.Open();
	}
	catch (Exception e) when (e is NpgsqlException || e is InvalidOperationException)
	{
		Error(reply, e.Message);
		return packetSize;
	}
	Token(reply, 0xAD, w => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); Name(w, "SqlServer stand-in"); w.Write(new byte[] { 15, 0, 0, 0 }); });
	Token(reply, 0xE3, w => { w.Write((byte)1); Name(w, database); Name(w, ""); });
	Token(reply, 0xE3, w => { w.Write((byte)7); w.Write((byte)5); w.Write(collation); w.Write((byte)0); });
	Token(reply, 0xE3, w => { w.Write((byte)4); Name(w, packetSize.ToString()); Name(w, packetSize.ToString()); });
	Done(reply, 0, 0);
	return packetSize;
}

// An RPC request: only sp_executesql (statement, parameter declarations, then the values).
void Rpc(BinaryWriter reply, NpgsqlConnection pg, BinaryReader request)
{
	request.ReadBytes(request.ReadInt32() - 4);
	int nameLength = request.ReadUInt16();
	string procedure = nameLength == 0xFFFF ? request.ReadUInt16() == 10 ? "sp_executesql" : "" : Encoding.Unicode.GetString(request.ReadBytes(2 * nameLength));
	request.ReadUInt16();
	var values = new List<(string, object)>();
	try
	{
		while (request.BaseStream.Position < request.BaseStream.Length)
		{
			string name = Encoding.Unicode.GetString(request.ReadBytes(2 * request.ReadByte()));
			request.ReadByte();
			values.Add((name, Value(request)));
		}
	}
	catch (NotSupportedException e)
	{
		Error(reply, e.Message);
		return;
	}
	if (procedure.ToLowerInvariant() != "sp_executesql" || values.Count < 2)
		Error(reply, "only sp_executesql is supported, not " + procedure);
	else
		Run(reply, pg, (string)values[0].Item2, values.GetRange(2, values.Count - 2));
}

// A parameter value: integers and character strings, the types that SqlClient sends for them.
static object Value(BinaryReader request)
{
	byte type = request.ReadByte();
	if (type == 0x26)
	{
		request.ReadByte();
		int size = request.ReadByte();
		return size == 0 ? null : size == 1 ? request.ReadByte() : size == 2 ? request.ReadInt16() : size == 4 ? request.ReadInt32() : (object)request.ReadInt64();
	}
	if (type != 0xE7 && type != 0xA7 && type != 0xEF && type != 0xAF)
		throw new NotSupportedException("unsupported parameter type 0x" + type.ToString("X2"));
	int maxLength = request.ReadUInt16();
	request.ReadBytes(5);
	byte[] data;
	if (maxLength == 0xFFFF)
	{
		// PLP: the total length, then chunks up to one of length 0.
		if (request.ReadUInt64() == ulong.MaxValue)
			return null;
		var chunks = new MemoryStream();
		for (int length; (length = request.ReadInt32()) != 0;)
			chunks.Write(request.ReadBytes(length));
		data = chunks.ToArray();
	}
	else
	{
		int length = request.ReadUInt16();
		if (length == 0xFFFF)
			return null;
		data = request.ReadBytes(length);
	}
	return (type & 0x40) != 0 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
}

void Run(BinaryWriter reply, NpgsqlConnection pg, string sql, List<(string, object)> parameters)
{
	try
	{
		using var command = new NpgsqlCommand(sql, pg);
		foreach (var (name, value) in parameters)
			command.Parameters.Add(new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = value?.ToString() ?? (object)DBNull.Value });
		using var reader = command.ExecuteReader();
		do
		{
			long rows = 0;
			if (reader.FieldCount > 0)
			{
				reply.Write((byte)0x81);
				reply.Write((ushort)reader.FieldCount);
				var sizes = new int[reader.FieldCount];
				for (int i = 0; i < reader.FieldCount; i++)
				{
					reply.Write(0);
					reply.Write((ushort)1);
					Type type = reader.GetFieldType(i);
					sizes[i] = type == typeof(short) ? 2 : type == typeof(int) ? 4 : type == typeof(long) ? 8 : 0;
					if (sizes[i] > 0)
						reply.Write(new byte[] { 0x26, (byte)sizes[i] });
					else
					{
						reply.Write((byte)0xE7);
						reply.Write((ushort)8000);
						reply.Write(collation);
					}
					Name(reply, reader.GetName(i));
				}
				for (; reader.Read(); rows++)
				{
					reply.Write((byte)0xD1);
					for (int i = 0; i < reader.FieldCount; i++)
					{
						int size = sizes[i];
						if (reader.IsDBNull(i))
							reply.Write(size > 0 ? new byte[] { 0 } : new byte[] { 0xFF, 0xFF });
						else if (size > 0)
						{
							reply.Write((byte)size);
							reply.Write(BitConverter.GetBytes(Convert.ToInt64(reader.GetValue(i))), 0, size);
						}
						else
						{
							byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i)));
							reply.Write((ushort)text.Length);
							reply.Write(text);
						}
					}
				}
			}
			// DONE with MORE and COUNT; the last DONE below ends the reply.
			Done(reply, 0x11, rows > 0 ? rows : Math.Max(reader.RecordsAffected, 0));
		} while (reader.NextResult());
		Done(reply, 0, 0);
	}
	catch (NpgsqlException e)
	{
		Error(reply, (e as PostgresException)?.MessageText ?? e.Message);
	}
}

// An ERROR token (class 16, so SqlClient raises SqlException) and the DONE that ends the reply.
static void Error(BinaryWriter reply, string message)
{
	Token(reply, 0xAA, w =>
	{
		w.Write(50000);
		w.Write((byte)1);
		w.Write((byte)16);
		w.Write((ushort)message.Length);
		w.Write(Encoding.Unicode.GetBytes(message));
		Name(w, "SqlServer stand-in");
		Name(w, "");
		w.Write(1);
	});
	Done(reply, 2, 0);
}

static void Done(BinaryWriter reply, ushort status, long rows)
{
	reply.Write((byte)0xFD);
	reply.Write(status);
	reply.Write((ushort)0xC1);
	reply.Write(rows);
}

static void Token(BinaryWriter reply, byte token, Action<BinaryWriter> body)
{
	var content = new MemoryStream();
	body(new BinaryWriter(content));
	reply.Write(token);
	reply.Write((ushort)content.Length);
	reply.Write(content.ToArray());
}

// B_VARCHAR: a length in characters, then UTF-16.
static void Name(BinaryWriter writer, string text)
{
	writer.Write((byte)text.Length);
	writer.Write(Encoding.Unicode.GetBytes(text));
}
