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
	/// <summary>
	/// UpdateData(FALSE): the controls show the fields, when there is a window.
	/// </summary>
	public static void c(cx* self)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
			Module.c((bn*)self, 0);
	}
	public static void c(d9* self)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
			Module.c((bn*)self, 0);
	}
	public static void b(bn* self)
	{
		Module.f(self);
	}
	/// <summary>
	/// Every option starts at zero.
	/// </summary>
	public static Int32 a(e* self)
	{
		for (Int32 offset = 0; offset < sizeof(e); offset += 4)
			*(int*)((byte*)self + offset) = 0;
		return 0;
	}
	/// <summary>
	/// The dialog constructors: each builds its base with its template id (src/Burner.rc), clears
	/// its fields and hands its DoDataExchange to UpdateData.
	/// </summary>
	[SpecialName]
	public static cx* a(cx* self, bn* parent)
	{
		Module.a((bq*)self, 101u, parent);
		*(int*)((byte*)self + 136) = 0;
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		Module.a((bn*)((byte*)self + 152));
		Module.qr((bn*)self, (delegate*<cx*, ay*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static bu* a(bu* self, bn* parent)
	{
		Module.a((bq*)self, 102u, parent);
		*(int*)((byte*)self + 136) = 0;
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		*(int*)((byte*)self + 148) = 0;
		Module.qr((bn*)self, (delegate*<bu*, ay*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static m* a(m* self, bn* parent)
	{
		Module.a((bq*)self, 103u, parent);
		Module.a((bm*)((byte*)self + 136), Module.b(Module.y()));
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		Module.qr((bn*)self, (delegate*<m*, ay*, void>)&Module.a);
		return self;
	}
	/// <summary>
	/// The options dialog at 440 is a child of this one.
	/// </summary>
	[SpecialName]
	public static d9* a(d9* self, bn* parent)
	{
		Module.a((bq*)self, 104u, parent);
		*(int*)((byte*)self + 120) = 0;
		Module.a((cx*)((byte*)self + 440), (bn*)self);
		Module.qr((bn*)self, (delegate*<d9*, ay*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static a* a(a* self, bn* parent)
	{
		Module.a((bq*)self, 105u, parent);
		*(int*)((byte*)self + 124) = 0;
		Module.qr((bn*)self, (delegate*<a*, ay*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static dq* a(dq* self)
	{
		Module.a((dw*)self, 106u, 0u);
		Module.qr((bn*)self, (delegate*<dq*, ay*, void>)&Module.a);
		return self;
	}
}
