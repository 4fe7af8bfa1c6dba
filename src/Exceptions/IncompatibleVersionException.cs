/*
 * Exception for incompatible versions, with the usual empty, message and message-plus-inner
 * constructors passed to Exception.
 */
using System;

namespace AlarmConfiguration.Exceptions
{
	public class IncompatibleVersionException : Exception
	{
		public IncompatibleVersionException()
		{

		}

		public IncompatibleVersionException(string message) : base(message)
		{

		}

		public IncompatibleVersionException(string message, Exception inner) : base(message, inner)
		{

		}
	}
}
