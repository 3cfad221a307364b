/*
 * Application exception type offering the three usual Exception constructor forms.
 */
using System;

namespace App.Errors
{
	class AppException : Exception
	{
		public AppException() {}
		public AppException(string message) : base(message) {}
		public AppException(string message, Exception inner) : base(message, inner) {}
	}
}
