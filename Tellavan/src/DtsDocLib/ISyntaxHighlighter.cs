namespace Tellavan.DtsDocLib
{
	public enum SyntaxHighlighterLanguages
	{
		SQL,
		VBS,
		JS
	}

	/// <summary>
	/// Turns a script into HTML with coloured keywords, comments and strings.
	/// </summary>
	public interface ISyntaxHighlighter
	{
		string Highlight(string originalText);
	}
}
