/*
 * Defines an exception type with the usual empty, message, and message-plus-inner-exception
 * constructors, each passing straight to Exception.
 */
using System;

namespace Errors
{
	internal class ConversionException : Exception
	{
		public ConversionException()
		{
		}

		public ConversionException(string message) : base(message)
		{
		}

		public ConversionException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
