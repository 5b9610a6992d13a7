using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal unsafe partial class Module
{
	/// <summary>
	/// The message that commands 32768 and 32772 send and post to the progress dialog itself.
	/// </summary>
	public static UInt32 le = 32769u;
	/// <summary>
	/// The two pairs that e(a*) hands back through a(Int32, Int32).
	/// </summary>
	public static Int32 bi, bh, bg, bf;
	/// <summary>
	/// Bit 0 of d1 marks d2 as computed; d2 holds the top bit of m() (not NT).
	/// </summary>
	public static UInt32 d1;
	public static bool d2;
	/// <summary>
	/// Enables or disables controls 201, 221, 223 and 2; the flag at 124 is set while they are
	/// disabled.
	/// </summary>
	public static void a(a* self, [MarshalAs(UnmanagedType.U1)] bool enable)
	{
		Int32 state = enable ? 1 : 0;
		Module.b(Module.a((bn*)self, 201), state);
		Module.b(Module.a((bn*)self, 221), state);
		Module.b(Module.a((bn*)self, 223), state);
		Module.b(Module.a((bn*)self, 2), state);
		*(int*)((byte*)self + 124) = 1 - state;
	}
}
