using System;

namespace Veldazo
{
	/// <summary>
	/// An error that must be written to the error log as well as shown.
	/// </summary>
	public class MustLogException : Exception
	{
		public MustLogException(string message) : base(message)
		{
		}
	}
}
