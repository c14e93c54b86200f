/*
 * Turns VBScript source into HTML by wrapping comments, string literals and known words in font
 * tags of fixed colours and escaping HTML-special characters. The first constructor call fills a
 * static dictionary, shared by every instance, from three pipe-separated word lists. Highlight
 * first passes the input through GetTextToHighlight, then scans it one character at a time. Last,
 * it either moves whitespace between adjacent spans or turns newlines into BR tags.
 */
namespace Tellavan.DtsDocLib
{
	using System;
	using System.Text;
	using System.Text.RegularExpressions;
	using Tellavan.Tst;

	//kw | functton | constant
	
	public class SyntaxHighlighterVBS : ISyntaxHighlighter
	{
		
			
		const string keywords="and|as|call|case|class|const|dim|do|each|else|elseif|empty|end|eqv|erase|error|execute|exit|explicit|for|function|get|goto|if|imp|is|let|loop|mod|next|new|not|nothing|null|on|option|or|private|property|public|randomize|redim|rem|resume|select|set|stop|sub|then|to|until|wend|while|with";
		const string keyword_functions="abs|array|asc|atn|cbool|cbyte|ccur|cdate|cdbl|chr|cint|clng|cos|createobject|csng|cstr|date|dateadd|datediff|datepart|dateserial|datevalue|day|eval|exp|filter|fix|formatcurrency|formatdatetime|formatnumber|formatpercent|getobject|getref|hex|hour|inputbox|instr|instrrev|int|isarray|isdate|isempty|isnull|isnumeric|isobject|join|lbound|lcase|left|len|loadpicture|log|ltrim|mid|minute|month|monthname|msgbox|now|oct|replace|rgb|right|rnd|round|rtrim|scriptengine|scriptenginebuildversion|scriptenginemajorversion|scriptengineminorversion|second|sgn|sin|space|split|sqr|strcomp|string|strreverse|tan|time|timer|timeserial|timevalue|trim|typename|ubound|ucase|vartype|weekday|weekdayname|year";
		const string keywords_constants="false|true|vbabort|vbabortretryignore|vbapplicationmodal|vbarray|vbbinarycompare|vbblack|vbblue|vbboolean|vbbyte|vbcancel|vbcr|vbcritical|vbcrlf|vbcurrency|vbcyan|vbdataobject|vbdate|vbdecimal|vbdefaultbutton1|vbdefaultbutton2|vbdefaultbutton3|vbdefaultbutton4|vbdouble|vbempty|vberror|vbexclamation|vbfirstfourdays|vbfirstfullweek|vbfirstjan1|vbformfeed|vbfriday|vbgeneraldate|vbgreen|vbignore|vbinformation|vbinteger|vblf|vblong|vblongdate|vblongtime|vbmagenta|vbmonday|vbnewline|vbno|vbnull|vbnullchar|vbnullstring|vbobject|vbobjecterror|vbok|vbokcancel|vbokonly|vbquestion|vbred|vbretry|vbretrycancel|vbsaturday|vbshortdate|vbshorttime|vbsingle|vbstring|vbsunday|vbsystemmodal|vbtab|vbtextcompare|vbthursday|vbtuesday|vbusesystem|vbusesystemdayofweek|vbvariant|vbverticaltab|vbwednesday|vbwhite|vbyellow|vbyes|vbyesno|vbyesnocancel";

		/// <summary>
		/// When true, Highlight rewrites the boundaries between adjacent font spans; when false, it
		/// replaces each Environment.NewLine with a BR tag.
		/// </summary>
		public bool EscapeBlankSpaces=true;

        public SyntaxHighlighterVBS()
		{
			// The dictionary is static, so only the first instance builds it and later instances
			// reuse the same entries.
			if (dic!=null)
				return;
			dic=new TstDictionary();
			string[] words;
			words=keywords.Split('|');
			for (int i=0;i<words.Length;i++)
				dic.Add(words[i],"keyword");
			words=keyword_functions.Split('|');
			for (int i=0;i<words.Length;i++)
				dic.Add(words[i],"function");
			words=keywords_constants.Split('|');
			for (int i=0;i<words.Length;i++)
				dic.Add(words[i],"constant");
		}
		internal static string GetTextToHighlight(string originalText)
		{
		// Both branches end the text with a space, which Highlight never writes out but reads as
		// lookahead past the last real character.
		if (HelperClass.IsRegistered())
				return  originalText + " ";
		else
		{
			string text=originalText;
			string[] parts=text.Split('\n');
			// Text with fewer than 15 lines is returned whole. Text with 20 lines keeps only its
			// first 15, followed by the notice.
			if (parts.Length<15)return  originalText + " ";
			StringBuilder result=new StringBuilder();
			for (int i=0;i<15;i++)
				result.Append(parts[i]+  "\n");
			result.Append(Environment.NewLine+"** DEMO VERSION. PURCHASE A LICENSE TO GET THE FULL SCRIPT ** ");
			return  result.ToString();
			}

				
		
		}						  

		internal static void AppendEncoded(StringBuilder sb, string s)
		{
			foreach (char c in s)
			{
				switch (c)
				{
					case '&': sb.Append("&amp;"); break;
					case '<': sb.Append("&lt;"); break;
					case '>': sb.Append("&gt;"); break;
					case '"': sb.Append("&quot;"); break;
					default: sb.Append(c); break;
				}
			}
		}

		static TstDictionary dic=null;
		static Regex re0=new Regex(@"</font>(?<sp>\s*)<font",RegexOptions.Singleline) ;
		static Regex re1=new Regex(@"</font>\r\n<font",RegexOptions.Singleline) ;
		public string Highlight(string originalText)
		{
			 
			string text=GetTextToHighlight(originalText);
			// Stopping before the last index leaves room for the text[i+1] and text[i] reads in
			// the scanning branches below.
			int n=text.Length-1;
			StringBuilder str=new StringBuilder(); 
			for (int i=0;i<n;i++)
			{
				if (text[i]=='\'')  //commentare
				{
					int start=i;
					// The scan stops at the first carriage return, so a comment ends at a CRLF
					// line break, and that return is written outside the green span.
					for (;i<text.Length-1 && text[i]!='\r';i++);
					str.Append("<font color=\"#00bb00\">");
					AppendEncoded(str, text.Substring(start,i-start));
					str.Append("</font>");
					AppendEncoded(str, text[i].ToString());
					continue;
				}
				if (text[i]=='\"') //stringuri
				{
					int start=i;
					i++;
					for (;i<n;i++)
					{
						// A doubled quote is an escaped quote inside the literal, so both
						// characters are skipped and the scan goes on.
						if (text[i]=='\"' && text[i+1]=='\"')
							i++;
						else if (text[i]=='\"' && text[i+1]!='\"')
							break;
					}  
					// Moves past the closing quote so both quotes fall inside the span. The next
					// character is written uncoloured. A literal with no closing quote runs to the
					// end of the text.
					i=Math.Min(i+1,n);
					str.Append("<font color=\"#bb0000\">");
					AppendEncoded(str, text.Substring(start,i-start));
					str.Append("</font>");
					AppendEncoded(str, text[i].ToString());
					continue;
				}
				// Bracketed names are copied as they are and never coloured. An unclosed bracket
				// runs to the end of the text.
				if (text[i]=='[') //brackets
				{
					while (i<n-1 && text[i]!=']')
						AppendEncoded(str, text[i++].ToString());
					AppendEncoded(str, text[i].ToString());
					continue;
				}

				if (Char.IsLetterOrDigit(text[i]))//cuvinte cheie
				{
					int start=i;
					// The scan cannot run off the end, because the text always ends with a
					// non-letter space.
					while (Char.IsLetterOrDigit(text[i]))
						i++;
					string s1=text.Substring(start,i-start);
					string s2=s1.ToLower();
					if (dic.ContainsKey(s2))
					{
						switch((string)dic[s2])
						{
							case "function":
							case "keyword":
							case "constant":
								// Keywords, functions and constants share one colour. The
								// character after the word is consumed here too: a space goes
								// inside the span, and anything else is encoded after it.
								str.Append("<font color=\"#0000ff\">"+s1);
								if ( text[i]==' ')
									str.Append(text[i]+"</font>");
								else 
								{
									str.Append("</font>");
									AppendEncoded(str, text[i].ToString());
								}
								break;
							default:
								break;
						}
					}
					else
					{
						// Stepping back lets the loop's increment land on the character after the
						// word, so that character gets its own branch.
						i--;
						str.Append(s1);
					}
					continue;
				}
				AppendEncoded(str, text[i].ToString());
			}

			if (EscapeBlankSpaces)
			{
				// Whitespace between two spans moves inside the first one, so "</font>  <font"
				// becomes "  </font><font".
				text= re0.Replace(str.ToString(),"${sp}</font><font");
				text= re1.Replace(text ,"\r\n</font><font");
				return text;
			}
			else
			{
				str.Replace(Environment.NewLine,"<BR />");
				return str.ToString();
			}

																					        
		}
    }
}
