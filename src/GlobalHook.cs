/*
 * Wraps the user32 hook API for one hook type: the constructor picks the callback, Install
 * registers it for the calling thread, and Uninstall removes it using the stored handle. With the
 * default callback, each message with a non-negative code is packed into HookEventArgs and raised
 * to the handlers added through AddHandler, then passed on with CallNextHookEx.
 */
using System;
using System.Runtime.InteropServices;

public sealed class GlobalHook
{
	public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);
	/// <summary>
	/// Kept in a field so that this object holds a reference to the delegate handed to
	/// SetWindowsHookEx.
	/// </summary>
	protected GlobalHook.HookProc callback;
	protected HookType hookType;
	/// <summary>
	/// Stays zero until Install runs; HookCallback passes it to CallNextHookEx.
	/// </summary>
	protected IntPtr hookHandle = IntPtr.Zero;

	private HookEventHandler handlers = null;
	public delegate void HookEventHandler(object sender, HookEventArgs e);

	[DllImport("user32.dll")]
	protected static extern IntPtr SetWindowsHookEx(HookType idHook, HookProc lpfn, IntPtr hInstance, int threadId);

	[DllImport("user32.dll")]
	protected static extern int UnhookWindowsHookEx(IntPtr idHook);

	[DllImport("user32.dll")]
	protected static extern int CallNextHookEx(IntPtr idHook, int nCode, IntPtr wParam, IntPtr lParam);

	public GlobalHook(HookType hook)
	{
		this.hookType = hook;
		// Only this constructor routes messages through HookCallback, so a func given to the other
		// constructor never raises handler events.
		this.callback = new GlobalHook.HookProc(HookCallback);
	}

	public GlobalHook(HookType hook, GlobalHook.HookProc func)
	{
		this.hookType = hook;
		this.callback = func;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddHandler(GlobalHook.HookEventHandler value)
	{
		handlers += value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveHandler(GlobalHook.HookEventHandler value)
	{
		handlers -= value;
	}

	protected void OnHookEvent(HookEventArgs e)
	{
		if (handlers != null)
		{
			handlers(this, e);
		}
	}

	protected int HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
	{
		// The hook API requires negative codes to be passed straight on without processing.
		if (nCode < 0)
		{
		return CallNextHookEx(hookHandle, nCode, wParam, lParam);
		}

		HookEventArgs args = new HookEventArgs();
		args.Code = nCode;
		args.WParam = wParam;
		args.LParam = lParam;

		OnHookEvent(args);

		return CallNextHookEx(hookHandle, nCode, wParam, lParam);
	}

	public void Install()
	{
		// The hook is scoped to the calling thread with no module handle, so Install must run on
		// the thread whose messages should be seen.
		int threadId = AppDomain.GetCurrentThreadId();
		hookHandle = SetWindowsHookEx(hookType, callback, IntPtr.Zero, threadId);
	}

	public void Uninstall()
	{
		UnhookWindowsHookEx(hookHandle);
	}
}
