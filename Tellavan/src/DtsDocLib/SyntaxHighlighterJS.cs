namespace Tellavan.DtsDocLib
{
	using System;
	using System.Text;
	using System.Text.RegularExpressions;
	using Tellavan.Tst;

	/// <summary>
	/// Highlights JScript: keywords and built-in objects in blue, comments in green and
	/// strings in red. Keywords match only in their own case.
	/// </summary>
	public class SyntaxHighlighterJS : ISyntaxHighlighter
	{
		const string keywords="break|case|catch|class|const|continue|debugger|default|delete|do|else|enum|export|extends|false|finally|for|function|if|import|in|instanceof|new|null|return|super|switch|this|throw|true|try|typeof|var|void|while|with";
		const string keyword_functions="ActiveXObject|Array|Boolean|Date|Enumerator|Error|Function|GetObject|Infinity|Math|NaN|Number|Object|RegExp|String|VBArray|escape|eval|isFinite|isNaN|parseFloat|parseInt|undefined|unescape";

		public bool EscapeBlankSpaces=true;

		static TstDictionary dic=null;
		static Regex re0=new Regex(@"</font>(?<sp>\s*)<font",RegexOptions.Singleline);
		static Regex re1=new Regex(@"</font>\r\n<font",RegexOptions.Singleline);

		/// <summary>
		/// Fills the static word table on the first construction. The values are the colours.
		/// </summary>
		public SyntaxHighlighterJS()
		{
			if (dic!=null)
				return;
			TstDictionary d=new TstDictionary();
			foreach (string word in keywords.Split('|'))
				d.Add(word,"#0000ff");
			foreach (string word in keyword_functions.Split('|'))
				d.Add(word,"#0000ff");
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
			return Char.IsLetterOrDigit(c) || c=='_' || c=='$';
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
				if (text[i]=='/' && text[i+1]=='/') // line comment, up to the line end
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
				if (text[i]=='"' || text[i]=='\'') // string; a backslash escapes the next character
				{
					int start=i;
					char quote=text[i];
					for (i++;i<n && text[i]!=quote;i++)
						if (text[i]=='\\')
							i++;
					int end=Math.Min(i+1,n);
					AppendSpan(str,"#bb0000",text.Substring(start,end-start));
					i=end-1;
					continue;
				}
				if (IsWordChar(text[i]))
				{
					int start=i;
					while (i<n && IsWordChar(text[i]))
						i++;
					string s1=text.Substring(start,i-start);
					string color=(string)dic[s1];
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
				// Moves whitespace between adjacent spans inside the earlier span.
				text=re0.Replace(str.ToString(),"${sp}</font><font");
				text=re1.Replace(text,"\r\n</font><font");
				return text;
			}
			str.Replace(Environment.NewLine,"<BR />");
			return str.ToString();
		}
	}
}
