/*
 * Splits the low 32 bits of a pointer-sized value into 16-bit halves: 0x80010002 gives high 0x8001
 * and low 0x0002.
 */
using System;

internal static class WordHelper
{
	public static uint GetHighWord(IntPtr w)
	{
		if ((((int)w) & 0x80000000) == 0x80000000)
		{
			return ((uint)((int)w)) >> 16;
		}
		else
		{
			return ((((uint)((int)w)) >> 16) & 0xffff);
		}
	}

	public static uint GetLowWord(IntPtr l)
	{
		return ((uint)(((int)l) & 0xffff));
	}
}
