/*
 * Defines an exception type with no state of its own; each constructor passes its arguments to
 * Exception.
 */
using System;



namespace GXSysSim3
{
	public class StartLimitExceededException : Exception
	{
		public StartLimitExceededException()
		{
		}
		public StartLimitExceededException(string message) : base(message)
		{
		}
		/// <summary>
		/// The inner exception becomes InnerException, so the underlying cause stays visible to
		/// callers.
		/// </summary>
		public StartLimitExceededException(string message, System.Exception inner) : base(message, inner)
		{
		}
	}
}
