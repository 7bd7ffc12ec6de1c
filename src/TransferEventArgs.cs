using System;

/// <summary>
/// The event data of TransferEventHandler (EventHandlers.cs); no handler reads a member of it.
/// </summary>
public sealed class TransferEventArgs : EventArgs
{
}
