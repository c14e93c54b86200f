/*
 * Turns Transact-SQL into HTML in one left-to-right scan. Comments, quoted strings and bracketed
 * names are taken whole, runs of word characters are looked up in a colour table, and any other
 * character is encoded on its own. The table is a static ternary search tree that the first
 * constructor fills and every instance shares. A last step, chosen by EscapeBlankSpaces, either
 * moves whitespace between spans or turns line breaks into BR tags.
 */
namespace Tellavan.DtsDocLib
{
	using System;
	using System.Text;
	using System.Text.RegularExpressions;
	using Tellavan.Tst;

	/// <summary>
	/// Highlights Transact-SQL: keywords and types in blue, built-in functions in magenta,
	/// comments in green and strings in red. Keywords match in any case.
	/// </summary>
	public class SyntaxHighlighterSQL : ISyntaxHighlighter
	{
		/// <summary>
		/// Both lists must stay lowercase, because Highlight lowercases each word before the
		/// lookup. A word in both lists would make TstDictionary.Add throw on the first
		/// construction.
		/// </summary>
		const string keywords="add|all|alter|and|any|as|asc|authorization|backup|begin|between|break|browse|bulk|by|cascade|case|check|checkpoint|close|clustered|collate|column|commit|compute|constraint|contains|containstable|continue|create|cross|current|cursor|database|dbcc|deallocate|declare|default|delete|deny|desc|disk|distinct|distributed|drop|dump|else|end|errlvl|escape|except|exec|execute|exists|exit|fetch|file|fillfactor|for|foreign|freetext|freetexttable|from|full|function|goto|grant|group|having|holdlock|identity|identity_insert|identitycol|if|in|index|inner|insert|intersect|into|is|join|key|kill|like|lineno|load|national|nocheck|nocount|nolock|nonclustered|not|null|of|off|offsets|on|open|opendatasource|openquery|openrowset|openxml|option|or|order|outer|output|over|percent|plan|primary|print|proc|procedure|public|raiserror|read|readtext|reconfigure|references|replication|restore|restrict|return|returns|revoke|rollback|rowcount|rowguidcol|rule|save|schema|select|set|setuser|shutdown|some|statistics|table|textsize|then|to|top|tran|transaction|trigger|truncate|union|unique|update|updatetext|use|values|varying|view|waitfor|when|where|while|with|writetext|bigint|binary|bit|char|datetime|decimal|float|image|int|money|nchar|ntext|numeric|nvarchar|real|smalldatetime|smallint|smallmoney|sql_variant|text|timestamp|tinyint|uniqueidentifier|varbinary|varchar";
		const string keyword_functions="abs|ascii|avg|cast|ceiling|charindex|coalesce|convert|count|current_timestamp|current_user|datalength|dateadd|datediff|datename|datepart|day|db_id|db_name|floor|getdate|getutcdate|host_name|isdate|isnull|isnumeric|left|len|lower|ltrim|max|min|month|newid|nullif|object_id|object_name|patindex|power|quotename|replace|replicate|reverse|right|round|rtrim|session_user|sign|soundex|space|str|stuff|substring|sum|suser_sname|system_user|upper|user|user_name|year|@@error|@@fetch_status|@@identity|@@rowcount|@@servername|@@spid|@@trancount|@@version";

		/// <summary>
		/// True keeps line breaks and moves whitespace that lies between two spans inside the first
		/// span; false replaces each Environment.NewLine with a BR tag instead.
		/// </summary>
		public bool EscapeBlankSpaces=true;

		static TstDictionary dic=null;
		/// <summary>
		/// The replacement puts the captured whitespace before the closing tag, so "&lt;/font&gt;
		/// &lt;font" becomes " &lt;/font&gt;&lt;font".
		/// </summary>
		static Regex re0=new Regex(@"</font>(?<sp>\s*)<font",RegexOptions.Singleline);
		static Regex re1=new Regex(@"</font>\r\n<font",RegexOptions.Singleline);

		/// <summary>
		/// Fills the static word table on the first construction. The values are the colours.
		/// </summary>
		public SyntaxHighlighterSQL()
		{
			if (dic!=null)
				return;
			TstDictionary d=new TstDictionary();
			foreach (string word in keywords.Split('|'))
				d.Add(word,"#0000ff");
			foreach (string word in keyword_functions.Split('|'))
				d.Add(word,"#ff00ff");
			dic=d;
		}

		private static void AppendSpan(StringBuilder sb, string color, string s)
		{
			sb.Append("<font color=\""+color+"\">");
			SyntaxHighlighterVBS.AppendEncoded(sb,s);
			sb.Append("</font>");
		}

		static bool IsWordChar(char c)
		{
			return Char.IsLetterOrDigit(c) || c=='_' || c=='@' || c=='#' || c=='$';
		}

		public string Highlight(string originalText)
		{
			// The sentinel and the demo cut are the same as in SyntaxHighlighterVBS.
			string text=SyntaxHighlighterVBS.GetTextToHighlight(originalText);
			// Stops before the sentinel, so text[i+1] always exists.
			int n=text.Length-1;
			StringBuilder str=new StringBuilder();
			for (int i=0;i<n;i++)
			{
				// The scan stops at CR, LF or the sentinel, and i-- hands the line end back to the
				// loop to encode. Example: "-- x" followed by CR LF gives a green "-- x", then CR
				// and LF as plain text.
				if (text[i]=='-' && text[i+1]=='-') // line comment, up to the line end
				{
					int start=i;
					while (i<n && text[i]!='\r' && text[i]!='\n')
						i++;
					AppendSpan(str,"#00bb00",text.Substring(start,i-start));
					i--;
					continue;
				}
				if (text[i]=='/' && text[i+1]=='*') // block comment
				{
					int end=text.IndexOf("*/",i+2);
					end= end<0 ? n : Math.Min(end+2,n);
					AppendSpan(str,"#00bb00",text.Substring(i,end-i));
					i=end-1;
					continue;
				}
				if (text[i]=='\'') // string; a doubled quote stays inside
				{
					int start=i;
					// A quote followed by a second quote is passed over; text[i+1] exists because
					// i<n. Example: 'it''s' skips the pair at 3 and 4 and stops at 6, so the span
					// holds all seven characters.
					for (i++;i<n;i++)
						if (text[i]=='\'')
						{
							if (text[i+1]!='\'')
								break;
							i++;
						}
					int end=Math.Min(i+1,n);
					AppendSpan(str,"#bb0000",text.Substring(start,end-start));
					i=end-1;
					continue;
				}
				if (text[i]=='[') // bracketed names are copied uncoloured
				{
					// Copying the bracketed name whole keeps words such as [order] from being
					// coloured. An unclosed bracket runs to the sentinel.
					int end=text.IndexOf(']',i);
					end= end<0 ? n : Math.Min(end+1,n);
					SyntaxHighlighterVBS.AppendEncoded(str,text.Substring(i,end-i));
					i=end-1;
					continue;
				}
				if (IsWordChar(text[i]))
				{
					int start=i;
					while (i<n && IsWordChar(text[i]))
						i++;
					string s1=text.Substring(start,i-start);
					// Only the lookup is lowercased; the output keeps the source case, so SELECT
					// and select are both coloured blue.
					string color=(string)dic[s1.ToLower()];
					str.Append(color==null ? s1 : "<font color=\""+color+"\">"+s1);
					// A following space goes inside the span; any other character is scanned on
					// its own.
					if (color!=null && text[i]==' ')
						str.Append(" </font>");
					else
					{
						if (color!=null)
							str.Append("</font>");
						i--;
					}
					continue;
				}
				SyntaxHighlighterVBS.AppendEncoded(str,text[i].ToString());
			}

			if (EscapeBlankSpaces)
			{
				text=re0.Replace(str.ToString(),"${sp}</font><font");
				text=re1.Replace(text,"\r\n</font><font");
				return text;
			}
			// Only this branch adds BR tags; a bare LF that does not form Environment.NewLine
			// stays as it is.
			str.Replace(Environment.NewLine,"<BR />");
			return str.ToString();
		}
	}
}
