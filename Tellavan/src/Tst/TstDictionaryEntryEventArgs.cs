/*
 * Carries one TstDictionaryEntry as event data, set at construction and exposed read-only.
 */
namespace Tellavan.Tst
{
	using System;

	
	public class TstDictionaryEntryEventArgs:EventArgs
	{
		TstDictionaryEntry entry;
		public TstDictionaryEntryEventArgs(TstDictionaryEntry entry)
		{
			this.entry=entry;
		}
		public TstDictionaryEntry Entry
		{
			get {return entry;}
		}
	}
}
