using System;

/// <summary>
/// The event data of FileEventHandler (EventHandlers.cs); no handler reads a member of it.
/// </summary>
public sealed class FileEventArgs : EventArgs
{
}
