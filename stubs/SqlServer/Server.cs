// Stand-in for Microsoft SQL Server, for the program's tests and demo runs: answers System.Data.SqlClient over TDS 7.4 on 127.0.0.1 and runs the T-SQL on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Server
{
	const RegexOptions IC = RegexOptions.IgnoreCase;
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
	static readonly object gate = new object();
	static readonly Dictionary<string, Dictionary<string, string>> decl = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
	static SqliteConnection db;
	// the one SQL login the stand-in knows (the pair of config/Rachunki.cfg unless --login/--password say otherwise)
	static string login = "sa", password = "";

	// args: [port (default 14330)] [--db file] [--login name] [--password secret] schema.sql...; the schema is loaded only into a new database
	static int Main(string[] args)
	{
		int port = 14330; string file = null; var schema = new List<string>();
		for (int i = 0; i < args.Length; i++)
			if (args[i] == "--db") file = args[++i];
			else if (args[i] == "--login") login = args[++i];
			else if (args[i] == "--password") password = args[++i];
			else if (i == 0 && int.TryParse(args[i], out int p)) port = p;
			else schema.Add(args[i]);
		bool fresh = file == null || !File.Exists(file);
		db = new SqliteConnection("Data Source=" + (file ?? ":memory:"));
		db.Open();
		if (fresh)
			foreach (var f in schema)
				foreach (var batch in Regex.Split(File.ReadAllText(f), @"^\s*GO\s*$", RegexOptions.Multiline | IC))
					try { Execute(batch, null, null, 0xFD); }
					catch (Exception e) { Console.Error.WriteLine(f + ": " + e.Message); return 1; }
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + (file == null ? " (in-memory)" : " (" + file + ")"));
		while (true)
		{
			var c = listener.AcceptTcpClient();
			new Thread(() => Serve(c)) { IsBackground = true }.Start();
		}
	}

	static void Serve(TcpClient client)
	{
		using (client)
			try
			{
				var ns = client.GetStream();
				int size = 4096;
				while (true)
				{
					byte[] body = ReadMessage(ns, out int type);
					var w = new Tds();
					if (type == 0x12) w.PreLogin();
					else if (type == 0x10)
					{
						size = Math.Clamp(BitConverter.ToInt32(body, 8), 512, 32767);
						string dbName = Encoding.Unicode.GetString(body, U16(body, 68), U16(body, 70) * 2);
						string user = Encoding.Unicode.GetString(body, U16(body, 40), U16(body, 42) * 2);
						// LOGIN7 sends the password with each byte's nibbles swapped and XORed with 0xA5
						byte[] pw = new byte[U16(body, 46) * 2];
						for (int i = 0; i < pw.Length; i++) { int b = body[U16(body, 44) + i] ^ 0xA5; pw[i] = (byte)(b << 4 | b >> 4); }
						// Only the one configured login pair is accepted, and the requested
						// database name is accepted without any check; SQL Server also refuses a
						// login whose database does not exist.
						if (user != login || Encoding.Unicode.GetString(pw) != password)
						{
							w.Error(18456, "Login failed for user '" + user + "'.", 14);
							w.Done(0xFD, 0x02, 0, 0);
							w.Send(ns, size);
							return;
						}
						w.Login(dbName == "" ? "master" : dbName, size);
					}
					else if (type == 0x06) w.Done(0xFD, 0x20, 0, 0);
					else if (type == 0x01 || type == 0x03)
					{
						bool rpc = type == 0x03;
						int tok = rpc ? 0xFF : 0xFD;
						try
						{
							if (!rpc) { int h = BitConverter.ToInt32(body, 0); Execute(Encoding.Unicode.GetString(body, h, body.Length - h), null, w, tok); }
							else
							{
								var prms = ReadRpc(body, out string sql);
								Execute(sql, prms, w, tok);
								w.B(0x79); w.I32(0);
							}
							w.Done(rpc ? 0xFE : 0xFD, 0, 0, 0);
						}
						catch (Exception e)
						{
							// Every SQLite constraint failure (code 19) is reported as 2627,
							// including NOT NULL, foreign key and check failures, and every other
							// error as 50000. SQL Server gives these kinds their own numbers, such
							// as 515 for NULL in a NOT NULL column and 547 for foreign key and
							// check conflicts.
							w.Error(e is SqliteException se ? se.SqliteErrorCode == 19 ? 2627 : 50000 : 50000, e.Message);
							w.Done(rpc ? 0xFE : 0xFD, 0x02, 0, 0);
						}
					}
					else { w.Error(50000, "TDS packet type " + type + " not supported"); w.Done(0xFD, 0x02, 0, 0); }
					w.Send(ns, size);
				}
			}
			catch (IOException) { }
			catch (Exception e) { Console.Error.WriteLine(e); }
	}

	static int U16(byte[] b, int p) => b[p] | b[p + 1] << 8;

	static byte[] ReadMessage(Stream s, out int type)
	{
		var body = new MemoryStream();
		var h = new byte[8];
		type = 0;
		while (true)
		{
			s.ReadExactly(h, 0, 8);
			type = h[0];
			var part = new byte[(h[2] << 8 | h[3]) - 8];
			s.ReadExactly(part, 0, part.Length);
			body.Write(part, 0, part.Length);
			if ((h[1] & 1) != 0) return body.ToArray();
		}
	}

	// RPC request: only sp_executesql (proc id 10) with @stmt, @params and the values
	static Dictionary<string, object> ReadRpc(byte[] b, out string sql)
	{
		int p = BitConverter.ToInt32(b, 0), n = U16(b, p);
		p += 2;
		string proc = n == 0xFFFF ? (U16(b, p) == 10 ? "sp_executesql" : "proc " + U16(b, p)) : Encoding.Unicode.GetString(b, p, n * 2);
		p += n == 0xFFFF ? 4 : n * 2 + 2;
		if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new NotSupportedException("Could not find stored procedure '" + proc + "'.");
		var prms = new Dictionary<string, object>();
		sql = null;
		for (int i = 0; p < b.Length; i++)
		{
			int nl = b[p++];
			string name = Encoding.Unicode.GetString(b, p, nl * 2);
			p += nl * 2 + 1;
			object v = ReadValue(b, ref p);
			if (i == 0) sql = (string)v;
			else if (i > 1) prms[name] = v;
		}
		return prms;
	}

	static object ReadValue(byte[] b, ref int p)
	{
		int t = b[p++], len;
		if (t is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD)
		{
			int max = U16(b, p);
			p += t is 0xA5 or 0xAD ? 2 : 7;
			var data = new MemoryStream();
			if (max == 0xFFFF)
			{
				if (BitConverter.ToInt64(b, p) == -1) { p += 8; return null; }
				for (p += 8; (len = BitConverter.ToInt32(b, p)) != 0; p += len) data.Write(b, p += 4, len);
				p += 4;
			}
			else
			{
				len = U16(b, p);
				p += 2;
				if (len == 0xFFFF) return null;
				data.Write(b, p, len);
				p += len;
			}
			byte[] a = data.ToArray();
			return t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(a) : t is 0xA7 or 0xAF ? Encoding.Latin1.GetString(a) : a;
		}
		int scale = 0;
		if (t is 0x6A or 0x6C) { scale = b[p + 2]; p += 3; }
		else if (t is 0x2A) scale = b[p++];
		else if (t is not 0x28) p++;
		len = b[p++];
		int s = p;
		p += len;
		if (len == 0) return null;
		switch (t)
		{
			case 0x26: return len == 1 ? b[s] : len == 2 ? BitConverter.ToInt16(b, s) : len == 4 ? BitConverter.ToInt32(b, s) : BitConverter.ToInt64(b, s);
			case 0x68: return b[s] != 0;
			case 0x6D: return len == 4 ? BitConverter.ToSingle(b, s) : BitConverter.ToDouble(b, s);
			case 0x6E: return (len == 4 ? BitConverter.ToInt32(b, s) : (long)BitConverter.ToInt32(b, s) << 32 | BitConverter.ToUInt32(b, s + 4)) / 10000m;
			case 0x6F:
				return len == 4 ? Tds.Base.AddDays(U16(b, s)).AddMinutes(U16(b, s + 2))
					: Tds.Base.AddDays(BitConverter.ToInt32(b, s)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, s + 4) / 0.3));
			case 0x6A: case 0x6C:
				var m = new int[3];
				Buffer.BlockCopy(b, s + 1, m, 0, Math.Min(len - 1, 12));
				return new decimal(m[0], m[1], m[2], b[s] == 0, (byte)scale);
			case 0x24: return new Guid(new ReadOnlySpan<byte>(b, s, 16)).ToString();
			case 0x28: return DateTime.MinValue.AddDays(b[s] | b[s + 1] << 8 | b[s + 2] << 16);
			case 0x2A:
				long time = 0;
				for (int i = len - 4; i >= 0; i--) time = time << 8 | b[s + i];
				int d = len - 3 + s;
				return DateTime.MinValue.AddDays(b[d] | b[d + 1] << 8 | b[d + 2] << 16).AddTicks(time * (long)Math.Pow(10, 7 - scale));
		}
		throw new NotSupportedException("Parameter type 0x" + t.ToString("X2") + " not supported");
	}

	// runs a T-SQL batch statement by statement; w == null while loading the schema
	static void Execute(string sql, Dictionary<string, object> prms, Tds w, int tok)
	{
		var lits = new List<string>();
		foreach (var part in Mask(sql, lits).Split(';'))
		{
			string s = Rewrite(part).Trim();
			// SET statements are dropped without effect, so options such as NOCOUNT or
			// IDENTITY_INSERT change nothing here, unlike in SQL Server.
			if (s.Length == 0 || Regex.IsMatch(s, @"^SET\b", IC)) continue;
			s = Regex.Replace(s, "\u0001(\\d+)\u0002", m => Regex.Replace(lits[int.Parse(m.Groups[1].Value)], @"^'(\d{4}-\d\d-\d\d)T(\d\d:\d\d:\d\d)'$", "'$1 $2'"));
			string verb = Regex.Match(s, @"^\w+").Value.ToUpperInvariant();
			lock (gate)
			{
				using var cmd = db.CreateCommand();
				cmd.CommandText = s;
				if (prms != null)
					foreach (var kv in prms) cmd.Parameters.AddWithValue(kv.Key, Bind(kv.Value));
				using var r = cmd.ExecuteReader();
				if (verb is "CREATE" or "ALTER" or "DROP") decl.Clear();
				if (r.FieldCount == 0)
				{
					bool dml = verb is "INSERT" or "UPDATE" or "DELETE";
					w?.Done(tok, dml ? 0x11 : 0x01, dml ? 0xC3 : 0, dml ? r.RecordsAffected : 0);
					continue;
				}
				var schema = r.GetSchemaTable();
				var rows = new List<object[]>();
				while (r.Read()) { var a = new object[r.FieldCount]; r.GetValues(a); rows.Add(a); }
				var cols = new Col[r.FieldCount];
				for (int i = 0; i < cols.Length; i++)
				{
					var sr = schema.Rows[i];
					string t = sr["BaseTableName"] is string bt && bt != "" && sr["BaseColumnName"] is string bc ? Declared(bt, bc) : null;
					cols[i] = t != null ? Col.Of(t) : Col.Infer(rows, i);
					cols[i].Name = r.GetName(i);
				}
				w?.Result(cols, rows);
				w?.Done(tok, 0x11, 0xC1, rows.Count);
			}
		}
	}

	static string Declared(string table, string column)
	{
		if (!decl.TryGetValue(table, out var d))
		{
			decl[table] = d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			using var cmd = db.CreateCommand();
			cmd.CommandText = "SELECT name, type FROM pragma_table_info(@t)";
			cmd.Parameters.AddWithValue("@t", table);
			using var r = cmd.ExecuteReader();
			while (r.Read()) d[r.GetString(0)] = r.GetString(1);
		}
		return d.TryGetValue(column, out var t) && t != "" ? t : null;
	}

	/// <summary>
	/// Decimal parameters are bound as double, so values beyond about fifteen significant digits
	/// are rounded, and dates and bits become text and integers. SQL Server keeps decimal
	/// parameters exact.
	/// </summary>
	static object Bind(object v) => v switch
	{
		null => DBNull.Value,
		DateTime d => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv),
		bool b => b ? 1L : 0L,
		decimal m => (double)m,
		_ => v
	};

	// string literals, quoted names and comments are taken out before rewriting: literals become \u0001n\u0002
	static string Mask(string sql, List<string> lits)
	{
		var sb = new StringBuilder();
		for (int i = 0; i < sql.Length; i++)
		{
			char c = sql[i], n = i + 1 < sql.Length ? sql[i + 1] : '\0';
			if (c == '\'' || c == '"')
			{
				int j = i + 1;
				for (; j < sql.Length; j++)
					if (sql[j] == c) { if (j + 1 < sql.Length && sql[j + 1] == c) j++; else break; }
				lits.Add(sql.Substring(i, Math.Min(j + 1, sql.Length) - i));
				sb.Append('\u0001').Append(lits.Count - 1).Append('\u0002');
				i = j;
			}
			else if (c == '-' && n == '-') { while (i < sql.Length && sql[i] != '\n') i++; sb.Append('\n'); }
			else if (c == '/' && n == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? sql.Length : e + 1; sb.Append(' '); }
			else sb.Append(c);
		}
		return sb.ToString();
	}

	static string Rewrite(string s)
	{
		s = Regex.Replace(s, @"\bN(?=\u0001)", "");
		s = Regex.Replace(s, @"(?:\[?\w+\]?\.)?\[?\bdbo\]?\.", "", IC);
		s = Regex.Replace(s, @"\bDEFAULT\s+GETDATE\s*\(\s*\)", "DEFAULT (GETDATE())", IC);
		// SQLite's datetime('now','localtime') gives text to whole seconds, while SQL Server's
		// GETDATE returns a datetime with fractions of a second.
		s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", IC);
		s = Regex.Replace(s, @"\bINSERT\s+(?!INTO\b)", "INSERT INTO ", IC);
		s = Regex.Replace(s, @"@@VERSION\b", "'SQL Server stand-in 11.0 on SQLite'", IC);
		if (Regex.IsMatch(s, @"^\s*CREATE\s+TABLE\b", IC))
		{
			s = Regex.Replace(s, @"\bINT\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?\s*(NOT\s+NULL\s+)?PRIMARY\s+KEY(\s+CLUSTERED)?", "INTEGER PRIMARY KEY AUTOINCREMENT", IC);
			s = Regex.Replace(s, @"\bIDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?|\b(NON)?CLUSTERED\b|\(\s*MAX\s*\)", "", IC);
		}
		Match m;
		while ((m = Regex.Match(s, @"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+|@\w+)\s*\)?", IC)).Success)
		{
			int d = 0, e = m.Index + m.Length;
			for (; e < s.Length; e++)
				if (s[e] == '(') d++;
				else if (s[e] == ')' && d-- == 0) break;
			s = s.Substring(0, m.Index) + "SELECT " + m.Groups[1].Value + s.Substring(m.Index + m.Length, e - m.Index - m.Length) + " LIMIT " + m.Groups[2].Value + s.Substring(e);
		}
		return s;
	}
}

// TDS type of a result column: i int (Len bytes), d decimal, t datetime, b bit, f float, s nvarchar, x varbinary (Len -1 = max)
sealed class Col
{
	public char K;
	public int Len, Prec, Scale;
	public string Name;

	public static Col Of(string type)
	{
		var m = Regex.Match(type.ToUpperInvariant(), @"^\s*(\w+)[^(]*(?:\(\s*(\d+)\s*(?:,\s*(\d+))?)?");
		string b = m.Groups[1].Value;
		int.TryParse(m.Groups[2].Value, out int n);
		int.TryParse(m.Groups[3].Value, out int sc);
		switch (b)
		{
			case "INT": case "INTEGER": return new Col { K = 'i', Len = 4 };
			case "BIGINT": return new Col { K = 'i', Len = 8 };
			case "SMALLINT": return new Col { K = 'i', Len = 2 };
			case "TINYINT": return new Col { K = 'i', Len = 1 };
			case "DECIMAL": case "NUMERIC": return new Col { K = 'd', Prec = n > 0 ? Math.Min(n, 38) : 18, Scale = sc };
			case "MONEY": return new Col { K = 'd', Prec = 19, Scale = 4 };
			case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "DATE": return new Col { K = 't' };
			case "BIT": case "BOOLEAN": return new Col { K = 'b' };
			case "FLOAT": case "REAL": case "DOUBLE": return new Col { K = 'f' };
		}
		if (b.Contains("BINARY") || b is "IMAGE" or "BLOB") return new Col { K = 'x', Len = n > 0 && n <= 8000 ? n : -1 };
		return new Col { K = 's', Len = n > 0 && n <= 4000 ? n * 2 : -1 };
	}

	// a column without a declared type (an expression) gets the type of its values: REAL as decimal (as SQL Server's sums), ISO date texts as datetime
	public static Col Infer(List<object[]> rows, int i)
	{
		bool s = false, x = false, f = false, big = false, dt = true;
		int sc = 0;
		foreach (var r in rows)
			if (r[i] is string t) { s = true; dt &= Regex.IsMatch(t, @"^\d{4}-\d\d-\d\d( \d\d:\d\d(:\d\d(\.\d+)?)?)?$"); }
			else if (r[i] is byte[]) x = true;
			else if (r[i] is double d) { f = true; sc = Math.Max(sc, Math.Abs(d) < 1e28 ? Math.Min(decimal.GetBits((decimal)d)[3] >> 16 & 0xFF, 10) : 99); }
			else if (r[i] is long l && (l < int.MinValue || l > int.MaxValue)) big = true;
		if (s) return dt && !x && !f ? new Col { K = 't' } : new Col { K = 's', Len = 8000 };
		return x ? new Col { K = 'x', Len = 8000 } : sc > 10 ? new Col { K = 'f' } : f ? new Col { K = 'd', Prec = 38, Scale = sc } : new Col { K = 'i', Len = big ? 8 : 4 };
	}

	public object Convert(object v)
	{
		if (v == null || v is DBNull) return null;
		// A value that does not convert to the column's type is sent as NULL, where SQL Server
		// would raise a conversion error.
		try
		{
			var inv = CultureInfo.InvariantCulture;
			switch (K)
			{
				case 'i': return System.Convert.ToInt64(v, inv);
				case 'd': return Math.Round(System.Convert.ToDecimal(v, inv), Scale, MidpointRounding.AwayFromZero);
				case 't': return v is string d ? DateTime.Parse(d, inv) : null;
				case 'b': return v is string b ? b == "1" || b.Equals("true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToDouble(v, inv) != 0;
				case 'f': return System.Convert.ToDouble(v, inv);
				case 's': return Encoding.Unicode.GetBytes(v is byte[] a ? System.Convert.ToHexString(a) : System.Convert.ToString(v, inv));
				default: return v as byte[] ?? Encoding.UTF8.GetBytes(System.Convert.ToString(v, inv));
			}
		}
		catch (Exception) { return null; }
	}
}

// builds one TDS response (tokens) and sends it in packets
sealed class Tds
{
	public static readonly DateTime Base = new DateTime(1900, 1, 1);
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
	readonly MemoryStream m = new MemoryStream();

	public void B(int v) => m.WriteByte((byte)v);
	public void U16(int v) { B(v); B(v >> 8); }
	public void I32(int v) { U16(v); U16(v >> 16); }
	public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
	public void Bytes(byte[] b) => m.Write(b, 0, b.Length);
	public void BStr(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
	public void Done(int tok, int status, int cmd, long count) { B(tok); U16(status); U16(cmd); I64(count); }

	void Token(int type, Action<Tds> body)
	{
		var t = new Tds();
		body(t);
		B(type); U16((int)t.m.Length); Bytes(t.m.ToArray());
	}

	public void PreLogin()
	{
		byte[] data = { 11, 0, 0x0B, 0xB8, 0, 0, 2, 0, 0 };
		int[] opt = { 0, 6, 1, 1, 2, 1, 4, 1 };
		for (int i = 0, off = 21; i < opt.Length; off += opt[i + 1], i += 2) { B(opt[i]); B(off >> 8); B(off); B(0); B(opt[i + 1]); }
		B(0xFF);
		Bytes(data);
	}

	public void Login(string dbName, int size)
	{
		Token(0xE3, t => { t.B(1); t.BStr(dbName); t.BStr("master"); });
		Token(0xE3, t => { t.B(7); t.B(5); t.Bytes(Collation); t.B(0); });
		Token(0xE3, t => { t.B(4); t.BStr(size.ToString()); t.BStr("4096"); });
		Token(0xAD, t => { t.B(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 }); t.BStr("SQL Server stand-in"); t.Bytes(new byte[] { 11, 0, 0x0B, 0xB8 }); });
		Done(0xFD, 0, 0, 0);
	}

	public void Error(int number, string msg, int severity = 16)
	{
		Token(0xAA, t =>
		{
			t.I32(number); t.B(1); t.B(severity);
			t.U16(msg.Length); t.Bytes(Encoding.Unicode.GetBytes(msg));
			t.BStr("127.0.0.1"); t.BStr(""); t.I32(1);
		});
	}

	public void Result(Col[] cols, List<object[]> rows)
	{
		foreach (var r in rows)
			for (int i = 0; i < cols.Length; i++)
			{
				var c = cols[i];
				r[i] = c.Convert(r[i]);
				if (r[i] is byte[] a && c.Len >= 0 && a.Length > c.Len) c.Len = a.Length > 8000 ? -1 : 8000;
			}
		B(0x81); U16(cols.Length);
		foreach (var c in cols)
		{
			I32(0); U16(1);
			switch (c.K)
			{
				case 'i': B(0x26); B(c.Len); break;
				case 'd': B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
				case 't': B(0x6F); B(8); break;
				case 'b': B(0x68); B(1); break;
				case 'f': B(0x6D); B(8); break;
				default: B(c.K == 's' ? 0xE7 : 0xA5); U16(c.Len < 0 ? 0xFFFF : c.Len); if (c.K == 's') Bytes(Collation); break;
			}
			BStr(c.Name.Length > 128 ? c.Name.Substring(0, 128) : c.Name);
		}
		foreach (var r in rows)
		{
			B(0xD1);
			for (int i = 0; i < cols.Length; i++)
			{
				var c = cols[i];
				object v = r[i];
				if (v == null && c.K is 's' or 'x') { if (c.Len < 0) I64(-1); else U16(0xFFFF); continue; }
				if (v == null) { B(0); continue; }
				switch (c.K)
				{
					case 'i': B(c.Len); for (int k = 0; k < c.Len; k++) B((int)((long)v >> 8 * k)); break;
					case 'd':
						B(17);
						decimal dv = (decimal)v;
						B(dv < 0 ? 0 : 1);
						var bits = decimal.GetBits(dv);
						var mag = new System.Numerics.BigInteger((uint)bits[2]) << 64 | new System.Numerics.BigInteger((uint)bits[1]) << 32 | (uint)bits[0];
						mag *= System.Numerics.BigInteger.Pow(10, c.Scale - (bits[3] >> 16 & 0xFF));
						var mb = new byte[16];
						var raw = mag.ToByteArray();
						Array.Copy(raw, mb, Math.Min(raw.Length, 16));
						Bytes(mb);
						break;
					case 't':
						long t = (long)Math.Round(((DateTime)v - Base).Ticks / (TimeSpan.TicksPerSecond / 300.0));
						long day = (long)Math.Floor(t / 25920000.0);
						B(8); I32((int)day); I32((int)(t - day * 25920000));
						break;
					case 'b': B(1); B((bool)v ? 1 : 0); break;
					case 'f': B(8); I64(BitConverter.DoubleToInt64Bits((double)v)); break;
					default:
						var a = (byte[])v;
						if (c.Len >= 0) { U16(a.Length); Bytes(a); break; }
						I64(a.Length);
						if (a.Length > 0) { I32(a.Length); Bytes(a); }
						I32(0);
						break;
				}
			}
		}
	}

	public void Send(Stream s, int size)
	{
		byte[] all = m.ToArray();
		int id = 1, off = 0;
		do
		{
			int n = Math.Min(size - 8, all.Length - off);
			var pkt = new byte[n + 8];
			pkt[0] = 4; pkt[1] = (byte)(off + n == all.Length ? 1 : 0);
			pkt[2] = (byte)(pkt.Length >> 8); pkt[3] = (byte)pkt.Length; pkt[5] = 0x34; pkt[6] = (byte)id++;
			Array.Copy(all, off, pkt, 8, n);
			s.Write(pkt, 0, pkt.Length);
			off += n;
		} while (off < all.Length);
	}
}
