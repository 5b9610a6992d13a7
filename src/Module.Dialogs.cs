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
	/// The two pairs that OnDestroy(BurnDialog*) hands back through EngineRelease.
	/// </summary>
	public static Int32 bi, bh, bg, bf;
	/// <summary>
	/// Bit 0 of VersionFlags marks IsWin9x as computed; IsWin9x holds the top bit of GetVersion() (not
	/// NT).
	/// </summary>
	public static UInt32 VersionFlags;
	public static bool IsWin9x;
	/// <summary>
	/// Enables or disables controls 201, 221, 223 and 2; the flag at 124 is set while they are
	/// disabled.
	/// </summary>
	public static void EnableButtons(BurnDialog* self, [MarshalAs(UnmanagedType.U1)] bool enable)
	{
		Int32 state = enable ? 1 : 0;
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 201), state);
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 221), state);
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 223), state);
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 2), state);
		*(int*)((byte*)self + 124) = 1 - state;
	}
	/// <summary>
	/// UpdateData(FALSE): the controls show the fields, when there is a window.
	/// </summary>
	public static void UpdateControls(OptionsDialog* self)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
			Module.UpdateData((CWnd*)self, 0);
	}
	public static void UpdateControls(ProgressDialog* self)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
			Module.UpdateData((CWnd*)self, 0);
	}
	public static void EnableItem(CWnd* self)
	{
		Module.Enable(self);
	}
	/// <summary>
	/// Every option starts at zero.
	/// </summary>
	public static Int32 Reset(BurnOptions* self)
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
	public static OptionsDialog* OptionsDialog(OptionsDialog* self, CWnd* parent)
	{
		Module.CDialog((CDialog*)self, 101u, parent);
		*(int*)((byte*)self + 136) = 0;
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		Module.CWnd((CWnd*)((byte*)self + 152));
		Module.SetDataExchange((CWnd*)self, (delegate*<OptionsDialog*, CDataExchange*, void>)&Module.DoDataExchange);
		return self;
	}
	[SpecialName]
	public static WriteOptionsDialog* WriteOptionsDialog(WriteOptionsDialog* self, CWnd* parent)
	{
		Module.CDialog((CDialog*)self, 102u, parent);
		*(int*)((byte*)self + 136) = 0;
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		*(int*)((byte*)self + 148) = 0;
		Module.SetDataExchange((CWnd*)self, (delegate*<WriteOptionsDialog*, CDataExchange*, void>)&Module.DoDataExchange);
		return self;
	}
	[SpecialName]
	public static CopiesDialog* CopiesDialog(CopiesDialog* self, CWnd* parent)
	{
		Module.CDialog((CDialog*)self, 103u, parent);
		Module.Attach((CSimpleString*)((byte*)self + 136), Module.GetNilString(Module.AfxGetStringManager()));
		*(int*)((byte*)self + 140) = 0;
		*(int*)((byte*)self + 144) = 0;
		Module.SetDataExchange((CWnd*)self, (delegate*<CopiesDialog*, CDataExchange*, void>)&Module.DoDataExchange);
		return self;
	}
	/// <summary>
	/// The options dialog at 440 is a child of this one.
	/// </summary>
	[SpecialName]
	public static ProgressDialog* ProgressDialog(ProgressDialog* self, CWnd* parent)
	{
		Module.CDialog((CDialog*)self, 104u, parent);
		*(int*)((byte*)self + 120) = 0;
		Module.OptionsDialog((OptionsDialog*)((byte*)self + 440), (CWnd*)self);
		Module.SetDataExchange((CWnd*)self, (delegate*<ProgressDialog*, CDataExchange*, void>)&Module.DoDataExchange);
		return self;
	}
	[SpecialName]
	public static BurnDialog* BurnDialog(BurnDialog* self, CWnd* parent)
	{
		Module.CDialog((CDialog*)self, 105u, parent);
		*(int*)((byte*)self + 124) = 0;
		Module.SetDataExchange((CWnd*)self, (delegate*<BurnDialog*, CDataExchange*, void>)&Module.DoDataExchange);
		return self;
	}
	[SpecialName]
	public static PropertyPage* PropertyPage(PropertyPage* self)
	{
		Module.COlePropertyPage((COlePropertyPage*)self, 106u, 0u);
		Module.SetDataExchange((CWnd*)self, (delegate*<PropertyPage*, CDataExchange*, void>)&Module.DoDataExchange);
		return self;
	}
}
