/*
 * Defines an internal exception for processing failures that passes its message and inner
 * exception on to Exception.
 */
using System;

namespace ProcessingErrors
{
	internal class ProcessingException : Exception
	{
		public ProcessingException()
		{
		}

		public ProcessingException(string message): base(message)
		{
		}

		public ProcessingException(string message, Exception inner)
			: base(message, inner)
		{
		}
	}
}
