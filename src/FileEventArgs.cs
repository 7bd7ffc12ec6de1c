using System;

/// <summary>
/// The event data of FileEventHandler (mcmman_title.cs); no handler reads a member of it.
/// </summary>
public sealed class FileEventArgs : EventArgs
{
}
