/*
 * Exception that carries a public HookKind Category; the message-only constructor sets None, and
 * the category-only one keeps the base default message.
 */
using System;

namespace RexErrors
{
	/// <summary>
	/// Custom exception class
	/// </summary>

	class RexException : Exception
	{

		public Errors2.HookKind Category;

		public RexException(string message) : base(message) {

			Category = Errors2.HookKind.None;
		}

		public RexException(Errors2.HookKind errType) {
			Category = errType;
		}

		public RexException(string message, Errors2.HookKind errType) : base(message) {
			Category = errType;
		}

		static RexException() { }
	}
}
