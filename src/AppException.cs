/*
 * Sealed exception type that can carry a message or none.
 */
using System;

public sealed class AppException : Exception
{
	public AppException()
	{
	}

	public AppException(string message) : base(message)
	{
	}
}
