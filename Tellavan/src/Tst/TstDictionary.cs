namespace Tellavan.Tst
{
	using System;

	/// <summary>
	/// A dictionary with string keys kept in a ternary search tree.
	/// </summary>
	public class TstDictionary
	{
		TstDictionaryEntry root;

		/// <summary>
		/// Adds a key that is not empty and not already present.
		/// </summary>
		public void Add(string key, object value)
		{
			if (key==null || key.Length==0)
				throw new ArgumentException("The key must not be empty.","key");
			if (root==null)
				root=new TstDictionaryEntry(key[0]);
			TstDictionaryEntry node=root;
			int i=0;
			while (true)
			{
				char c=key[i];
				if (c<node.SplitChar)
				{
					if (node.LowChild==null)
						node.LowChild=new TstDictionaryEntry(c);
					node=node.LowChild;
				}
				else if (c>node.SplitChar)
				{
					if (node.HighChild==null)
						node.HighChild=new TstDictionaryEntry(c);
					node=node.HighChild;
				}
				else if (++i<key.Length)
				{
					if (node.EqChild==null)
						node.EqChild=new TstDictionaryEntry(key[i]);
					node=node.EqChild;
				}
				else
					break;
			}
			if (node.IsKey)
				throw new ArgumentException("The key "+key+" is already present.","key");
			node.SetKey(key,value);
		}

		public bool ContainsKey(string key)
		{
			return Find(key)!=null;
		}

		/// <summary>
		/// The value stored under the key, or null when the key is not present.
		/// </summary>
		public object this[string key]
		{
			get
			{
				TstDictionaryEntry entry=Find(key);
				return entry==null ? null : entry.Value;
			}
		}

		TstDictionaryEntry Find(string key)
		{
			if (key==null || key.Length==0)
				return null;
			TstDictionaryEntry node=root;
			int i=0;
			while (node!=null)
			{
				char c=key[i];
				if (c<node.SplitChar)
					node=node.LowChild;
				else if (c>node.SplitChar)
					node=node.HighChild;
				else if (++i==key.Length)
					return node.IsKey ? node : null;
				else
					node=node.EqChild;
			}
			return null;
		}
	}
}
