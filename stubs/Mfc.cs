// Stand-in for the MFC window classes: CWnd (FromHandle, GetDlgItem, EnableWindow,
// IsWindowEnabled, UpdateData, Default, OnDestroy), the CWnd, CDialog and COlePropertyPage
// constructors and the page's destructor, CDialog::Create (the window and its controls from the
// template), DDX/DDV, the CWinApp base (InitInstance, ExitInstance, destructor) and the
// AfxThrow calls (out of memory; an OLE error as a COMException that carries its code). A
// CDataExchange holds: saving 0, the dialog 4, a failed DDV 8. In place of a vtable,
// dataExchanges keeps each dialog object's DoDataExchange, as its constructor hands it over through
// SetDataExchange.
using System;

using System.Collections.Generic;
using System.Runtime.InteropServices;

internal unsafe partial class Module
{
	private static readonly Dictionary<Int32, IntPtr> dataExchanges = new Dictionary<Int32, IntPtr>();
	/// <summary>
	/// Sets the DoDataExchange (a delegate*&lt;X*, CDataExchange*, void&gt;) that UpdateData runs for self.
	/// </summary>
	public static void SetDataExchange(CWnd* self, void* exchange)
	{
		Module.dataExchanges[(int)self] = (IntPtr)exchange;
	}
	/// <summary>
	/// A window made from a template has no object yet: it gets a CWnd on first use.
	/// </summary>
	public static partial CWnd* FromHandle(HWND__* p0)
	{
		if (p0 == null)
			return null;
		if (*(int*)((byte*)p0 + 20) == 0)
		{
			CWnd* wnd = Module.CWnd((CWnd*)Module.malloc(32u));
			*(int*)((byte*)wnd + 28) = (int)p0;
			*(int*)((byte*)p0 + 20) = (int)wnd;
		}
		return (CWnd*)*(int*)((byte*)p0 + 20);
	}
	public static partial CWnd* GetDlgItem(CWnd* p0, Int32 p1)
	{
		for (HWND__* child = Module.GetTopWindow((HWND__*)*(int*)((byte*)p0 + 28)); child != null; child = Module.GetWindow(child, 2u))
			if (*(int*)child == p1)
				return Module.FromHandle(child);
		return null;
	}
	public static partial int EnableWindow(CWnd* p0, Int32 p1)
	{
		return Module.EnableWindow((HWND__*)*(int*)((byte*)p0 + 28), p1);
	}
	public static partial int IsWindowEnabled(CWnd* p0)
	{
		return *(int*)(*(int*)((byte*)p0 + 28) + 16);
	}
	/// <summary>
	/// Runs self's DoDataExchange; returns 0 when a DDV failed.
	/// </summary>
	public static partial int UpdateData(CWnd* p0, Int32 p1)
	{
		IntPtr exchange;
		if (!Module.dataExchanges.TryGetValue((int)p0, out exchange))
			return 1;
		CDataExchange* data = (CDataExchange*)Module.malloc(12u);
		*(int*)data = p1;
		*(int*)((byte*)data + 4) = (int)p0;
		*(int*)((byte*)data + 8) = 0;
		((delegate*<CWnd*, CDataExchange*, void>)exchange)(p0, data);
		Int32 result = *(int*)((byte*)data + 8) == 0 ? 1 : 0;
		Module.free((void*)data);
		return result;
	}
	/// <summary>
	/// No window procedure lies behind these windows: the default answer is 0.
	/// </summary>
	public static partial int Default(CWnd* p0)
	{
		return 0;
	}
	public static partial void OnDestroy(CWnd* p0)
	{
		Module.Default(p0);
	}
	public static partial CWnd* CWnd(CWnd* p0)
	{
		*(int*)((byte*)p0 + 28) = 0;
		return p0;
	}
	/// <summary>
	/// Template id at 64, parent at 68.
	/// </summary>
	public static partial CDialog* CDialog(CDialog* p0, UInt32 p1, CWnd* p2)
	{
		Module.CWnd((CWnd*)p0);
		*(int*)((byte*)p0 + 64) = (int)p1;
		*(int*)((byte*)p0 + 68) = (int)p2;
		return p0;
	}
	/// <summary>
	/// Template id at 64, caption string id at 68.
	/// </summary>
	public static partial COlePropertyPage* COlePropertyPage(COlePropertyPage* p0, UInt32 p1, UInt32 p2)
	{
		Module.CDialog((CDialog*)p0, p1, null);
		*(int*)((byte*)p0 + 68) = (int)p2;
		return p0;
	}
	/// <summary>
	/// A null template name takes the constructor's id. The controls are created in template
	/// order, then UpdateData(FALSE) fills them.
	/// </summary>
	public static partial int Create(CDialog* p0, void* p1, CWnd* p2)
	{
		HINSTANCE__* instance = (HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 12);
		HRSRC__* resource = Module.FindResourceA(instance, p1 == null ? (SByte*)*(int*)((byte*)p0 + 64) : (SByte*)p1, (SByte*)5);
		if (resource == null)
			return 0;
		int* template = (int*)Module.LockResource(Module.LoadResource(instance, resource));
		HWND__* dialog = Module.NewWindow(p2 == null ? null : (HWND__*)*(int*)((byte*)p2 + 28), 0);
		*(int*)((byte*)dialog + 20) = (int)p0;
		*(int*)((byte*)p0 + 28) = (int)dialog;
		for (Int32 index = 1; index <= template[0]; index++)
			Module.NewWindow(dialog, template[index]);
		Module.UpdateData((CWnd*)p0, 0);
		return 1;
	}
	private static HWND__* PrepareCtrl(CDataExchange* exchange, Int32 id)
	{
		return (HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)*(int*)((byte*)exchange + 4), id) + 28);
	}
	public static partial void DDX_Check(CDataExchange* p0, Int32 p1, Int32* p2)
	{
		if (*(int*)p0 != 0)
			*p2 = Module.SendMessageA(Module.PrepareCtrl(p0, p1), 240u, 0u, 0);
		else
			Module.SendMessageA(Module.PrepareCtrl(p0, p1), 241u, (UInt32)(*p2), 0);
	}
	public static partial void DDX_Slider(CDataExchange* p0, Int32 p1, Int32* p2)
	{
		if (*(int*)p0 != 0)
			*p2 = Module.SendMessageA(Module.PrepareCtrl(p0, p1), 1024u, 0u, 0);
		else
			Module.SendMessageA(Module.PrepareCtrl(p0, p1), 1029u, 1u, *p2);
	}
	/// <summary>
	/// Text that is not a whole number fails the exchange, as a DDV would, and leaves the field as it
	/// was.
	/// </summary>
	public static partial void DDX_Text(CDataExchange* p0, Int32 p1, Int32* p2)
	{
		HWND__* control = Module.PrepareCtrl(p0, p1);
		SByte* text = (SByte*)Module.malloc(16u);
		if (*(int*)p0 != 0)
		{
			Int32 value;
			Module.SendMessageA(control, 13u, 16u, (int)text);
			if (Int32.TryParse(new String(text), out value))
				*p2 = value;
			else
				*(int*)((byte*)p0 + 8) = 1;
		}
		else
		{
			String digits = (*p2).ToString();
			for (Int32 index = 0; index <= digits.Length; index++)
				text[index] = index < digits.Length ? (SByte)digits[index] : (SByte)0;
			Module.SendMessageA(control, 12u, 0u, (int)text);
		}
		Module.free((void*)text);
	}
	public static partial void DDX_Text(CDataExchange* p0, Int32 p1, CString* p2)
	{
		HWND__* control = Module.PrepareCtrl(p0, p1);
		if (*(int*)p0 != 0)
		{
			Int32 length = Module.SendMessageA(control, 14u, 0u, 0);
			Module.SendMessageA(control, 13u, (UInt32)length + 1u, (int)Module.GetBuffer((CSimpleString*)p2, length));
			*(int*)((byte*)Module.GetData((CSimpleString*)p2) + 4) = length;
		}
		else
			Module.SendMessageA(control, 12u, 0u, (int)Module.GetString((CSimpleString*)p2));
	}
	/// <summary>
	/// Attaches control to the dialog's window of that id, once.
	/// </summary>
	public static partial void DDX_Control(CDataExchange* p0, Int32 p1, CWnd* p2)
	{
		if (*(int*)((byte*)p2 + 28) != 0)
			return;
		HWND__* control = Module.PrepareCtrl(p0, p1);
		*(int*)((byte*)p2 + 28) = (int)control;
		*(int*)((byte*)control + 20) = (int)p2;
	}
	public static partial void DDV_MinMaxInt(CDataExchange* p0, Int32 p1, Int32 p2, Int32 p3)
	{
		if (*(int*)p0 != 0 && (p1 < p2 || p1 > p3))
			*(int*)((byte*)p0 + 8) = 1;
	}
	/// <summary>
	/// Nothing to post: no DDP_ exchange collected property values.
	/// </summary>
	public static partial void DDP_PostProcessing(CDataExchange* p0)
	{
	}
	/// <summary>
	/// The page forgets its window and its DoDataExchange.
	/// </summary>
	public static partial void Destroy(COlePropertyPage* p0)
	{
		Module.dataExchanges.Remove((int)p0);
		*(int*)((byte*)p0 + 28) = 0;
	}
	public static partial int InitInstance(z* p0)
	{
		return 1;
	}
	/// <summary>
	/// The exit code: there is no message loop whose last message could give another.
	/// </summary>
	public static partial int ExitInstance(z* p0)
	{
		return 0;
	}
	/// <summary>
	/// The application leaves the module state (+4) when it is the one there.
	/// </summary>
	public static partial void Destroy(CWinApp* p0)
	{
		if (*(int*)((byte*)Module.AfxGetModuleState() + 4) == (int)p0)
			*(int*)((byte*)Module.AfxGetModuleState() + 4) = 0;
	}
	public static partial void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}
	public static partial void AfxThrowOleException(int p0)
	{
		throw new COMException("OLE error", p0);
	}
}
