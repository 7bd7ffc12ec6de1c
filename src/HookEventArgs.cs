/*
 * Event data holding an integer code and two pointer-sized parameter values.
 */
using System;

public sealed class HookEventArgs : System.EventArgs
{
	public int Code = 0;
	public IntPtr WParam = IntPtr.Zero;
	public IntPtr LParam = IntPtr.Zero;
}
