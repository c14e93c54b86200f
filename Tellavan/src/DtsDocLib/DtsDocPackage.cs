using System;

namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Name, id and version of one saved package, with the date used to pick the newest one.
	/// </summary>
	public class DtsDocPackage
	{
		public string Name = string.Empty;
		public string Id = string.Empty;
		public string Version = string.Empty;
		public DateTime CreationDate = DateTime.MinValue;
	}
}
