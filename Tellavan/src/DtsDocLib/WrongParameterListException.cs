using System;

namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Thrown when the parameters do not name what is needed to go on.
	/// </summary>
	public class WrongParameterListException : Exception
	{
		public WrongParameterListException() : base("Invalid parameter list")
		{
		}
	}
}
