// Stand-in for SQL Server (part of stubs/SqlServer): one token of T-SQL, or a group of them,
// as TSqlTranslator reads and rewrites it.
using System;
using System.Collections.Generic;

namespace SqlServer
{
	internal class TSqlNode
	{
		/// <summary>w word, q [quoted] name, s string, n number, o operator, r SQLite text, g ( group ), c CASE group, f function call.</summary>
		public char Kind;
		public string Text;
		public List<TSqlNode> Items;
		public string Pre = "", Post = "";

		public TSqlNode(char kind, string text, List<TSqlNode> items = null)
		{
			Kind = kind;
			Text = text;
			Items = items;
		}

		public bool Is(string word)
		{
			return (Kind == 'w' || Kind == 'o') && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
		}

		public bool IsName
		{
			get { return Kind == 'q' || Kind == 'w' && !TSqlTranslator.Keywords.Contains(Text); }
		}
	}
}
