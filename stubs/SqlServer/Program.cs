// Stand-in for Microsoft SQL Server, which cannot be had here: a small TDS 7.4 server for
// System.Data.SqlClient that hands every statement on to MariaDB through MySql.Data.
// It speaks only what the site's code uses: PRELOGIN without encryption, LOGIN7, SQL batches,
// sp_executesql, result sets, row counts and errors.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using MySql.Data.MySqlClient;

namespace SqlServer
{
	public class Program
	{
		private static readonly Regex From = new Regex(@"\G\Wfrom\b", RegexOptions.IgnoreCase);

		public static void Main()
		{
			TcpListener listener = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["Address"]),
				int.Parse(ConfigurationManager.AppSettings["Port"]));
			listener.Start();
			Console.WriteLine("SQL Server stand-in listening on " + listener.LocalEndpoint);
			while (true)
			{
				Session session = new Session(listener.AcceptTcpClient());
				new Thread(session.Run) { IsBackground = true }.Start();
			}
		}

		/// <summary>
		/// Rewrites the T-SQL that MariaDB does not take: a select item written name=expr becomes
		/// expr AS name, in every select list, sub-selects included.
		/// </summary>
		public static string Rewrite(string sql)
		{
			// Unlike SQL Server, statements here are executed by MariaDB; only the name=expr alias
			// form is rewritten, and other T-SQL-only syntax reaches MariaDB unchanged.
			MatchCollection selects = Regex.Matches(sql, @"\bselect\b", RegexOptions.IgnoreCase);
			for (int s = selects.Count - 1; s >= 0; s--)
			{
				if (sql.Substring(0, selects[s].Index).Split('\'').Length % 2 == 0) continue;
				int start = selects[s].Index + 6, depth = 0, i = start;
				List<int> cuts = new List<int> { start };
				for (; i < sql.Length && depth >= 0; i++)
				{
					char c = sql[i];
					if (c == '\'') i = sql.IndexOf('\'', i + 1) < 0 ? sql.Length : sql.IndexOf('\'', i + 1);
					else if (c == '(') depth++;
					else if (c == ')') depth--;
					else if (c == ',' && depth == 0) cuts.Add(i + 1);
					else if (depth == 0 && From.IsMatch(sql, i - 1)) break;
				}
				cuts.Add(i + 1);
				StringBuilder list = new StringBuilder();
				for (int k = 0; k + 1 < cuts.Count; k++)
				{
					string item = sql.Substring(cuts[k], cuts[k + 1] - 1 - cuts[k]);
					Match m = Regex.Match(item, @"^(\s*)(\w+)\s*=(?!=)(.*?)(\s*)$", RegexOptions.Singleline);
					list.Append(m.Success ? m.Groups[1].Value + m.Groups[3].Value.Trim() + " AS " + m.Groups[2].Value + m.Groups[4].Value : item);
					if (k + 2 < cuts.Count) list.Append(',');
				}
				sql = sql.Substring(0, start) + list + sql.Substring(Math.Min(i, sql.Length));
			}
			return sql;
		}
	}

	/// <summary>One client connection and the MariaDB connection its login opened.</summary>
	public class Session
	{
		private static readonly DateTime Epoch = new DateTime(1900, 1, 1);
		private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		private readonly TcpClient client;
		private readonly NetworkStream stream;
		private MySqlConnection db;
		private int packetSize = 4096;

		public Session(TcpClient client)
		{
			this.client = client;
			stream = client.GetStream();
		}

		public void Run()
		{
			try
			{
				byte type;
				byte[] message;
				// Attention requests are only acknowledged: each request is answered before the
				// next is read, so unlike SQL Server there is no running batch to cancel.
				while ((message = Read(out type)) != null)
				{
					// The pre-login reply declares encryption not supported, so a client that
					// requires encryption cannot connect, whereas SQL Server can offer it.
					if (type == 0x12) Send(Prelogin());
					else if (type == 0x10 && !Login(message)) break;
					else if (type == 0x01) Send(Execute(Encoding.Unicode.GetString(message, Headers(message), message.Length - Headers(message)), new List<KeyValuePair<string, object>>(), false));
					else if (type == 0x03) Send(Rpc(message));
					else if (type == 0x06) Send(Token(w => Done(w, 0xFD, 0x20, 0, 0)));
				}
			}
			catch (IOException) { }
			finally
			{
				if (db != null) db.Dispose();
				client.Close();
			}
		}

		private byte[] Read(out byte type)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			do
			{
				if (!Fill(header)) return null;
				type = header[0];
				byte[] body = new byte[(header[2] << 8 | header[3]) - 8];
				if (!Fill(body)) return null;
				message.Write(body, 0, body.Length);
			} while ((header[1] & 1) == 0);
			return message.ToArray();
		}

		private bool Fill(byte[] buffer)
		{
			for (int got = 0, n; got < buffer.Length; got += n)
				if ((n = stream.Read(buffer, got, buffer.Length - got)) == 0) return false;
			return true;
		}

		private void Send(byte[] data)
		{
			int size = packetSize - 8, id = 1;
			for (int at = 0; at < data.Length || at == 0; at += size)
			{
				int n = Math.Min(size, data.Length - at);
				bool last = at + n >= data.Length;
				byte[] packet = new byte[n + 8];
				packet[0] = 0x04;
				packet[1] = (byte)(last ? 1 : 0);
				packet[2] = (byte)((n + 8) >> 8);
				packet[3] = (byte)(n + 8);
				packet[6] = (byte)id++;
				Array.Copy(data, at, packet, 8, n);
				stream.Write(packet, 0, packet.Length);
				if (last) break;
			}
		}

		private static byte[] Token(Action<BinaryWriter> write)
		{
			MemoryStream buffer = new MemoryStream();
			write(new BinaryWriter(buffer, Encoding.Unicode));
			return buffer.ToArray();
		}

		private static byte[] Prelogin()
		{
			// VERSION at 21 (6 bytes), ENCRYPTION at 27 = NOT_SUP, INSTOPT at 28 = 0, MARS at 29 = 0.
			return new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
				16, 0, 0, 0, 0, 0, 2, 0, 0 };
		}

		private bool Login(byte[] m)
		{
			packetSize = BitConverter.ToInt32(m, 8);
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(ConfigurationManager.AppSettings["MariaDB"]);
			builder.UserID = LoginString(m, 40, false);
			builder.Password = LoginString(m, 44, true);
			builder.Database = LoginString(m, 68, false);
			try
			{
				db = new MySqlConnection(builder.ConnectionString);
				db.Open();
			}
			catch (MySqlException e)
			{
				Console.WriteLine("login refused: " + e.Message);
				Send(Token(w =>
				{
					Error(w, 18456, 14, "Login failed for user '" + builder.UserID + "'.");
					Done(w, 0xFD, 0x02, 0, 0);
				}));
				return false;
			}
			Send(Token(w =>
			{
				EnvChange(w, 1, Encoding.Unicode.GetBytes(builder.Database), true);
				EnvChange(w, 7, Collation, false);
				EnvChange(w, 4, Encoding.Unicode.GetBytes(packetSize.ToString()), true);
				byte[] name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
				w.Write((byte)0xAD);
				w.Write((ushort)(10 + name.Length));
				w.Write((byte)1);
				w.Write(new byte[] { 0x74, 0, 0, 4 });
				w.Write((byte)(name.Length / 2));
				w.Write(name);
				w.Write(new byte[] { 12, 0, 0, 0 });
				Done(w, 0xFD, 0, 0, 0);
			}));
			return true;
		}

		private static string LoginString(byte[] m, int at, bool password)
		{
			int offset = BitConverter.ToUInt16(m, at), length = BitConverter.ToUInt16(m, at + 2) * 2;
			byte[] text = new byte[length];
			Array.Copy(m, offset, text, 0, length);
			if (password)
				for (int i = 0; i < length; i++)
				{
					int x = text[i] ^ 0xA5;
					text[i] = (byte)((x << 4 | x >> 4) & 0xFF);
				}
			return Encoding.Unicode.GetString(text);
		}

		private static void EnvChange(BinaryWriter w, byte type, byte[] value, bool unicode)
		{
			w.Write((byte)0xE3);
			w.Write((ushort)(value.Length + 3));
			w.Write(type);
			w.Write((byte)(unicode ? value.Length / 2 : value.Length));
			w.Write(value);
			w.Write((byte)0);
		}

		private static int Headers(byte[] m)
		{
			return BitConverter.ToInt32(m, 0);
		}

		/// <summary>An RPC request: sp_executesql with @stmt, @params, then the parameter values.</summary>
		private byte[] Rpc(byte[] m)
		{
			int p = Headers(m);
			int nameLength = BitConverter.ToUInt16(m, p);
			// The procedure name is skipped, so any RPC is run as if it were sp_executesql, with
			// its first parameter as the statement; SQL Server would run the named procedure.
			p += nameLength == 0xFFFF ? 4 : 2 + nameLength * 2;
			p += 2;
			List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
			while (p < m.Length)
			{
				string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
				p += 2 + m[p] * 2;
				values.Add(new KeyValuePair<string, object>(name, Value(m, ref p)));
			}
			string sql = (string)values[0].Value;
			return Execute(sql, values.GetRange(Math.Min(2, values.Count), Math.Max(0, values.Count - 2)), true);
		}

		private static object Value(byte[] m, ref int p)
		{
			byte type = m[p++];
			if (type == 0xE7 || type == 0xA7 || type == 0xEF || type == 0xAF || type == 0xA5 || type == 0xAD)
			{
				int max = BitConverter.ToUInt16(m, p);
				p += (type == 0xA5 || type == 0xAD) ? 2 : 7;
				MemoryStream data = new MemoryStream();
				if (max == 0xFFFF)
				{
					if (BitConverter.ToUInt64(m, p) == ulong.MaxValue) { p += 8; return DBNull.Value; }
					for (p += 8; BitConverter.ToInt32(m, p) > 0; p += 4 + BitConverter.ToInt32(m, p))
						data.Write(m, p + 4, BitConverter.ToInt32(m, p));
					p += 4;
				}
				else
				{
					int length = BitConverter.ToUInt16(m, p);
					p += 2;
					if (length == 0xFFFF) return DBNull.Value;
					data.Write(m, p, length);
					p += length;
				}
				if (type == 0xA5 || type == 0xAD) return data.ToArray();
				return (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Default).GetString(data.ToArray());
			}
			int scale = 0;
			if (type == 0x6A || type == 0x6C)
			{
				scale = m[p + 2];
				p += 2;
			}
			p++;
			int n = m[p++];
			int at = p;
			p += n;
			if (n == 0) return DBNull.Value;
			switch (type)
			{
				case 0x26: return n == 1 ? m[at] : n == 2 ? BitConverter.ToInt16(m, at) : n == 4 ? BitConverter.ToInt32(m, at) : (object)BitConverter.ToInt64(m, at);
				case 0x68: return m[at] != 0;
				case 0x6D: return n == 4 ? BitConverter.ToSingle(m, at) : BitConverter.ToDouble(m, at);
				case 0x6E: return (n == 4 ? BitConverter.ToInt32(m, at) : (long)BitConverter.ToInt32(m, at) << 32 | BitConverter.ToUInt32(m, at + 4)) / 10000m;
				case 0x6F:
					if (n == 4) return Epoch.AddDays(BitConverter.ToUInt16(m, at)).AddMinutes(BitConverter.ToUInt16(m, at + 2));
					return Epoch.AddDays(BitConverter.ToInt32(m, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, at + 4) / 0.3));
				case 0x6A:
				case 0x6C:
					byte[] digits = new byte[16];
					Array.Copy(m, at + 1, digits, 0, n - 1);
					return new decimal(BitConverter.ToInt32(digits, 0), BitConverter.ToInt32(digits, 4), BitConverter.ToInt32(digits, 8), m[at] == 0, (byte)scale);
			}
			throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
		}

		private byte[] Execute(string sql, List<KeyValuePair<string, object>> parameters, bool rpc)
		{
			byte doneInProc = (byte)(rpc ? 0xFF : 0xFD);
			MemoryStream buffer = new MemoryStream();
			BinaryWriter w = new BinaryWriter(buffer, Encoding.Unicode);
			try
			{
				using (MySqlCommand command = new MySqlCommand(Program.Rewrite(sql), db))
				{
					foreach (KeyValuePair<string, object> parameter in parameters)
						command.Parameters.AddWithValue(parameter.Key, parameter.Value);
					using (MySqlDataReader reader = command.ExecuteReader())
					{
						do
						{
							if (reader.FieldCount > 0) Result(w, reader, doneInProc);
						} while (reader.NextResult());
						reader.Close();
						if (reader.RecordsAffected >= 0) Done(w, doneInProc, 0x11, 0, reader.RecordsAffected);
					}
				}
			}
			catch (Exception e)
			{
				buffer.SetLength(0);
				MySqlException error = e as MySqlException;
				// Error numbers are MariaDB's, with class 16, or 50000 for other exceptions, so
				// they do not match the numbers SQL Server would report.
				Error(w, error != null && error.Number > 0 ? error.Number : 50000, 16, e.Message);
				Done(w, doneInProc, 0x03, 0, 0);
			}
			if (rpc)
			{
				w.Write((byte)0x79);
				w.Write(0);
			}
			Done(w, rpc ? (byte)0xFE : (byte)0xFD, 0, 0, 0);
			return buffer.ToArray();
		}

		private static void Result(BinaryWriter w, MySqlDataReader reader, byte done)
		{
			List<object[]> rows = new List<object[]>();
			while (reader.Read())
			{
				object[] row = new object[reader.FieldCount];
				reader.GetValues(row);
				rows.Add(row);
			}
			int count = reader.FieldCount;
			char[] kinds = new char[count];
			byte[] scales = new byte[count];
			w.Write((byte)0x81);
			w.Write((ushort)count);
			for (int i = 0; i < count; i++)
			{
				Type type = reader.GetFieldType(i);
				w.Write(0);
				w.Write((ushort)1);
				// Column types come from the MariaDB result: every integer type, bool included, is
				// sent as a 4- or 8-byte int, so a client gets int where a SQL Server bit column
				// would give bool.
				if (type == typeof(long) || type == typeof(ulong) || type == typeof(uint))
				{
					kinds[i] = 'l';
					w.Write(new byte[] { 0x26, 8 });
				}
				else if (type == typeof(int) || type == typeof(short) || type == typeof(ushort) || type == typeof(sbyte) || type == typeof(byte) || type == typeof(bool))
				{
					kinds[i] = 'i';
					w.Write(new byte[] { 0x26, 4 });
				}
				else if (type == typeof(decimal))
				{
					kinds[i] = 'm';
					foreach (object[] row in rows)
						if (row[i] is decimal) scales[i] = Math.Max(scales[i], (byte)(decimal.GetBits((decimal)row[i])[3] >> 16));
					// Decimal columns are described as precision 38 with the largest scale found
					// in the rows, not with the declared precision and scale that SQL Server
					// reports.
					w.Write(new byte[] { 0x6A, 17, 38, scales[i] });
				}
				else if (type == typeof(double) || type == typeof(float))
				{
					kinds[i] = 'f';
					w.Write(new byte[] { 0x6D, 8 });
				}
				else if (type == typeof(DateTime))
				{
					kinds[i] = 'd';
					w.Write(new byte[] { 0x6F, 8 });
				}
				else
				{
					// All other types, byte arrays included, are sent as nvarchar(max) text, with
					// byte arrays decoded as UTF-8, where SQL Server would send binary data as
					// varbinary.
					kinds[i] = 's';
					w.Write(new byte[] { 0xE7, 0xFF, 0xFF });
					w.Write(Collation);
				}
				w.Write((byte)reader.GetName(i).Length);
				w.Write(reader.GetName(i).ToCharArray());
			}
			foreach (object[] row in rows)
			{
				w.Write((byte)0xD1);
				for (int i = 0; i < count; i++)
					Write(w, kinds[i], scales[i], row[i]);
			}
			Done(w, done, 0x11, 0xC1, rows.Count);
		}

		private static void Write(BinaryWriter w, char kind, byte scale, object value)
		{
			bool isNull = value == null || value is DBNull;
			switch (kind)
			{
				case 'l':
				case 'i':
					w.Write((byte)(isNull ? 0 : kind == 'l' ? 8 : 4));
					if (isNull) return;
					if (kind == 'l') w.Write(Convert.ToInt64(value));
					else w.Write(Convert.ToInt32(value));
					return;
				case 'm':
					w.Write((byte)(isNull ? 0 : 17));
					if (isNull) return;
					decimal number = (decimal)value;
					decimal whole = Math.Abs(decimal.Round(number, scale));
					for (int k = 0; k < scale; k++) whole *= 10;
					int[] bits = decimal.GetBits(decimal.Truncate(whole));
					w.Write((byte)(number < 0 ? 0 : 1));
					w.Write(bits[0]);
					w.Write(bits[1]);
					w.Write(bits[2]);
					w.Write(0);
					return;
				case 'f':
					w.Write((byte)(isNull ? 0 : 8));
					if (!isNull) w.Write(Convert.ToDouble(value));
					return;
				case 'd':
					w.Write((byte)(isNull ? 0 : 8));
					if (isNull) return;
					DateTime time = (DateTime)value;
					w.Write((time.Date - Epoch).Days);
					w.Write((uint)Math.Round(time.TimeOfDay.TotalMilliseconds * 0.3));
					return;
				default:
					if (isNull)
					{
						w.Write(ulong.MaxValue);
						return;
					}
					byte[] text = Encoding.Unicode.GetBytes(value is byte[] ? Encoding.UTF8.GetString((byte[])value) : Convert.ToString(value));
					w.Write((ulong)text.Length);
					if (text.Length > 0)
					{
						w.Write(text.Length);
						w.Write(text);
					}
					w.Write(0);
					return;
			}
		}

		private static void Error(BinaryWriter w, int number, byte severity, string text)
		{
			byte[] server = Encoding.Unicode.GetBytes("localhost");
			w.Write((byte)0xAA);
			w.Write((ushort)(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length + 1 + 4));
			w.Write(number);
			w.Write((byte)1);
			w.Write(severity);
			w.Write((ushort)text.Length);
			w.Write(text.ToCharArray());
			w.Write((byte)(server.Length / 2));
			w.Write(server);
			w.Write((byte)0);
			w.Write(1);
		}

		private static void Done(BinaryWriter w, byte token, ushort status, ushort command, long rows)
		{
			w.Write(token);
			w.Write(status);
			w.Write(command);
			w.Write(rows);
		}
	}
}
