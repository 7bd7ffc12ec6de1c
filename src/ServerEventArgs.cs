using System;

/// <summary>
/// The event data of ServerEventHandler (EventHandlers.cs); no handler reads a member of it.
/// </summary>
public sealed class ServerEventArgs : EventArgs
{
}
