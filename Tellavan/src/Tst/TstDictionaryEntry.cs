namespace Tellavan.Tst
{
	using System;

	/// <summary>
	/// One node of a ternary search tree: a split character with the lower, equal and higher
	/// subtrees. The node that ends a key holds the key and its value.
	/// </summary>
	public class TstDictionaryEntry
	{
		char splitChar;
		string key;
		object value;
		bool isKey;
		internal TstDictionaryEntry LowChild;
		internal TstDictionaryEntry EqChild;
		internal TstDictionaryEntry HighChild;

		public TstDictionaryEntry(char splitChar)
		{
			this.splitChar=splitChar;
		}
		public char SplitChar
		{
			get {return splitChar;}
		}
		public string Key
		{
			get {return key;}
		}
		public object Value
		{
			get {return value;}
		}
		public bool IsKey
		{
			get {return isKey;}
		}

		internal void SetKey(string key, object value)
		{
			this.key=key;
			this.value=value;
			isKey=true;
		}
	}
}
