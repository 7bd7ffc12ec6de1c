using System;

/// <summary>
/// Raised by ArchiveReader when it needs a value from the user (a password);
/// the handler sets Value and Accepted.
/// </summary>
public sealed class PasswordRequestArgs : EventArgs
{
	public string Value;
	public bool Accepted;
}
