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
	/// The two pairs that e(BurnDialog*) hands back through a(Int32, Int32).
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
	public static void a(BurnDialog* self, [MarshalAs(UnmanagedType.U1)] bool enable)
	{
		Int32 state = enable ? 1 : 0;
		Module.b(Module.a((CWnd*)self, 201), state);
		Module.b(Module.a((CWnd*)self, 221), state);
		Module.b(Module.a((CWnd*)self, 223), state);
		Module.b(Module.a((CWnd*)self, 2), state);
		*(int*)((byte*)self + 124) = 1 - state;
	}
	/// <summary>
	/// UpdateData(FALSE): the controls show the fields, when there is a window.
	/// </summary>
	public static void c(OptionsDialog* self)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
			Module.c((CWnd*)self, 0);
	}
	public static void c(ProgressDialog* self)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
			Module.c((CWnd*)self, 0);
	}
	public static void b(CWnd* self)
	{
		Module.f(self);
	}
	/// <summary>
	/// Every option starts at zero.
	/// </summary>
	public static Int32 a(BurnOptions* self)
	{
		for (Int32 offset = 0; offset < sizeof(BurnOptions); offset += 4)
			*(int*)((byte*)self + offset) = 0;
		return 0;
	}
	/// <summary>
	/// The dialog constructors: each builds its base with its template id (src/Burner.rc), clears
	/// its fields and hands its DoDataExchange to UpdateData.
	/// </summary>
	[SpecialName]
	public static OptionsDialog* a(OptionsDialog* self, CWnd* parent)
	{
		Module.a((CDialog*)self, 101u, parent);
		*(int*)((byte*)self + 136) = 0;
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		Module.a((CWnd*)((byte*)self + 152));
		Module.qr((CWnd*)self, (delegate*<OptionsDialog*, CDataExchange*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static WriteOptionsDialog* a(WriteOptionsDialog* self, CWnd* parent)
	{
		Module.a((CDialog*)self, 102u, parent);
		*(int*)((byte*)self + 136) = 0;
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		*(int*)((byte*)self + 148) = 0;
		Module.qr((CWnd*)self, (delegate*<WriteOptionsDialog*, CDataExchange*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static CopiesDialog* a(CopiesDialog* self, CWnd* parent)
	{
		Module.a((CDialog*)self, 103u, parent);
		Module.a((CSimpleString*)((byte*)self + 136), Module.b(Module.y()));
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		Module.qr((CWnd*)self, (delegate*<CopiesDialog*, CDataExchange*, void>)&Module.a);
		return self;
	}
	/// <summary>
	/// The options dialog at 440 is a child of this one.
	/// </summary>
	[SpecialName]
	public static ProgressDialog* a(ProgressDialog* self, CWnd* parent)
	{
		Module.a((CDialog*)self, 104u, parent);
		*(int*)((byte*)self + 120) = 0;
		Module.a((OptionsDialog*)((byte*)self + 440), (CWnd*)self);
		Module.qr((CWnd*)self, (delegate*<ProgressDialog*, CDataExchange*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static BurnDialog* a(BurnDialog* self, CWnd* parent)
	{
		Module.a((CDialog*)self, 105u, parent);
		*(int*)((byte*)self + 124) = 0;
		Module.qr((CWnd*)self, (delegate*<BurnDialog*, CDataExchange*, void>)&Module.a);
		return self;
	}
	[SpecialName]
	public static PropertyPage* a(PropertyPage* self)
	{
		Module.a((COlePropertyPage*)self, 106u, 0u);
		Module.qr((CWnd*)self, (delegate*<PropertyPage*, CDataExchange*, void>)&Module.a);
		return self;
	}
}
