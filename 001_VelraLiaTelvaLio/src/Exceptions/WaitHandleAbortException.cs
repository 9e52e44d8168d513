using System;
using System.Runtime.Serialization;

namespace VelraLia.TelvaLio.Exceptions
{
	/// <summary>
	/// WaitHandleAbortException: thrown when waiting for a handle fails.
	/// </summary>
	[Serializable()]
	public class WaitHandleAbortException : Exception
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public WaitHandleAbortException() : base() { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public WaitHandleAbortException(string message) : base(message) { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="inner">The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.</param>
		public WaitHandleAbortException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">The object that holds the serialized object data.</param>
		/// <param name="context">The contextual information about the source or destination.</param>
		protected WaitHandleAbortException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
