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
	public static partial CWnd* FromHandle(HWND__* hWnd)
	{
		if (hWnd == null)
			return null;
		if (*(int*)((byte*)hWnd + 20) == 0)
		{
			CWnd* wnd = Module.CWnd((CWnd*)Module.malloc((UInt32)sizeof(CWnd)));
			*(int*)((byte*)wnd + 28) = (int)hWnd;
			*(int*)((byte*)hWnd + 20) = (int)wnd;
		}
		return (CWnd*)*(int*)((byte*)hWnd + 20);
	}
	public static partial CWnd* GetDlgItem(CWnd* self, Int32 id)
	{
		for (HWND__* child = Module.GetTopWindow((HWND__*)*(int*)((byte*)self + 28)); child != null; child = Module.GetWindow(child, 2u))
			if (*(int*)child == id)
				return Module.FromHandle(child);
		return null;
	}
	public static partial int EnableWindow(CWnd* self, Int32 enable)
	{
		return Module.EnableWindow((HWND__*)*(int*)((byte*)self + 28), enable);
	}
	public static partial int IsWindowEnabled(CWnd* self)
	{
		return *(int*)(*(int*)((byte*)self + 28) + 16);
	}
	/// <summary>
	/// Runs self's DoDataExchange; returns 0 when a DDV failed.
	/// </summary>
	public static partial int UpdateData(CWnd* self, Int32 save)
	{
		IntPtr exchange;
		if (!Module.dataExchanges.TryGetValue((int)self, out exchange))
			return 1;
		CDataExchange* data = (CDataExchange*)Module.malloc((UInt32)sizeof(CDataExchange));
		*(int*)data = save;
		*(int*)((byte*)data + 4) = (int)self;
		*(int*)((byte*)data + 8) = 0;
		((delegate*<CWnd*, CDataExchange*, void>)exchange)(self, data);
		Int32 result = *(int*)((byte*)data + 8) == 0 ? 1 : 0;
		Module.free(data);
		return result;
	}
	/// <summary>
	/// No window procedure lies behind these windows: the default answer is 0.
	/// </summary>
	public static partial int Default(CWnd* self)
	{
		return 0;
	}
	public static partial void OnDestroy(CWnd* self)
	{
		Module.Default(self);
	}
	public static partial CWnd* CWnd(CWnd* self)
	{
		*(int*)((byte*)self + 28) = 0;
		return self;
	}
	/// <summary>
	/// Template id at 64, parent at 68.
	/// </summary>
	public static partial CDialog* CDialog(CDialog* self, UInt32 templateId, CWnd* parent)
	{
		Module.CWnd((CWnd*)self);
		*(int*)((byte*)self + 64) = (int)templateId;
		*(int*)((byte*)self + 68) = (int)parent;
		return self;
	}
	/// <summary>
	/// Template id at 64, caption string id at 68.
	/// </summary>
	public static partial COlePropertyPage* COlePropertyPage(COlePropertyPage* self, UInt32 templateId, UInt32 captionId)
	{
		Module.CDialog((CDialog*)self, templateId, null);
		*(int*)((byte*)self + 68) = (int)captionId;
		return self;
	}
	/// <summary>
	/// A null template name takes the constructor's id. The controls are created in template
	/// order, then UpdateData(FALSE) fills them.
	/// </summary>
	public static partial int Create(CDialog* self, void* templateName, CWnd* parent)
	{
		HINSTANCE__* instance = (HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 12);
		HRSRC__* resource = Module.FindResourceA(instance, templateName == null ? (SByte*)*(int*)((byte*)self + 64) : (SByte*)templateName, (SByte*)5);
		if (resource == null)
			return 0;
		int* template = (int*)Module.LockResource(Module.LoadResource(instance, resource));
		HWND__* dialog = Module.NewWindow(parent == null ? null : (HWND__*)*(int*)((byte*)parent + 28), 0);
		*(int*)((byte*)dialog + 20) = (int)self;
		*(int*)((byte*)self + 28) = (int)dialog;
		for (Int32 index = 1; index <= template[0]; index++)
			Module.NewWindow(dialog, template[index]);
		Module.UpdateData((CWnd*)self, 0);
		return 1;
	}
	private static HWND__* PrepareCtrl(CDataExchange* exchange, Int32 id)
	{
		return (HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)*(int*)((byte*)exchange + 4), id) + 28);
	}
	public static partial void DDX_Check(CDataExchange* exchange, Int32 id, Int32* field)
	{
		if (*(int*)exchange != 0)
			*field = Module.SendMessageA(Module.PrepareCtrl(exchange, id), 240u, 0u, 0);
		else
			Module.SendMessageA(Module.PrepareCtrl(exchange, id), 241u, (UInt32)(*field), 0);
	}
	public static partial void DDX_Slider(CDataExchange* exchange, Int32 id, Int32* field)
	{
		if (*(int*)exchange != 0)
			*field = Module.SendMessageA(Module.PrepareCtrl(exchange, id), 1024u, 0u, 0);
		else
			Module.SendMessageA(Module.PrepareCtrl(exchange, id), 1029u, 1u, *field);
	}
	/// <summary>
	/// Text that is not a whole number fails the exchange, as a DDV would, and leaves the field as it
	/// was.
	/// </summary>
	public static partial void DDX_Text(CDataExchange* exchange, Int32 id, Int32* field)
	{
		HWND__* control = Module.PrepareCtrl(exchange, id);
		SByte* text = (SByte*)Module.malloc(16u);
		if (*(int*)exchange != 0)
		{
			Int32 value;
			Module.SendMessageA(control, 13u, 16u, (int)text);
			if (Int32.TryParse(new String(text), out value))
				*field = value;
			else
				*(int*)((byte*)exchange + 8) = 1;
		}
		else
		{
			String digits = (*field).ToString();
			for (Int32 index = 0; index <= digits.Length; index++)
				text[index] = index < digits.Length ? (SByte)digits[index] : (SByte)0;
			Module.SendMessageA(control, 12u, 0u, (int)text);
		}
		Module.free(text);
	}
	public static partial void DDX_Text(CDataExchange* exchange, Int32 id, CString* field)
	{
		HWND__* control = Module.PrepareCtrl(exchange, id);
		if (*(int*)exchange != 0)
		{
			Int32 length = Module.SendMessageA(control, 14u, 0u, 0);
			Module.SendMessageA(control, 13u, (UInt32)length + 1u, (int)Module.GetBuffer((CSimpleString*)field, length));
			*(int*)((byte*)Module.GetData((CSimpleString*)field) + 4) = length;
		}
		else
			Module.SendMessageA(control, 12u, 0u, (int)Module.GetString((CSimpleString*)field));
	}
	/// <summary>
	/// Attaches control to the dialog's window of that id, once.
	/// </summary>
	public static partial void DDX_Control(CDataExchange* exchange, Int32 id, CWnd* wnd)
	{
		if (*(int*)((byte*)wnd + 28) != 0)
			return;
		HWND__* control = Module.PrepareCtrl(exchange, id);
		*(int*)((byte*)wnd + 28) = (int)control;
		*(int*)((byte*)control + 20) = (int)wnd;
	}
	public static partial void DDV_MinMaxInt(CDataExchange* exchange, Int32 value, Int32 minimum, Int32 maximum)
	{
		if (*(int*)exchange != 0 && (value < minimum || value > maximum))
			*(int*)((byte*)exchange + 8) = 1;
	}
	/// <summary>
	/// Nothing to post: no DDP_ exchange collected property values.
	/// </summary>
	public static partial void DDP_PostProcessing(CDataExchange* exchange)
	{
	}
	/// <summary>
	/// The page forgets its window and its DoDataExchange.
	/// </summary>
	public static partial void Destroy(COlePropertyPage* self)
	{
		Module.dataExchanges.Remove((int)self);
		*(int*)((byte*)self + 28) = 0;
	}
	public static partial int InitInstance(z* self)
	{
		return 1;
	}
	/// <summary>
	/// The exit code: there is no message loop whose last message could give another.
	/// </summary>
	public static partial int ExitInstance(z* self)
	{
		return 0;
	}
	/// <summary>
	/// The application leaves the module state (+4) when it is the one there.
	/// </summary>
	public static partial void Destroy(CWinApp* self)
	{
		if (*(int*)((byte*)Module.AfxGetModuleState() + 4) == (int)self)
			*(int*)((byte*)Module.AfxGetModuleState() + 4) = 0;
	}
	public static partial void AfxThrowMemoryException()
	{
		throw new OutOfMemoryException();
	}
	public static partial void AfxThrowOleException(int result)
	{
		throw new COMException("OLE error", result);
	}
}
