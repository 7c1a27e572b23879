// Stand-in for SQL Server (part of stubs/SqlServer): translates the T-SQL the program sends into the
// SQLite statements that do the same (sp_executesql, SET options, [dbo] names, TOP, ISNULL, string +,
// the date functions, CONVERT/CAST, UPDATE/DELETE ... FROM, BACKUP DATABASE, T-SQL DDL types).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
	public class TSqlTranslator
	{
		internal static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
			"SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "AS", "WHEN", "THEN", "ELSE", "CASE", "LIKE", "IN", "IS", "BETWEEN",
			"JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "GROUP", "ORDER", "BY", "HAVING", "UNION", "ALL", "EXCEPT",
			"INTERSECT", "SET", "VALUES", "INTO", "UPDATE", "DELETE", "INSERT", "DISTINCT", "TOP", "ASC", "DESC", "LIMIT", "EXISTS",
			"ESCAPE", "COLLATE", "WITH", "OVER", "PARTITION", "DEFAULT" };
		private static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
			"LTRIM", "RTRIM", "TRIM", "UPPER", "LOWER", "LEFT", "RIGHT", "SUBSTRING", "REPLACE", "FORMAT", "STR", "CHAR", "NCHAR",
			"SPACE", "REPLICATE", "STUFF", "CONCAT", "DATENAME", "NEWID" };
		private static readonly string[] Operators = { "<=", ">=", "<>", "!=", "||", "!<", "!>", "+=", "-=", "*=", "/=" };
		private static readonly Regex DateLiteral = new Regex(@"^(\d{4}-\d\d-\d\d)(?:[ T](\d\d:\d\d)(:\d\d)?(?:\.\d+)?)?$");
		/// <summary>
		/// SQLite's datetime() has whole seconds, so GETDATE and SYSDATETIME lose the fractions SQL
		/// Server returns.
		/// </summary>
		private const string Now = "datetime('now','localtime')";
		private readonly Func<string, IDictionary<string, string>> columnTypes;
		private readonly Dictionary<string, string> variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, string> variableTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, string> aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private readonly List<string> tables = new List<string>();
		private IDictionary<string, object> parameters;
		private bool nullConcatenatesAsEmpty;

		/// <summary>columnTypes gives a table's declared column types (null for no such table); it tells text columns for '+'.</summary>
		public TSqlTranslator(Func<string, IDictionary<string, string>> columnTypes)
		{
			this.columnTypes = columnTypes;
		}

		public static string Translate(string tsql)
		{
			return string.Join(";\r\n", new TSqlTranslator(null).TranslateBatch(tsql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)));
		}

		/// <summary>The SQLite statements of a T-SQL batch, in order; sp_executesql adds its values to parameters.</summary>
		public List<string> TranslateBatch(string tsql, IDictionary<string, object> parameters)
		{
			this.parameters = parameters;
			List<string> statements = new List<string>();
			foreach (List<TSqlNode> statement in Split(Tokenize(tsql)))
				TranslateStatement(statement, statements);
			return statements;
		}

		private void TranslateStatement(List<TSqlNode> tokens, List<string> output)
		{
			string first = tokens[0].Kind == 'w' ? tokens[0].Text.ToUpperInvariant() : "";
			string second = tokens.Count > 1 ? tokens[1].Text.ToUpperInvariant() : "";
			switch (first)
			{
				case "SET":
					// The variable's expression text is substituted at each use, so SET @d =
					// GETDATE() or NEWID() is evaluated again every time, not once as in SQL
					// Server.
					if (second.StartsWith("@"))
						variables[tokens[1].Text] = "(" + Emit(Process(tokens.GetRange(3, tokens.Count - 3))) + ")";
					else if (second == "CONCAT_NULL_YIELDS_NULL")
						nullConcatenatesAsEmpty = tokens[2].Is("OFF");
					return;
				case "DECLARE":
					foreach (List<TSqlNode> declaration in Arguments(Tree(tokens.GetRange(1, tokens.Count - 1))))
					{
						int value = declaration.FindIndex(x => x.Is("="));
						variableTypes[declaration[0].Text] = declaration[declaration[1].Is("AS") ? 2 : 1].Text;
						variables[declaration[0].Text] = value < 0 ? "NULL" : "(" + Emit(Process(declaration.GetRange(value + 1, declaration.Count - value - 1))) + ")";
					}
					return;
				case "BACKUP":
					// Only the target file is kept: WITH options are ignored, and VACUUM INTO
					// writes a copy of the SQLite file, not a SQL Server backup.
					output.Add("VACUUM INTO " + Emit(tokens.Find(x => x.Kind == 's' || x.Text.StartsWith("@"))));
					return;
				// Every BEGIN becomes a SQLite transaction start, including the BEGIN of a T-SQL
				// BEGIN ... END block.
				case "BEGIN":
				case "COMMIT":
				case "ROLLBACK":
					output.Add(first);
					return;
				// Dropped: USE does not switch database and PRINT sends no message, as SQL Server
				// would.
				case "USE":
				case "PRINT":
					return;
				case "EXEC":
				case "EXECUTE":
					if (second.EndsWith("SP_EXECUTESQL"))
					{
						ExecuteSql(tokens, output);
						return;
					}
					break;
			}
			output.Add(Emit(Process(tokens)));
		}

		/// <summary>EXEC sp_executesql N'sql', N'@a int, @b nvarchar(9)', @a = 1, @b = N'x' (or values by position).</summary>
		private void ExecuteSql(List<TSqlNode> tokens, List<string> output)
		{
			int i = 3;
			List<string> names = new List<string>();
			Dictionary<string, string> types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			if (i + 1 < tokens.Count && tokens[i].Is(",") && tokens[i + 1].Kind == 's')
			{
				List<TSqlNode> declarations = Tokenize(tokens[i + 1].Text);
				for (int j = 0; j + 1 < declarations.Count; j++)
					if (declarations[j].Text.StartsWith("@"))
					{
						names.Add(declarations[j].Text);
						types[declarations[j].Text] = declarations[j + 1].Text.ToUpperInvariant();
					}
				i += 2;
			}
			for (int position = 0; i + 1 < tokens.Count && tokens[i].Is(","); position++)
			{
				string name = position < names.Count ? names[position] : "@" + position, type;
				if (tokens[++i].Text.StartsWith("@") && i + 1 < tokens.Count && tokens[i + 1].Is("="))
				{
					name = tokens[i].Text;
					i += 2;
				}
				bool negative = tokens[i].Is("-");
				TSqlNode value = tokens[negative ? ++i : i];
				types.TryGetValue(name, out type);
				if (value.Kind == 'n')
					parameters[name] = value.Text.Contains(".") ? (object)double.Parse((negative ? "-" : "") + value.Text, System.Globalization.CultureInfo.InvariantCulture) : long.Parse((negative ? "-" : "") + value.Text);
				else if (value.Kind == 's')
					parameters[name] = (type ?? "").Contains("INT") && Regex.IsMatch(value.Text, @"^-?\d+$") ? (object)long.Parse(value.Text) : NormalDate(value.Text);
				else
					parameters[name] = value.Is("NULL") ? DBNull.Value : (object)value.Text;
				i++;
			}
			foreach (List<TSqlNode> statement in Split(Tokenize(tokens[2].Text)))
				TranslateStatement(statement, output);
		}

		private List<TSqlNode> Process(List<TSqlNode> tokens)
		{
			List<TSqlNode> items = Tree(tokens);
			aliases.Clear();
			tables.Clear();
			ScanTables(items);
			if (items[0].Is("CREATE") || items[0].Is("ALTER"))
				Table(items);
			else if (items[0].Is("UPDATE"))
				Update(items);
			else if (items[0].Is("DELETE"))
				Delete(items);
			Level(items);
			return items;
		}

		private static List<TSqlNode> Tokenize(string sql)
		{
			List<TSqlNode> tokens = new List<TSqlNode>();
			for (int i = 0; i < sql.Length; )
			{
				char c = sql[i], next = i + 1 < sql.Length ? sql[i + 1] : '\0', kind = 'o';
				int end = i + 1;
				if (char.IsWhiteSpace(c))
				{
					i++;
					continue;
				}
				if (c == '-' && next == '-' || c == '/' && next == '*')
				{
					end = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2) + 2;
					i = end <= i ? sql.Length : end;
					continue;
				}
				if (c == '\'' || (c == 'N' || c == 'n') && next == '\'')
				{
					StringBuilder text = new StringBuilder();
					for (end = c == '\'' ? i + 1 : i + 2; end < sql.Length; end++)
					{
						if (sql[end] == '\'' && (end + 1 >= sql.Length || sql[end + 1] != '\''))
							break;
						text.Append(sql[end]);
						end += sql[end] == '\'' ? 1 : 0;
					}
					tokens.Add(new TSqlNode('s', text.ToString()));
					i = end + 1;
					continue;
				}
				if (c == '[' || c == '"')
				{
					end = sql.IndexOf(c == '[' ? ']' : '"', i + 1);
					end = end < 0 ? sql.Length : end;
					tokens.Add(new TSqlNode('q', sql.Substring(i + 1, end - i - 1)));
					i = end + 1;
					continue;
				}
				if (char.IsDigit(c) || c == '.' && char.IsDigit(next))
					for (kind = 'n'; end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '.'); end++) ;
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
					for (kind = 'w'; end < sql.Length && (char.IsLetterOrDigit(sql[end]) || "_@#$".IndexOf(sql[end]) >= 0); end++) ;
				else if (end < sql.Length && Operators.Contains(sql.Substring(i, 2)))
					end++;
				tokens.Add(new TSqlNode(kind, sql.Substring(i, end - i)));
				i = end;
			}
			// dbo. is removed together with any database name before it (db.dbo.T becomes T), so a
			// name in another database resolves in this file.
			for (int i = 0; i + 1 < tokens.Count; i++)
				if (tokens[i].Kind != 's' && tokens[i].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && tokens[i + 1].Is("."))
				{
					int start = i > 0 && tokens[i - 1].Is(".") ? (i > 1 && tokens[i - 2].IsName ? i - 2 : i - 1) : i;
					tokens.RemoveRange(start, i + 2 - start);
					i = start - 1;
				}
			return tokens;
		}

		/// <summary>Statements end at ';', at GO, or where a keyword starts another (T-SQL needs no ';').</summary>
		private static List<List<TSqlNode>> Split(List<TSqlNode> tokens)
		{
			List<List<TSqlNode>> statements = new List<List<TSqlNode>>();
			List<TSqlNode> current = new List<TSqlNode>();
			int depth = 0;
			foreach (TSqlNode token in tokens)
			{
				depth += token.Is("(") ? 1 : token.Is(")") ? -1 : 0;
				// SQL Server itself rejects GO, which only client tools split on; here it splits
				// statements, but DECLAREd variables stay for the rest of the batch.
				bool separator = token.Is(";") || token.Is("GO");
				if (depth == 0 && current.Count > 0 && (separator || StartsStatement(token, current)))
				{
					statements.Add(current);
					current = new List<TSqlNode>();
				}
				if (!separator)
					current.Add(token);
			}
			if (current.Count > 0)
				statements.Add(current);
			return statements;
		}

		private static bool StartsStatement(TSqlNode token, List<TSqlNode> current)
		{
			string first = current[0].Text.ToUpperInvariant();
			TSqlNode previous = current[current.Count - 1];
			switch (token.Kind == 'w' ? token.Text.ToUpperInvariant() : "")
			{
				case "SELECT":
					return !(previous.Is("UNION") || previous.Is("ALL") || previous.Is("EXCEPT") || previous.Is("INTERSECT") || first == "CREATE" || first == "WITH"
						|| first == "INSERT" && !current.Exists(x => x.Is("SELECT") || x.Is("VALUES")));
				case "SET":
					return first != "UPDATE" || current.Exists(x => x.Is("SET"));
				case "DROP":
					return first != "ALTER";
				case "INSERT": case "UPDATE": case "DELETE": case "DECLARE": case "BACKUP": case "BEGIN": case "COMMIT": case "ROLLBACK":
				case "CREATE": case "ALTER": case "EXEC": case "EXECUTE": case "TRUNCATE": case "PRINT": case "USE":
					return true;
			}
			return false;
		}

		private static List<TSqlNode> Tree(List<TSqlNode> tokens)
		{
			int start = 0;
			return Build(tokens, ref start, null);
		}

		/// <summary>Makes ( ... ) and CASE ... END groups; a name followed by ( ... ) becomes a function call.</summary>
		private static List<TSqlNode> Build(List<TSqlNode> tokens, ref int i, string closer)
		{
			List<TSqlNode> items = new List<TSqlNode>();
			while (i < tokens.Count)
			{
				TSqlNode token = tokens[i++];
				TSqlNode last = items.Count > 0 ? items[items.Count - 1] : null;
				if (token.Is(closer))
					return items;
				if (token.Is("CASE"))
					items.Add(new TSqlNode('c', "CASE", Build(tokens, ref i, "END")));
				else if (!token.Is("("))
					items.Add(token);
				else if (last != null && last.Kind == 'w' && !last.Text.StartsWith("@") && (!Keywords.Contains(last.Text) || last.Is("LEFT") || last.Is("RIGHT")))
				{
					last.Kind = 'f';
					last.Items = Build(tokens, ref i, ")");
				}
				else
					items.Add(new TSqlNode('g', "(", Build(tokens, ref i, ")")));
			}
			return items;
		}

		private void ScanTables(List<TSqlNode> items)
		{
			for (int i = 0; i < items.Count; i++)
			{
				if (items[i].Items != null)
					ScanTables(items[i].Items);
				if (i + 1 < items.Count && (items[i].Is("FROM") || items[i].Is("JOIN") || items[i].Is("UPDATE") || items[i].Is("INTO"))
					&& (items[i + 1].IsName || items[i + 1].Kind == 'f') && columnTypes != null && columnTypes(items[i + 1].Text) != null)
				{
					string table = items[i + 1].Text;
					tables.Add(table);
					aliases[table] = table;
					int alias = i + 2 < items.Count && items[i + 2].Is("AS") ? i + 3 : i + 2;
					if (alias < items.Count && items[alias].IsName)
						aliases[items[alias].Text] = table;
				}
			}
		}

		/// <summary>Rewrites one level (a statement, a group, a CASE, a call's arguments), its groups first.</summary>
		private void Level(List<TSqlNode> items)
		{
			foreach (TSqlNode node in items)
				if (node.Items != null)
					Level(node.Items);
			for (int i = 0; i < items.Count; i++)
			{
				if (!items[i].Is("SELECT"))
					continue;
				int start = i + 1 < items.Count && (items[i + 1].Is("DISTINCT") || items[i + 1].Is("ALL")) ? i + 2 : i + 1;
				if (start + 1 < items.Count && items[start].Is("TOP"))
				{
					TSqlNode count = items[start + 1];
					// TOP n PERCENT loses PERCENT and keeps n rows, not n percent of them.
					items.RemoveRange(start, start + 2 < items.Count && items[start + 2].Is("PERCENT") ? 3 : 2);
					items.Add(new TSqlNode('w', "LIMIT"));
					items.Add(count);
				}
				while (start < items.Count)
				{
					int end = start;
					while (end < items.Count && !items[end].Is(",") && !new[] { "FROM", "INTO", "WHERE", "GROUP", "ORDER", "UNION", "HAVING", "LIMIT" }.Any(items[end].Is))
						end++;
					if (end - start > 2 && items[start].IsName && !items[start].Text.StartsWith("@") && items[start + 1].Is("="))
					{
						TSqlNode alias = items[start];
						items.RemoveRange(start, 2);
						items.Insert(end - 2, new TSqlNode('w', "AS"));
						items.Insert(end - 1, alias);
					}
					if (end >= items.Count || !items[end].Is(","))
						break;
					start = end + 1;
				}
			}
			Chains(items);
		}

		/// <summary>A '+' chain with a text operand is concatenation: '||', each operand IFNULL(x,'') after CONCAT_NULL_YIELDS_NULL OFF.</summary>
		private void Chains(List<TSqlNode> items)
		{
			int start = 0;
			for (int i = 0; i <= items.Count; i++)
			{
				if (i < items.Count && !IsDelimiter(items[i]))
					continue;
				List<int> operators = new List<int>();
				for (int k = start + 1; k < i; k++)
					if ((items[k].Is("+") || items[k].Is("-")) && items[k - 1].Kind != 'o')
						operators.Add(k);
				// SQL Server converts text to a number when a number meets it in '+' (so 'a' + 1
				// fails); here any text operand makes the whole chain concatenation.
				if (operators.Count > 0 && Enumerable.Range(0, operators.Count + 1).Any(n => IsTextTerm(items, n == 0 ? start : operators[n - 1] + 1)))
				{
					foreach (int k in operators)
						if (items[k].Is("+"))
							items[k].Text = "||";
					for (int n = 0; nullConcatenatesAsEmpty && n <= operators.Count; n++)
					{
						TSqlNode first = items[n == 0 ? start : operators[n - 1] + 1], last = items[n == operators.Count ? i - 1 : operators[n] - 1];
						if (first == last && first.Kind == 's')
							continue;
						first.Pre = "IFNULL(" + first.Pre;
						last.Post += ",'')";
					}
				}
				start = i + 1;
			}
		}

		private static bool IsDelimiter(TSqlNode node)
		{
			return node.Kind == 'o' && new[] { ",", ";", "=", "<", ">", "<=", ">=", "<>", "!=" }.Contains(node.Text) || node.Kind == 'w' && Keywords.Contains(node.Text);
		}

		private bool IsTextTerm(List<TSqlNode> items, int start)
		{
			for (int k = start + 1; k < items.Count && !IsDelimiter(items[k]) && !items[k].Is("+") && !items[k].Is("-"); k++)
				if (items[k].Is("*") || items[k].Is("/") || items[k].Is("%"))
					return false;
			if (start + 2 < items.Count && items[start + 1].Is(".") && items[start].Kind != 'o')
				return IsTextColumn(items[start].Text, items[start + 2].Text);
			return start < items.Count && IsText(items[start]);
		}

		private bool IsTextSegment(List<TSqlNode> items, int start)
		{
			start += start < items.Count && items[start].Is("DISTINCT") ? 1 : 0;
			int end = start;
			while (end < items.Count && !IsDelimiter(items[end]))
				end++;
			List<TSqlNode> segment = items.GetRange(start, end - start);
			return segment.Exists(x => x.Is("||")) || segment.Count > 0 && !segment.Skip(1).Any(x => x.Is("+") || x.Is("-")) && IsTextTerm(items, start);
		}

		private bool IsText(TSqlNode node)
		{
			string type;
			object value;
			switch (node.Kind)
			{
				case 's':
					return true;
				case 'w':
				case 'q':
					if (node.Text.StartsWith("@"))
						return variableTypes.TryGetValue(node.Text, out type) ? IsTextType(type) : parameters.TryGetValue(node.Text, out value) && value is string;
					return node.IsName && IsTextColumn(null, node.Text);
				case 'g':
					return IsTextSegment(node.Items, node.Items.Count > 0 && node.Items[0].Is("SELECT") ? 1 : 0);
				case 'c':
					return Enumerable.Range(0, node.Items.Count).Any(k => (node.Items[k].Is("THEN") || node.Items[k].Is("ELSE")) && IsTextSegment(node.Items, k + 1));
				case 'f':
					List<List<TSqlNode>> arguments = Arguments(node.Items);
					switch (node.Text.ToUpperInvariant())
					{
						case "ISNULL": case "COALESCE": case "NULLIF": case "IIF": case "MAX": case "MIN":
							return arguments.Exists(x => IsTextSegment(x, 0));
						case "CONVERT":
							return arguments.Count > 0 && arguments[0].Count > 0 && IsTextType(arguments[0][0].Text);
						case "CAST":
							return node.Items.Count > 0 && IsTextType(node.Items[node.Items.Count - 1].Text);
					}
					return TextFunctions.Contains(node.Text);
			}
			return false;
		}

		private bool IsTextColumn(string alias, string column)
		{
			string table, type;
			IDictionary<string, string> columns;
			if (columnTypes == null)
				return false;
			if (alias != null && (columns = columnTypes(aliases.TryGetValue(alias, out table) ? table : alias)) != null && columns.TryGetValue(column, out type))
				return IsTextType(type);
			foreach (string name in tables)
				if ((columns = columnTypes(name)) != null && columns.TryGetValue(column, out type))
					return IsTextType(type);
			return false;
		}

		private static bool IsTextType(string type)
		{
			type = type.ToUpperInvariant();
			return type.Contains("CHAR") || type.Contains("TEXT") || type.Contains("CLOB");
		}

		private static string NormalDate(string text)
		{
			Match date = DateLiteral.Match(text);
			return !date.Success ? text : date.Groups[1].Value + " " + (date.Groups[2].Success ? date.Groups[2].Value : "00:00") + (date.Groups[3].Success ? date.Groups[3].Value : ":00");
		}

		/// <summary>CREATE TABLE / ALTER TABLE ADD: an INT key or IDENTITY becomes INTEGER PRIMARY KEY (the rowid), DECIMAL keeps
		/// REAL values (so division is not integer division), text compares without case like SQL Server, (MAX) goes.</summary>
		private void Table(List<TSqlNode> items)
		{
			items.RemoveAll(x => x.Is("CLUSTERED") || x.Is("NONCLUSTERED"));
			int add = items.FindIndex(x => x.Is("ADD"));
			TSqlNode body = items.Find(x => x.Items != null);
			if (!items[1].Is("TABLE") || items[0].Is("ALTER") && add < 0 || items[0].Is("CREATE") && body == null)
				return;
			if (items[0].Is("ALTER"))
			{
				List<TSqlNode> column = items.GetRange(add + 1, items.Count - add - 1);
				Column(column);
				items.RemoveRange(add + 1, items.Count - add - 1);
				items.AddRange(column);
				return;
			}
			List<List<TSqlNode>> columns = Arguments(body.Items);
			if (columns.Aggregate(false, (identity, column) => Column(column) | identity))
				columns.RemoveAll(x => x[0].Is("PRIMARY") || x[0].Is("CONSTRAINT") && x.Exists(y => y.Is("PRIMARY")));
			body.Items = Join(columns);
		}

		private static bool Column(List<TSqlNode> column)
		{
			column.RemoveAll(x => x.Is("CLUSTERED") || x.Is("NONCLUSTERED"));
			if (column.Count < 2 || new[] { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" }.Any(column[0].Is))
				return false;
			TSqlNode type = column[1];
			string name = type.Text.ToUpperInvariant();
			bool identity = column.RemoveAll(x => x.Text.Equals("IDENTITY", StringComparison.OrdinalIgnoreCase)) > 0, key = column.Exists(x => x.Is("PRIMARY"));
			// The INTEGER PRIMARY KEY aliases the rowid: any IDENTITY seed and increment are
			// dropped, SQLite fills a missing or NULL key with the largest rowid plus one, so
			// deleting the newest row lets its number come back, which SQL Server's IDENTITY does
			// not do, and a plain INT key is filled the same way where SQL Server rejects NULL.
			if ((identity || key) && name.Contains("INT"))
			{
				column[1] = new TSqlNode('w', "INTEGER");
				if (!key)
					column.AddRange(new[] { new TSqlNode('w', "PRIMARY"), new TSqlNode('w', "KEY") });
				return identity;
			}
			// Stored as REAL, so values are binary floating point with about 15 digits, not the
			// exact DECIMAL or MONEY of SQL Server.
			if (name == "DECIMAL" || name == "NUMERIC" || name == "MONEY" || name == "SMALLMONEY")
				type.Text += " REAL";
			if (type.Items != null && type.Items.Count == 1 && type.Items[0].Is("MAX"))
			{
				type.Kind = 'w';
				type.Items = null;
			}
			// SQLite's NOCASE folds only ASCII letters, so 'É' and 'é' differ, where SQL Server's
			// default case-insensitive collations match them.
			if (IsTextType(name) && !column.Exists(x => x.Is("COLLATE")))
				column.AddRange(new[] { new TSqlNode('w', "COLLATE"), new TSqlNode('w', "NOCASE") });
			int value = column.FindIndex(x => x.Is("DEFAULT")) + 1;
			if (value > 0 && value < column.Count && column[value].Kind == 'f')
			{
				column[value].Pre = "(";
				column[value].Post = ")";
			}
			return false;
		}

		/// <summary>UPDATE a SET a.x = e FROM T a JOIN ... WHERE ... becomes UPDATE T AS tsql_target SET x = tsql_from.tsql0
		/// FROM (SELECT a.rowid AS tsql_rowid, (e) AS tsql0 FROM T a JOIN ... WHERE ...) AS tsql_from WHERE the rowids match.</summary>
		private void Update(List<TSqlNode> items)
		{
			int set = items.FindIndex(x => x.Is("SET"));
			for (int i = set + 1; set > 0 && i + 3 < items.Count && !items[i].Is("FROM") && !items[i].Is("WHERE"); i++)
				if ((items[i - 1].Is("SET") || items[i - 1].Is(",")) && items[i + 1].Is(".") && items[i + 3].Is("="))
					items.RemoveRange(i, 2);
			int from = items.FindIndex(x => x.Is("FROM")), where = items.FindIndex(x => x.Is("WHERE"));
			TSqlNode alias = null, table = from < 0 ? null : FindTable(items.GetRange(from + 1, (where < 0 ? items.Count : where) - from - 1), items[1].Text, out alias);
			if (table == null)
				return;
			List<TSqlNode> select = new List<TSqlNode> { new TSqlNode('w', "SELECT"), new TSqlNode('r', Emit(alias) + ".rowid AS tsql_rowid") };
			List<TSqlNode> result = new List<TSqlNode> { items[0], table, new TSqlNode('r', "AS tsql_target SET") };
			List<List<TSqlNode>> assignments = Arguments(items.GetRange(set + 1, from - set - 1));
			for (int i = 0; i < assignments.Count; i++)
			{
				int equals = assignments[i].FindIndex(x => x.Is("="));
				if (i > 0)
					result.Add(new TSqlNode('o', ","));
				result.Add(new TSqlNode('r', Emit(assignments[i][0]) + " = tsql_from.tsql" + i));
				select.AddRange(new[] { new TSqlNode('o', ","), new TSqlNode('g', "(", assignments[i].GetRange(equals + 1, assignments[i].Count - equals - 1)),
					new TSqlNode('r', "AS tsql" + i) });
			}
			select.AddRange(items.GetRange(from, items.Count - from));
			items.Clear();
			items.AddRange(result);
			items.AddRange(new[] { new TSqlNode('w', "FROM"), new TSqlNode('g', "(", select), new TSqlNode('r', "AS tsql_from WHERE tsql_target.rowid = tsql_from.tsql_rowid") });
		}

		/// <summary>DELETE a FROM T a JOIN ... WHERE ... becomes DELETE FROM T WHERE rowid IN (SELECT a.rowid FROM T a JOIN ... WHERE ...).</summary>
		private void Delete(List<TSqlNode> items)
		{
			int target = items[1].Is("FROM") ? 2 : 1, from = items.FindIndex(target + 1, x => x.Is("FROM"));
			TSqlNode alias = null, table = from < 0 ? null : FindTable(items.GetRange(from + 1, items.Count - from - 1), items[target].Text, out alias);
			if (table == null)
			{
				if (target == 1 && from < 0)
					items.Insert(1, new TSqlNode('w', "FROM"));
				return;
			}
			List<TSqlNode> select = new List<TSqlNode> { new TSqlNode('w', "SELECT"), new TSqlNode('r', Emit(alias) + ".rowid") };
			select.AddRange(items.GetRange(from, items.Count - from));
			items.Clear();
			items.AddRange(new[] { new TSqlNode('w', "DELETE"), new TSqlNode('w', "FROM"), table, new TSqlNode('w', "WHERE"),
				new TSqlNode('w', "rowid"), new TSqlNode('w', "IN"), new TSqlNode('g', "(", select) });
		}

		/// <summary>The table in a FROM list named target by alias or by name; alias is its alias, or the table itself.</summary>
		private static TSqlNode FindTable(List<TSqlNode> from, string target, out TSqlNode alias)
		{
			for (int i = 0; i < from.Count; i++)
			{
				alias = i + 2 < from.Count && from[i + 1].Is("AS") ? from[i + 2] : i + 1 < from.Count && from[i + 1].IsName ? from[i + 1] : from[i];
				if ((i == 0 || from[i - 1].Is("JOIN") || from[i - 1].Is(",")) && from[i].IsName
					&& (from[i].Text.Equals(target, StringComparison.OrdinalIgnoreCase) || alias.Text.Equals(target, StringComparison.OrdinalIgnoreCase)))
					return from[i];
			}
			alias = null;
			return null;
		}

		private static List<List<TSqlNode>> Arguments(List<TSqlNode> items)
		{
			List<List<TSqlNode>> arguments = new List<List<TSqlNode>>();
			foreach (TSqlNode node in items)
			{
				if (arguments.Count == 0 || node.Is(","))
					arguments.Add(new List<TSqlNode>());
				if (!node.Is(","))
					arguments[arguments.Count - 1].Add(node);
			}
			return arguments;
		}

		private static List<TSqlNode> Join(List<List<TSqlNode>> lists)
		{
			List<TSqlNode> items = new List<TSqlNode>();
			foreach (List<TSqlNode> list in lists)
			{
				if (items.Count > 0)
					items.Add(new TSqlNode('o', ","));
				items.AddRange(list);
			}
			return items;
		}

		private string Emit(List<TSqlNode> items)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < items.Count; i++)
			{
				if (i > 0 && !items[i].Is(".") && !items[i].Is(",") && !items[i - 1].Is("."))
					text.Append(' ');
				text.Append(Emit(items[i]));
			}
			return text.ToString();
		}

		private string Emit(TSqlNode node)
		{
			string text = node.Text;
			switch (node.Kind)
			{
				case 's': text = "'" + NormalDate(text).Replace("'", "''") + "'"; break;
				case 'q': text = "\"" + text + "\""; break;
				case 'g': text = "(" + Emit(node.Items) + ")"; break;
				case 'c': text = "CASE " + Emit(node.Items) + " END"; break;
				case 'f': text = Function(node); break;
				// @@ROWCOUNT becomes changes(), which counts only rows an INSERT, UPDATE or DELETE
				// changed; SQL Server also sets it after a SELECT.
				case 'w':
					if (variables.ContainsKey(text))
						text = variables[text];
					else if (text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
						text = "last_insert_rowid()";
					else if (text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase))
						text = "changes()";
					else if (text.Equals("CURRENT_TIMESTAMP", StringComparison.OrdinalIgnoreCase))
						text = Now;
					break;
			}
			return node.Pre + text + node.Post;
		}

		private string Function(TSqlNode node)
		{
			string name = node.Text.ToUpperInvariant();
			List<List<TSqlNode>> arguments = Arguments(node.Items);
			List<string> a = arguments.ConvertAll(Emit);
			switch (name)
			{
				// IFNULL keeps the replacement as it is, where SQL Server's ISNULL converts it to
				// the first argument's type, truncating longer text.
				case "ISNULL": return "IFNULL(" + string.Join(", ", a) + ")";
				case "LEN": return "length(rtrim(" + a[0] + "))";
				// SQLite's length() counts characters of text, where DATALENGTH counts bytes (two
				// per character for NVARCHAR).
				case "DATALENGTH": return "length(" + a[0] + ")";
				case "CHARINDEX": return a.Count == 2 ? "instr(lower(" + a[1] + "), lower(" + a[0] + "))" : Call(name, a);
				case "GETDATE": case "SYSDATETIME": return Now;
				case "GETUTCDATE": return "datetime('now')";
				// IDENT_CURRENT's table argument is dropped: both give the connection's last
				// inserted rowid in any table, where SQL Server's IDENT_CURRENT is per table and
				// SCOPE_IDENTITY per scope.
				case "SCOPE_IDENTITY": case "IDENT_CURRENT": return "last_insert_rowid()";
				case "LEFT": return "substr(" + a[0] + ", 1, " + a[1] + ")";
				case "SUBSTRING": return "substr(" + string.Join(", ", a) + ")";
				case "FORMAT": case "RIGHT": case "ISNUMERIC": case "NEWID": return Call(name, a);
				case "YEAR": case "MONTH": case "DAY":
					a.Insert(0, "'" + name + "'");
					return Call("DATEPART", a);
				case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
					a[0] = "'" + arguments[0][0].Text + "'";
					return Call(name, a);
				case "CONVERT":
					return Convert(arguments[0], a[1], a.Count > 2 ? a[2] : "NULL");
				case "CAST":
					int type = node.Items.FindLastIndex(x => x.Is("AS"));
					return Convert(node.Items.GetRange(type + 1, node.Items.Count - type - 1), Emit(node.Items.GetRange(0, type)), "NULL");
			}
			return node.Text + "(" + string.Join(", ", a) + ")";
		}

		private string Convert(List<TSqlNode> type, string value, string style)
		{
			string name = type[0].Text.ToUpperInvariant();
			List<string> size = type[0].Items == null ? new List<string>() : Arguments(type[0].Items).ConvertAll(Emit);
			if (IsTextType(name))
				return Call("VARCHAR", new List<string> { value, style, size.Count > 0 && !size[0].Equals("MAX", StringComparison.OrdinalIgnoreCase) ? size[0] : "NULL" });
			switch (name)
			{
				// SQLite's CAST takes the leading number of any text ('1.5x' gives 1), where SQL
				// Server raises a conversion error.
				case "INT": case "INTEGER": case "BIGINT": case "SMALLINT": case "TINYINT": return "CAST(" + value + " AS INTEGER)";
				case "DECIMAL": case "NUMERIC": return "ROUND(CAST(" + value + " AS REAL), " + (size.Count > 1 ? size[1] : "0") + ")";
				case "MONEY": case "SMALLMONEY": return "ROUND(CAST(" + value + " AS REAL), 4)";
				case "FLOAT": case "REAL": return "CAST(" + value + " AS REAL)";
				// Text such as 'true' casts to 0 here and so gives false, where SQL Server
				// converts 'TRUE' to 1.
				case "BIT": return "(CAST(" + value + " AS REAL) <> 0)";
				case "DATE": case "DATETIME": case "SMALLDATETIME": case "DATETIME2": return Call(name == "DATE" ? name : "DATETIME", new List<string> { value, style });
			}
			return value;
		}

		private static string Call(string name, List<string> arguments)
		{
			return "TSQL('" + name + "'" + string.Concat(arguments.Select(x => ", " + x)) + ")";
		}
	}
}
