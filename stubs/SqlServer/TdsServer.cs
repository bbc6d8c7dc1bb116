// Stand-in for SQL Server (a server that can't be had here): a small TDS server on loopback that
// hands each statement on to a real MariaDB and sends back its rows, row counts and errors. It
// logs in to MariaDB with the user and password of the TDS login. Commands with parameters come
// as sp_executesql; their NVARCHAR values are bound as parameters of a prepared statement.
// Every column goes back as NVARCHAR. Usage: SqlServer <port> <database>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

static class TdsServer
{
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	static string database;

	static void Main(string[] args)
	{
		database = args[1];
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			new Thread(() => Serve(client)) { IsBackground = true }.Start();
		}
	}

	static void Serve(TcpClient client)
	{
		MySqlConnection connection = null;
		try
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				byte type;
				byte[] message;
				while ((message = ReadMessage(stream, out type)) != null)
				{
					MemoryStream reply = new MemoryStream();
					if (type == 0x12)
					{
						reply.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
					}
					else if (type == 0x10)
					{
						connection = Login(message, reply);
					}
					else if (type == 1)
					{
						int headers = AllHeadersLength(message);
						Execute(connection, Ucs2(message, headers, message.Length - headers), new List<string[]>(), reply);
					}
					else if (type == 3)
					{
						ExecuteRpc(connection, message, reply);
					}
					else if (type == 6)
					{
						Done(reply, 0x20, 0);
					}
					WriteMessage(stream, reply.ToArray());
					if (connection == null && type == 0x10) return;
				}
			}
		}
		catch (IOException)
		{
		}
		finally
		{
			if (connection != null) connection.Dispose();
		}
	}

	static MySqlConnection Login(byte[] login, MemoryStream reply)
	{
		string user = Ucs2(login, U16(login, 40), U16(login, 42) * 2);
		byte[] scrambled = new byte[U16(login, 46) * 2];
		for (int i = 0; i < scrambled.Length; i++)
		{
			int b = login[U16(login, 44) + i] ^ 0xA5;
			scrambled[i] = (byte)((b << 4 | b >> 4) & 0xFF);
		}
		MySqlConnectionStringBuilder settings = new MySqlConnectionStringBuilder
		{
			Server = "/run/mysqld/mysqld.sock",
			UserID = user,
			Password = Encoding.Unicode.GetString(scrambled),
			Database = database,
		};
		MySqlConnection connection = new MySqlConnection(settings.ConnectionString);
		try
		{
			connection.Open();
		}
		catch (MySqlException e)
		{
			connection.Dispose();
			Error(reply, 18456, "Login failed for user '" + user + "'. " + e.Message);
			return null;
		}
		byte[] name = Encoding.Unicode.GetBytes("SqlServer");
		reply.WriteByte(0xAD);
		U16(reply, 10 + name.Length);
		reply.Write(new byte[] { 1, 0x74, 0, 0, 4, (byte)(name.Length / 2) });
		reply.Write(name);
		reply.Write(new byte[] { 16, 0, 0, 0, 0xE3, 8, 0, 7, 5 });
		reply.Write(Collation);
		reply.WriteByte(0);
		Done(reply, 0, 0);
		return connection;
	}

	/// <summary>sp_executesql: the statement, its declarations, then the named NVARCHAR values.</summary>
	static void ExecuteRpc(MySqlConnection connection, byte[] rpc, MemoryStream reply)
	{
		int at = AllHeadersLength(rpc) + 6;
		string statement = null;
		List<string[]> parameters = new List<string[]>();
		for (int index = 0; at < rpc.Length; index++)
		{
			string name = Ucs2(rpc, at + 1, rpc[at] * 2);
			at += 1 + rpc[at] * 2 + 1;
			// Any other parameter type ends the connection without a reply, whereas SQL Server
			// accepts every type.
			if (rpc[at] != 0xE7) throw new IOException("only NVARCHAR parameters are served");
			at += 8;
			int length = U16(rpc, at);
			string value = length == 0xFFFF ? null : Ucs2(rpc, at + 2, length);
			at += 2 + (length == 0xFFFF ? 0 : length);
			if (index == 0) statement = value;
			else if (index > 1) parameters.Add(new[] { name, value });
		}
		Execute(connection, statement, parameters, reply);
	}

	static void Execute(MySqlConnection connection, string text, List<string[]> parameters, MemoryStream reply)
	{
		try
		{
			// The text goes to MariaDB as given, so T-SQL that MariaDB cannot parse fails here,
			// though SQL Server would run it.
			using (MySqlCommand command = new MySqlCommand(text, connection))
			{
				foreach (string[] parameter in parameters)
				{
					command.Parameters.AddWithValue(parameter[0], parameter[1]);
				}
				if (parameters.Count > 0) command.Prepare();
				using (MySqlDataReader reader = command.ExecuteReader())
				{
					bool more;
					do
					{
						long rows = 0;
						bool hasColumns = reader.FieldCount > 0;
						if (hasColumns)
						{
							reply.WriteByte(0x81);
							U16(reply, reader.FieldCount);
							for (int i = 0; i < reader.FieldCount; i++)
							{
								reply.Write(new byte[] { 0, 0, 0, 0, 1, 0, 0xE7, 0x40, 0x1F });
								reply.Write(Collation);
								BVarChar(reply, reader.GetName(i));
							}
							while (reader.Read())
							{
								rows++;
								reply.WriteByte(0xD1);
								for (int i = 0; i < reader.FieldCount; i++)
								{
									WriteValue(reply, reader.GetValue(i));
								}
							}
						}
						more = reader.NextResult();
						Done(reply, more ? 0x11 : 0x10, hasColumns || more ? rows : reader.RecordsAffected);
					}
					while (more);
				}
			}
		}
		catch (MySqlException e)
		{
			Error(reply, e.Number, e.Message);
		}
	}

	static void WriteValue(MemoryStream reply, object value)
	{
		if (value == DBNull.Value)
		{
			U16(reply, 0xFFFF);
			return;
		}
		string text = value is DateTime date
			? date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
			: Convert.ToString(value, CultureInfo.InvariantCulture);
		byte[] bytes = Encoding.Unicode.GetBytes(text);
		U16(reply, bytes.Length);
		reply.Write(bytes);
	}

	static void Error(MemoryStream reply, int number, string message)
	{
		byte[] text = Encoding.Unicode.GetBytes(message);
		reply.WriteByte(0xAA);
		U16(reply, 14 + text.Length);
		reply.Write(BitConverter.GetBytes(number));
		reply.Write(new byte[] { 1, 16 });
		U16(reply, text.Length / 2);
		reply.Write(text);
		reply.Write(new byte[] { 0, 0, 1, 0, 0, 0 });
		Done(reply, 0x02, 0);
	}

	static void Done(MemoryStream reply, int status, long rows)
	{
		reply.WriteByte(0xFD);
		U16(reply, status);
		U16(reply, 0);
		reply.Write(BitConverter.GetBytes(rows));
	}

	static byte[] ReadMessage(NetworkStream stream, out byte type)
	{
		MemoryStream message = new MemoryStream();
		byte[] header = new byte[8];
		type = 0;
		do
		{
			if (stream.ReadAtLeast(header, 8, false) < 8) return null;
			type = header[0];
			byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
			stream.ReadExactly(body);
			message.Write(body);
		}
		while ((header[1] & 1) == 0);
		return message.ToArray();
	}

	static void WriteMessage(NetworkStream stream, byte[] message)
	{
		int at = 0;
		byte packet = 1;
		do
		{
			int length = Math.Min(4088, message.Length - at);
			bool last = at + length == message.Length;
			stream.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 });
			stream.Write(message, at, length);
			at += length;
		}
		while (at < message.Length);
	}

	static int AllHeadersLength(byte[] message)
	{
		return BitConverter.ToInt32(message, 0);
	}

	static int U16(byte[] data, int at)
	{
		return data[at] | data[at + 1] << 8;
	}

	static void U16(MemoryStream stream, int value)
	{
		stream.WriteByte((byte)value);
		stream.WriteByte((byte)(value >> 8));
	}

	static string Ucs2(byte[] data, int at, int length)
	{
		return Encoding.Unicode.GetString(data, at, length);
	}

	static void BVarChar(MemoryStream stream, string text)
	{
		stream.WriteByte((byte)text.Length);
		stream.Write(Encoding.Unicode.GetBytes(text));
	}
}
