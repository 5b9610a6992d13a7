/*
 * Declares unmanaged C runtime, Win32, MFC and ATL entry points and implements beside them the
 * small inline helpers built on them: string types, window and control wrappers, dialog data
 * exchange and COM value copies. Objects are passed as raw pointers and their fields read at fixed
 * byte offsets, with pointers held in 32-bit ints, so every layout assumes 4-byte pointers. The
 * CWnd wrappers read the window handle at offset 28 and send numbered messages. Option dialogs run
 * UpdateData before copying enabled check boxes into a BurnOptions block. Shared state lives in
 * static fields such as bi, bh, bg, bf, le, VersionFlags and IsWin9x, and in AfxGetModuleState().
 */
using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using Microsoft.VisualC;

internal unsafe partial class Module
{
	/// <summary>
	/// Each declaration up to Assign carries MethodImplOptions.Unmanaged and PreserveSig, so
	/// results such as HRESULTs come back as plain ints for the helpers below to test. memmove
	/// takes its count in bytes, which is why the UInt16 Move and Copy helpers double their
	/// character count before calling it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void* memmove(void* dest, void* src, UInt32 count);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(int* p0, Int32 p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt32 ac();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(UInt32 p0, UInt32 p1, SByte* p2, Int32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt32 ab();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(a2* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void AfxThrowOleException(int result);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void AfxThrowMemoryException();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt32 b(HINSTANCE__* p0, HRSRC__* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void* LockResource(void* data);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void* LoadResource(HINSTANCE__* instance, HRSRC__* resource);
	/// <summary>
	/// AtlGetStringResourceImage(HINSTANCE__*, UInt32) passes both name and type as small integers
	/// cast to pointers, not as text.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial HRSRC__* FindResourceA(HINSTANCE__* instance, SByte* name, SByte* type);
	/// <summary>
	/// AddRef(CStringData*) applies this to the reference count at header offset 12, so concurrent
	/// holders of one string buffer count correctly.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int InterlockedIncrement(int* target);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void OnDestroy(CWnd* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void EngineNotify(UInt32 code);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(CWnd* p0, di* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pe(CWnd* p0, di* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int UpdateData(CWnd* self, Int32 save);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial byte* strstr(byte* text, byte* search);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void OperatorDelete(void* memory);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void* OperatorNew(UInt32 size);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial AFX_MODULE_STATE* AfxGetModuleState();
	/// <summary>
	/// Returns only after the target window has handled the message, and its result is the
	/// handler's result. OnCommand uses this for command 32768.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int SendMessageA(HWND__* hWnd, UInt32 msg, UInt32 wParam, Int32 lParam);
	/// <summary>
	/// Only queues the message and returns at once, so the handler runs later. OnCommand uses this
	/// for command 32772.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int PostMessageA(HWND__* hWnd, UInt32 msg, UInt32 wParam, Int32 lParam);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int Default(CWnd* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial HICON__* LoadIconA(HINSTANCE__* instance, SByte* name);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial UInt32 strlen(SByte* text);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial HINSTANCE__* AfxFindStringResourceHandle(UInt32 id);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial IAtlStringMgr* AfxGetStringManager();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int _stricmp(SByte* string1, SByte* string2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial Int32 vsprintf(SByte* buffer, SByte* formatString, SByte* arguments);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int WideCharToMultiByte(UInt32 codePage, UInt32 flags, UInt16* wideText, Int32 wideCount, SByte* multiByteText, Int32 multiByteSize, SByte* defaultChar, Int32* usedDefaultChar);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CWnd* GetDlgItem(CWnd* self, Int32 id);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDX_Check(CDataExchange* exchange, Int32 id, Int32* field);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void b(aq* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(void* p0, Int32 p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(void* p0, t* p1);
	/// <summary>
	/// Pointers travel through it as 32-bit ints. InterlockedExchangePointer and the
	/// GetVersion-based selector near the end of the class both store through it.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int InterlockedExchange(void* target, void* value);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int x();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int d(void* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(void* p0, void* p1, Int32 p2, void* p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void c(CDialog* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int EnableWindow(HWND__* hWnd, Int32 enable);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(aq* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void c(void* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(Int32 p0, SByte* p1, int* p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static partial CDialog* CDialog(CDialog* self, UInt32 templateId, CWnd* parent);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(CWnd* p0, Int32 p1, SByte* p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt32 w();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial cb EngineRelease(Int32 first, Int32 second);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void b(CDialog* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(BurnOptions p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int mw(BurnOptions* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int EngineSelect(Int32 itemData);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(SByte p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int f(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int g(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(CWnd* p0, Int32 p1, CString* p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pi(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static Int32 v();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int u();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int EnableWindow(CWnd* self, Int32 enable);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int e(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int t();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(c0* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pg(CWnd* p0, Int32 p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int s();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int r();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(CWnd* p0, SByte* p1, SByte* p2, UInt32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(CWnd* p0, CString* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int IsWindowEnabled(CWnd* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(eh* p0, int* p1, SByte p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(dc* p0, Int32 p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(dc* p0, w* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public extern static dc* a(dc* p0, SByte* p1, CWnd* p2, UInt32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(CWnd* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(CDialog* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt32 d(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial byte* strrchr(byte* text, UInt32 character);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial byte* strchr(byte* text, UInt32 character);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int strcmp(byte* string1, byte* string2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int c(SByte p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void Destroy(CWinApp* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public extern static CWinApp* a(CWinApp* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int InitInstance(z* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int EngineShutdown();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int d(int p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(GUID* p0, UInt16 p1, UInt16 p2, UInt32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int ExitInstance(z* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(HINSTANCE__* p0, GUID* p1, SByte* p2, SByte* p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(SByte* p0, SByte p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void p();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial byte* strncpy(byte* dest, byte* src, UInt32 count);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void* malloc(UInt32 byteCount);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void free(void* memory);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int o();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(UInt32 p0, UInt32 p1, SByte* p2, Int32 p3, UInt16* p4, Int32 p5);
	/// <summary>
	/// GetAt(CSimpleArray*, Int32) and AtlRaiseException call this with an argument count of 0 and
	/// no argument array.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void RaiseException(UInt32 code, UInt32 flags, UInt32 argumentCount, UInt32* arguments);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial UInt32 GetLastError();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void InitializeCriticalSection(CRITICAL_SECTION* section);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DeleteCriticalSection(CRITICAL_SECTION* section);
	/// <summary>
	/// Only its top bit is read, and only once, by the selector that sets IsWin9x.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial UInt32 GetVersion();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int f(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int lstrlenW(UInt16* text);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt16* nn(UInt16* p0, UInt16* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int c(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static SByte* pj(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static SByte* pk(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial UInt32 wcslen(UInt16* text);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(a8* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public extern static a8* a(a8* p0, Int32 p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int l();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(SByte* p0, HINSTANCE__* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(UInt32 p0, UInt32 p1, SByte* p2, Int32 p3, SByte* p4, Int32 p5);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static UInt32 a(SByte* p0, SByte* p1, UInt32 p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(UInt32 p0, UInt32 p1, SByte* p2, Int32 p3, UInt16* p4);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void* pd(UInt32 p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int od(eq* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(eq p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static SByte* pn(SByte* p0, SByte* p1, UInt32 p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int f(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int oc(da* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(da p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int e(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int c(Int32 p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pl(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static Int32 b(SByte p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int b(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int po(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(s p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(ad p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(cy p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static Int32 a(d p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int k();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(void* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int Create(CDialog* self, void* templateName, CWnd* parent);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static SByte a(CString* p0, SByte p1, SByte p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int d(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int j();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int i();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int h();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(ao p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int mv(Int32 p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int g();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int f();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int c(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pf(SByte* p0, SByte* p1, SByte* p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(Double* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int mf(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pa(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pb(int* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int ob(@as* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(SByte* p0, int* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(Int32 p0, cq* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(bz* p0, Int32* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int pp(SByte* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(d6 p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(b0 p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int e(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int d(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int ph(SByte p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int c(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int ms(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int mg(SByte* p0, SByte* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int oz(int p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int e();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void d();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void c();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public extern static COleObjectFactory* a(COleObjectFactory* p0, GUID* p1, cp* p2, Int32 p3, SByte* p4);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void Destroy(COleObjectFactory* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static partial COlePropertyPage* COlePropertyPage(COlePropertyPage* self, UInt32 templateId, UInt32 captionId);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDP_PostProcessing(CDataExchange* exchange);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int AfxOleUnregisterClass(GUID* clsid, SByte* progId);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int AfxOleRegisterPropertyPageClass(HINSTANCE__* instance, GUID* clsid, UInt32 typeNameId);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void Destroy(COlePropertyPage* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void b();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void b(w* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void my(CComboBox* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial HWND__* GetParent(HWND__* hWnd);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CWnd* FromHandle(HWND__* hWnd);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public static partial CWnd* CWnd(CWnd* self);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SpecialName]
	[SuppressUnmanagedCodeSecurity]
	public extern static w* a(w* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDX_Control(CDataExchange* exchange, Int32 id, CWnd* wnd);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void b(br* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a();
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(br* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDX_Slider(CDataExchange* exchange, Int32 id, Int32* field);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static void a(CSliderCtrl* p0, Int32 p1, Int32 p2, Int32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDV_MinMaxInt(CDataExchange* exchange, Int32 value, Int32 minimum, Int32 maximum);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDX_Text(CDataExchange* exchange, Int32 id, Int32* field);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void DDX_Text(CDataExchange* exchange, Int32 id, CString* field);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial HWND__* GetWindow(HWND__* hWnd, UInt32 command);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial HWND__* GetTopWindow(HWND__* hWnd);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial UInt32 SysStringByteLen(UInt16* text);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial UInt16* SysAllocStringByteLen(SByte* text, UInt32 length);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial int VariantCopy(VARIANT* target, VARIANT* source);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(HWND__* p0, SByte* p1, Int32 p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int ow(CWnd* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int oy(CWnd* p0);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public extern static int a(void* p0, UInt32 p1, void* p2);
	public static void Assign(SByte* target, SByte* source)
	{
		*target = *source;
	}
	public static SByte* Move(SByte* destination, SByte* source, UInt32 count)
	{
		// Characters here are single bytes, so count is already a byte count. The UInt16 overload
		// has to shift it left first.
		return (SByte*)Module.memmove(destination, source, count);
	}
	[SpecialName]
	public static cw* a(cw* self, cw* other)
	{
		return self;
	}
	public static CString* c(by* self, CString* result)
	{
		// Self is read as a CString at offset 0 followed by int pairs at 4/8, 12/16 and 20/24.
		// Each of the three getters here passes one pair as Mid's last two arguments and fills
		// result, which it returns.
		Module.Mid((CString*)self, result, *(int*)((byte*)self + 4), *(int*)((byte*)self + 8));
		return result;
	}
	public static CString* mh(by* self, CString* result)
	{
		Module.Mid((CString*)self, result, *(int*)((byte*)self + 12), *(int*)((byte*)self + 16));
		return result;
	}
	public static CString* a(by* self, CString* result)
	{
		Module.Mid((CString*)self, result, *(int*)((byte*)self + 20), *(int*)((byte*)self + 24));
		return result;
	}
	public static void b(ProgressDialog* self, float speed, [MarshalAs(UnmanagedType.U1)] bool allowZero)
	{
		// With allowZero set, zero or negative speed puts position 0 on control 207. Otherwise the
		// position is speed * 10 + 30, so 2.5 gives 55 and 0 gives 30. Message 1026 is the one
		// SetPos(CProgressCtrl*, Int32) sends.
		if (allowZero && speed <= 0.0)
		{
			// Offset 28 of the CWnd returned by GetDlgItem is its window handle, the same field
			// the wrappers further down read.
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)self, 207) + 28), 1026u, 0u, 0);
		}
		else
		{
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)self, 207) + 28), 1026u, (UInt32)(speed * 10.0 + 30.0), 0);
		}
	}
	public static void a(ProgressDialog* self, float speed, [MarshalAs(UnmanagedType.U1)] bool allowZero)
	{
		// Same speed-to-position mapping as the method above, applied to control 206 instead of
		// 207.
		if (allowZero && speed <= 0.0)
		{
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)self, 206) + 28), 1026u, 0u, 0);
		}
		else
		{
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)self, 206) + 28), 1026u, (UInt32)(speed * 10.0 + 30.0), 0);
		}
	}
	public static void DoDataExchange(ProgressDialog* self, CDataExchange* exchange)
	{
		// Check box 202 is exchanged with the int at offset 120. UpdateData drives the direction.
		Module.DDX_Check(exchange, 202, (int*)((byte*)self + 120));
	}
	/// <summary>
	/// Commands 32768 and 32772 are handled here and return 1. Any other command goes to Default.
	/// </summary>
	public static Int32 OnCommand(ProgressDialog* self, UInt32 command, UInt32 parameter)
	{
		switch (command)
		{
			case 32768:
				// Module.le is a static message id shared by every dialog. SendMessageA waits
				// until the dialog has handled it, and only then is 1 returned.
				Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), Module.le, 0u, 0);
				return 1;
			case 32772:
				// Here the same message is only queued, so command 32772 returns 1 before the
				// handler has run.
				Module.PostMessageA((HWND__*)*(int*)((byte*)self + 28), Module.le, 0u, 0);
				return 1;
		}
		return Module.Default((CWnd*)self);
	}
	/// <summary>
	/// Forwards code to EngineNotify, then calls UpdateControls on the object embedded at offset 440.
	/// </summary>
	public static Int32 c(ProgressDialog* self, UInt32 code, Int32 parameter)
	{
		Module.EngineNotify(code);
		Module.UpdateControls((OptionsDialog*)((byte*)self + 440));
		return 0;
	}
	public static Int32 b(ProgressDialog* self, UInt32 code, Int32 parameter)
	{
		// Calls the ProgressDialog overload of UpdateControls. Code and parameter are not read,
		// and 0 is returned on every call.
		Module.UpdateControls(self);
		return 0;
	}
	/// <summary>
	/// Null text is taken as length 0, so strlen is never called with null.
	/// </summary>
	public static CString* OperatorAppend(CString* self, SByte* text)
	{
		Int32 length;
		if (text == null)
			length = 0;
		else
			length = (Int32)Module.strlen(text);
		Module.Append((CSimpleString*)self, text, length);
		return self;
	}
	/// <summary>
	/// Copy constructor for the narrow small-buffer string. Offset 4 holds 16 inline bytes or a
	/// heap address, offset 20 the length and offset 24 the capacity. Capacity 15, length 0 and a
	/// zero byte at offset 4 make self an empty inline string before anything is copied into it.
	/// </summary>
	[SpecialName]
	public static StdString* StdString(StdString* self, StdString* other)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(SByte*)((byte*)self + 4) = 0;
		// Position 0 with count UInt32.MaxValue copies the whole of other, whatever its length.
		Module.Assign(self, other, 0u, UInt32.MaxValue);
		return self;
	}
	[SpecialName]
	public static CString* CString(CString* self, SByte* text, Int32 length, IAtlStringMgr* manager)
	{
		Module.CSimpleString((CSimpleString*)self, text, length, manager);
		return self;
	}
	public static CSimpleString* OperatorAppend(CSimpleString* self, SByte* text)
	{
		Int32 length;
		if (text == null)
			length = 0;
		else
			length = (Int32)Module.strlen(text);
		Module.Append(self, text, length);
		return self;
	}
	public static SByte* StringFindString(SByte* text, SByte* search)
	{
		return (SByte*)Module.strstr((byte*)text, (byte*)search);
	}
	public static SByte* CStr(StdString* self)
	{
		void* data;
		// Capacity 16 or more means the text is on the heap and offset 4 holds its address.
		// Capacity 15 or less means the text sits at offset 4 itself: 15 characters plus the
		// terminator fill the 16 inline bytes.
		if (16u <= (UInt32)(*(int*)((byte*)self + 24)))
			data = (void*)*(int*)((byte*)self + 4);
		else
			data = (byte*)self + 4;
		return (SByte*)data;
	}
	/// <summary>
	/// The conversion reads nothing from other and returns self unchanged, as the CharAllocator
	/// copy constructor below also does.
	/// </summary>
	[SpecialName]
	public static b7* a(b7* self, CharAllocator* other)
	{
		return self;
	}
	[SpecialName]
	public static CharAllocator* CharAllocator(CharAllocator* self, CharAllocator* other)
	{
		return self;
	}
	public static void Append(CSimpleString* self, SByte* text)
	{
		Int32 length;
		if (text == null)
			length = 0;
		else
			length = (Int32)Module.strlen(text);
		Module.Append(self, text, length);
	}
	public static UInt32 Length(StdString* self)
	{
		return (UInt32)(*(int*)((byte*)self + 20));
	}
	/// <summary>
	/// Same inline-or-heap choice as CStr(StdString*), so both return the same address for the same
	/// string.
	/// </summary>
	public static SByte* Myptr(StdString* self)
	{
		void* data;
		if (16u <= (UInt32)(*(int*)((byte*)self + 24)))
			data = (void*)*(int*)((byte*)self + 4);
		else
			data = (byte*)self + 4;
		return (SByte*)data;
	}
	/// <summary>
	/// count is not read. OperatorDelete frees the whole buffer from its address alone.
	/// </summary>
	public static void Deallocate(CharAllocator* self, SByte* buffer, UInt32 count)
	{
		Module.OperatorDelete(buffer);
	}
	/// <summary>
	/// The string reports one less than UInt32.MaxValue, while MaxSize(CharAllocator*) reports
	/// UInt32.MaxValue itself.
	/// </summary>
	public static UInt32 MaxSize(StdString* self)
	{
		return 4294967294u;
	}
	/// <summary>
	/// count is a byte count, since each character is one byte. The block must later go to
	/// Deallocate(CharAllocator*, SByte*, UInt32), which uses OperatorDelete.
	/// </summary>
	public static SByte* Allocate(CharAllocator* self, UInt32 count)
	{
		return (SByte*)Module.OperatorNew(count);
	}
	public static UInt32 MaxSize(CharAllocator* self)
	{
		return UInt32.MaxValue;
	}
	public static SByte* Allocate(UInt32 count, SByte* hint)
	{
		return (SByte*)Module.OperatorNew(count);
	}
	/// <summary>
	/// Self must be non-null. Unlike GetSafeHwnd(CWnd*), this reads offset 28 directly.
	/// </summary>
	public static void Enable(CWnd* self)
	{
		Module.EnableWindow((HWND__*)*(int*)((byte*)self + 28), 1);
	}
	public static void Disable(CWnd* self)
	{
		Module.EnableWindow((HWND__*)*(int*)((byte*)self + 28), 0);
	}
	public static void a(a6* self, eg* other)
	{
	}
	/// <summary>
	/// The stored pointer points 16 bytes past the CStringData header, so the header fields sit
	/// just before the text. GetData(CSimpleString*) subtracts the same 16 to get back the header.
	/// </summary>
	public static void Attach(CSimpleString* self, CStringData* data)
	{
		*(int*)self = (int)((byte*)data + 16);
	}
	public static void* Data(CStringData* self)
	{
		return (byte*)self + 16;
	}
	/// <summary>
	/// Reports out of memory (0x8007000E) through AtlThrow(int).
	/// </summary>
	public static void ThrowMemoryException()
	{
		Module.AtlThrow(-2147024882);
	}
	public static CStringData* GetData(CSimpleString* self)
	{
		return (CStringData*)(*(int*)self - 16);
	}
	/// <summary>
	/// vsprintf takes no buffer size, so the caller must size buffer for the full formatted text
	/// and its terminator.
	/// </summary>
	public static Int32 Format(SByte* buffer, SByte* format, SByte* arguments)
	{
		return Module.vsprintf(buffer, format, arguments);
	}
	public static Int32 StringCompareIgnore(SByte* first, SByte* second)
	{
		return Module._stricmp(first, second);
	}
	/// <summary>
	/// 0x8007000E (E_OUTOFMEMORY) calls AfxThrowMemoryException first. AfxThrowOleException(result) is then
	/// called for every code.
	/// </summary>
	public static void AtlThrow(int result)
	{
		if (result == -2147024882)
			Module.AfxThrowMemoryException();
		Module.AfxThrowOleException(result);
	}
	/// <summary>
	/// Null maps to 0, the same rule the append and assign helpers apply inline before calling
	/// strlen.
	/// </summary>
	public static Int32 SafeStringLen(SByte* text)
	{
		if (text == null)
			return 0;
		return (Int32)Module.strlen(text);
	}
	/// <summary>
	/// The object's single int field is the text pointer itself, so no header lookup is needed.
	/// </summary>
	public static SByte* GetString(CSimpleString* self)
	{
		return (SByte*)*(int*)self;
	}
	public static HWND__* GetSafeHwnd(CWnd* self)
	{
		Int32 handle;
		// A null CWnd gives a null handle instead of a read at offset 28.
		if (self == null)
			handle = 0;
		else
			handle = *(int*)((byte*)self + 28);
		return (HWND__*)handle;
	}
	/// <summary>
	/// message and parameter are not read. Default handles whatever message is current on the
	/// window.
	/// </summary>
	public static Int32 a(CWnd* self, UInt32 message, UInt32 parameter)
	{
		return Module.Default(self);
	}
	public static Int32 SendMessageA(CWnd* self, UInt32 message, UInt32 wParam, Int32 lParam)
	{
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), message, wParam, lParam);
	}
	/// <summary>
	/// All initialization is left to Reset(BurnOptions*). The constructor adds nothing beyond that
	/// call.
	/// </summary>
	[SpecialName]
	public static BurnOptions* BurnOptions(BurnOptions* self)
	{
		Module.Reset(self);
		return self;
	}
	public static Int32 SetCurSel(CComboBox* self, Int32 index)
	{
		// Message 334 with the index in wParam. GetCurSel below sends 327, the same message
		// OnSelectionChange uses to read the current selection.
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 334u, (UInt32)index, 0);
	}
	public static Int32 GetCurSel(CComboBox* self)
	{
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 327u, 0u, 0);
	}
	public static Int32 SelectString(CComboBox* self, Int32 index, SByte* text)
	{
		// index goes in wParam and the text address in lParam, cast to a 32-bit int as with the
		// other combo-box text messages.
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 333u, (UInt32)index, (int)text);
	}
	public static IAtlStringMgr* GetDefaultManager()
	{
		return Module.AfxGetStringManager();
	}
	/// <summary>
	/// Returns the constant 3 on every call and reads no state.
	/// </summary>
	public static UInt32 AtlGetConversionACP()
	{
		return 3u;
	}
	/// <summary>
	/// The pointer is exchanged as a 32-bit int, which holds only while pointers are 4 bytes wide,
	/// as everywhere in this class.
	/// </summary>
	public static void* InterlockedExchangePointer(void** target, void* value)
	{
		return (void*)Module.InterlockedExchange((int*)target, value);
	}
	public static Int32 AddString(CComboBox* self, SByte* text)
	{
		// Message 323 takes no wParam. The text address is passed in lParam.
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 323u, 0u, (int)text);
	}
	public static void* g(UInt32 size)
	{
		return Module.OperatorNew(size);
	}
	public static SByte* GetBuffer(CSimpleString* self, Int32 minLength)
	{
		CStringData* data = (CStringData*)(*(int*)self - 16);
		// The OR is negative when the reference count at offset 12 is above 1 (1 - refs < 0), or
		// when the allocated length at offset 8 is below minLength. Refs 1, allocated 10 and
		// minLength 20 give 0 | -10, so the buffer is prepared. Refs 1 and allocated 30 give 0 |
		// 10, and nothing changes.
		if ((1 - *(int*)((byte*)data + 12) | *(int*)((byte*)data + 8) - minLength) < 0)
			Module.PrepareWrite2(self, minLength);
		// The pointer is read again after the test because PrepareWrite2 may fork or reallocate
		// the text to a new address.
		return (SByte*)*(int*)self;
	}
	public static SByte* PrepareWrite(CSimpleString* self, Int32 minLength)
	{
		CStringData* data = (CStringData*)(*(int*)self - 16);
		// Same test as GetBuffer(CSimpleString*, Int32). A shared buffer, or one allocated shorter than
		// minLength, goes through PrepareWrite2 before the pointer is handed out for writing.
		if ((1 - *(int*)((byte*)data + 12) | *(int*)((byte*)data + 8) - minLength) < 0)
			Module.PrepareWrite2(self, minLength);
		return (SByte*)*(int*)self;
	}
	public static void PrepareWrite2(CSimpleString* self, Int32 length)
	{
		Int32 newLength;
		CStringData* data = (CStringData*)(*(int*)self - 16);
		Int32 allocLength;
		// The current data length at offset 4 sets a floor, so a request shorter than the existing
		// text still keeps room for all of it.
		Int32 dataLength = *(int*)((byte*)data + 4);
		if (dataLength > length)
			length = dataLength;
		// A shared header (reference count above 1) goes to Fork with the required length instead of
		// being enlarged in place, because other holders still read it.
		if (*(int*)((byte*)data + 12) > 1)
			Module.Fork(self, length);
		else
		{
			allocLength = *(int*)((byte*)data + 8);
			if (allocLength < length)
			{
				// Growth is the allocation plus 1024 above 1024 characters and doubling otherwise,
				// then raised to length if still short. Allocated 100 for 150 doubles to 200; 2000
				// for 2100 becomes 3024; 10 for 50 doubles to 20 and is raised to 50.
				newLength = allocLength;
				if (newLength > 1024)
					newLength = newLength + 1024;
				else
					newLength = newLength << 1;
				if (newLength < length)
					newLength = length;
				Module.Reallocate(self, newLength);
			}
		}
	}
	/// <summary>
	/// True when more than one holder refers to this header, so writes through it would be seen by
	/// the others.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsShared(CStringData* self)
	{
		return *(int*)((byte*)self + 12) > 1;
	}
	public static void SetRange(CProgressCtrl* self, short minimum, short maximum)
	{
		// lParam packs maximum in the high word and minimum in the low word: 0 to 100 gives 100 <<
		// 16 | 0 = 6553600, sent with message 1025.
		Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 1025u, 0u, (UInt16)maximum << 16 | (UInt16)minimum);
	}
	public static HICON__* SetIcon(CWnd* self, HICON__* icon, Int32 big)
	{
		// big goes in wParam and the icon handle in lParam. The message result is returned as an
		// icon handle.
		return (HICON__*)Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 128u, (UInt32)big, (int)icon);
	}
	public static void DoDataExchange(CWnd* self, CDataExchange* exchange)
	{
	}
	public static Int32 SetPos(CProgressCtrl* self, Int32 position)
	{
		// Message 1026, the same one the speed helpers send directly to controls 206 and 207. The
		// result is returned unchanged.
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 1026u, (UInt32)position, 0);
	}
	public static void l(void* memory)
	{
		Module.OperatorDelete(memory);
	}
	/// <summary>
	/// A negative count marks a locked buffer. In the GetBuffer test, 1 minus a negative count is
	/// positive, so a locked buffer is only grown when it is too short.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool IsLocked(CStringData* self)
	{
		return *(int*)((byte*)self + 12) < 0;
	}
	/// <summary>
	/// Offsets in AfxGetModuleState(): +4 is returned as CWinApp, and +8 and +12 as module instances.
	/// AfxSetResourceHandle replaces +12, which AfxGetResourceHandle() and LoadIcon(CWinApp*, UInt32)
	/// then read.
	/// </summary>
	public static CWinApp* AfxGetApp()
	{
		return (CWinApp*)*(int*)((byte*)Module.AfxGetModuleState() + 4);
	}
	public static HICON__* LoadIcon(CWinApp* self, UInt32 id)
	{
		// self is not read; the instance comes from module state offset 12. The id is cast through
		// UInt16 to a pointer, so only its low 16 bits reach LoadIconA: 70000 becomes 4464.
		return Module.LoadIconA((HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 12), (SByte*)(UInt16)id);
	}
	public static HINSTANCE__* AfxGetResourceHandle()
	{
		return (HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 12);
	}
	public static SByte* OperatorPointer(CSimpleString* self)
	{
		return (SByte*)*(int*)self;
	}
	/// <summary>
	/// Returns once the message is queued, unlike SendMessageA(CWnd*, UInt32, UInt32, Int32), which
	/// waits for the handler.
	/// </summary>
	public static Int32 PostMessageA(CWnd* self, UInt32 message, UInt32 wParam, Int32 lParam)
	{
		return Module.PostMessageA((HWND__*)*(int*)((byte*)self + 28), message, wParam, lParam);
	}
	[SpecialName]
	public static CString* OperatorAssign(CString* self, CString* other)
	{
		Module.Assign((CSimpleString*)self, (CSimpleString*)other);
		return self;
	}
	/// <summary>
	/// memmove gives a correct result when the ranges overlap. count is in bytes, which equals
	/// characters for this one-byte type.
	/// </summary>
	public static void CopyCharsOverlapped(SByte* destination, SByte* source, Int32 count)
	{
		Module.memmove(destination, source, (UInt32)count);
	}
	public static void AddRef(CStringData* self)
	{
		// The count at header offset 12 is raised atomically, so copies made on different threads
		// do not lose an increment.
		Module.InterlockedIncrement((int*)((byte*)self + 12));
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool CheckImplicitLoad(CString* self, void* source)
	{
		HINSTANCE__* instance;
		UInt32 id;
		bool loaded = false;
		// A non-null source whose upper 16 bits are zero is taken as a resource id rather than a
		// text address. 0x0000007B is read as id 123, while anything above 0xFFFF is left for the
		// caller to treat as text.
		if (source != null && ((UInt32)source & 4294901760u) == 0)
		{
			id = (UInt32)source;
			instance = Module.AfxFindStringResourceHandle(id);
			if (instance != null)
				Module.LoadString(self, instance, id);
			// true is returned for any such id, even when no module holds the string and self is
			// left as it was.
			loaded = true;
		}
		return loaded;
	}
	/// <summary>
	/// Returns 0 when no module holds the id. Otherwise it returns what the three-argument
	/// LoadString returns.
	/// </summary>
	public static Int32 LoadString(CString* self, UInt32 id)
	{
		HINSTANCE__* instance = Module.AfxFindStringResourceHandle(id);
		if (instance == null)
			return 0;
		return Module.LoadString(self, instance, id);
	}
	public static HINSTANCE__* FindStringResourceInstance(UInt32 id)
	{
		return Module.AfxFindStringResourceHandle(id);
	}
	public static ATLSTRINGRESOURCEIMAGE* AtlGetStringResourceImage(HINSTANCE__* instance, UInt32 id)
	{
		// String resources are looked up by block: (id >> 4) + 1 names the block, so id 123 gives
		// 7 + 1 = 8. Block number and type 6 are passed as small integers cast to pointers.
		HRSRC__* resource = Module.FindResourceA(instance, (SByte*)(UInt16)((id >> 4) + 1u), (SByte*)6);
		// A missing block returns null without calling the three-argument overload.
		if (resource == null)
			return null;
		return Module.AtlGetStringResourceImage(instance, resource, id);
	}
	/// <summary>
	/// Null text counts as length 0, as in OperatorAppend(CString*, SByte*).
	/// </summary>
	[SpecialName]
	public static CString* OperatorAssign(CString* self, SByte* text)
	{
		Int32 length;
		if (text == null)
			length = 0;
		else
			length = (Int32)Module.strlen(text);
		Module.SetString((CSimpleString*)self, text, length);
		return self;
	}
	[SpecialName]
	public static CSimpleString* OperatorAssign(CSimpleString* self, SByte* text)
	{
		Int32 length;
		if (text == null)
			length = 0;
		else
			length = (Int32)Module.strlen(text);
		Module.SetString(self, text, length);
		return self;
	}
	public static void SetString(CSimpleString* self, SByte* text)
	{
		Int32 length;
		if (text == null)
			length = 0;
		else
			length = (Int32)Module.strlen(text);
		Module.SetString(self, text, length);
	}
	[SpecialName]
	public static CString* CString(CString* self, CString* other)
	{
		// Self takes the header that CloneData returns for other's header and points 16 bytes past it,
		// the same layout GetData(CSimpleString*) undoes.
		CStringData* data = Module.CloneData((CStringData*)(*(int*)other - 16));
		*(int*)self = (int)((byte*)data + 16);
		return self;
	}
	[SpecialName]
	public static CSimpleString* CSimpleString(CSimpleString* self, CSimpleString* other)
	{
		// Same sharing as the CString copy constructor: the header returned by CloneData is
		// attached 16 bytes past its start.
		CStringData* data = (CStringData*)(*(int*)other - 16);
		*(int*)self = (int)((byte*)Module.CloneData(data) + 16);
		return self;
	}
	public static Int32 Find(CString* self, SByte character)
	{
		// The cast through Byte passes characters 128 to 255 as positive values, so strchr does
		// not get a sign-extended value.
		SByte* found = (SByte*)Module.strchr((byte*)*(int*)self, (UInt32)(Byte)character);
		Int32 index;
		// The index is the byte distance from the start of the text: 'c' in "abc" gives 2, and no
		// match gives -1.
		if (found == null)
			index = -1;
		else
			index = (int)found - *(int*)self;
		return index;
	}
	/// <summary>
	/// True only for an exact, case-sensitive match. StringCompareIgnore is the case-insensitive
	/// form.
	/// </summary>
	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool OperatorEqual(CString* self, SByte* text)
	{
		return Module.strcmp((byte*)*(int*)self, (byte*)text) == 0;
	}
	/// <summary>
	/// Negative, zero or positive in the order strcmp puts the two texts. Self's text is the first
	/// operand.
	/// </summary>
	public static Int32 Compare(CString* self, SByte* text)
	{
		return Module.strcmp((byte*)*(int*)self, (byte*)text);
	}
	/// <summary>
	/// Finds the last occurrence, where StringFindChar(SByte*, SByte) finds the first. The same
	/// Byte cast keeps high characters positive.
	/// </summary>
	public static SByte* StringFindCharRev(SByte* text, SByte character)
	{
		return (SByte*)Module.strrchr((byte*)text, (UInt32)(Byte)character);
	}
	public static SByte* StringFindChar(SByte* text, SByte character)
	{
		return (SByte*)Module.strchr((byte*)text, (UInt32)(Byte)character);
	}
	public static Int32 StringCompare(SByte* first, SByte* second)
	{
		return Module.strcmp((byte*)first, (byte*)second);
	}
	/// <summary>
	/// Same speed-to-position mapping as the ProgressDialog helpers, on control 206 of this dialog:
	/// 2.5 gives 55, and zero with allowZero set gives 0.
	/// </summary>
	public static void a(BurnDialog* self, float speed, [MarshalAs(UnmanagedType.U1)] bool allowZero)
	{
		if (allowZero && speed <= 0.0)
		{
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)self, 206) + 28), 1026u, 0u, 0);
		}
		else
		{
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)self, 206) + 28), 1026u, (UInt32)(speed * 10.0 + 30.0), 0);
		}
	}
	/// <summary>
	/// The flag at offset 124 is cleared only after controls 201, 221, 223 and 2 each get
	/// EnableWindow(..., 1).
	/// </summary>
	public static void g(BurnDialog* self)
	{
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 201), 1);
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 221), 1);
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 223), 1);
		Module.EnableWindow(Module.GetDlgItem((CWnd*)self, 2), 1);
		*(int*)((byte*)self + 124) = 0;
	}
	public static void DoDataExchange(BurnDialog* self, CDataExchange* exchange)
	{
	}
	/// <summary>
	/// Each pair is released and then zeroed, so a second call passes zeros. The base cleanup
	/// through OnDestroy(CWnd*) runs last.
	/// </summary>
	public static void OnDestroy(BurnDialog* self)
	{
		// bi, bh, bg and bf are static fields shared by every dialog instance, so destroying any
		// BurnDialog clears both pairs for all of them.
		Module.EngineRelease(Module.bi, Module.bh);
		Module.bi = 0;
		Module.bh = 0;
		Module.EngineRelease(Module.bg, Module.bf);
		Module.bg = 0;
		Module.bf = 0;
		Module.OnDestroy((CWnd*)self);
	}
	/// <summary>
	/// Both lock and unlock go through EnableButtons(BurnDialog*, bool), where true enables and
	/// false disables.
	/// </summary>
	public static void UnlockButtons(BurnDialog* self)
	{
		Module.EnableButtons(self, true);
	}
	public static void LockButtons(BurnDialog* self)
	{
		Module.EnableButtons(self, false);
	}
	/// <summary>
	/// Adds no cleanup of its own before the CWinApp base destroy. The engine flag is handled in
	/// ExitInstance(BurnerApp*) instead.
	/// </summary>
	public static void Destroy(BurnerApp* self)
	{
		Module.Destroy((CWinApp*)self);
	}
	public static void Destroy(z* self)
	{
		Module.Destroy((CWinApp*)self);
	}
	/// <summary>
	/// Delegates unchanged to the base InitInstance(z*), returning its result.
	/// </summary>
	public static Int32 InitInstance(BurnerApp* self)
	{
		return Module.InitInstance((z*)self);
	}
	/// <summary>
	/// EngineShutdown is called only while the flag at offset 160 is set, and the flag is then cleared,
	/// so it runs once per set. ExitInstance(z*) runs in every case.
	/// </summary>
	public static Int32 ExitInstance(BurnerApp* self)
	{
		if (*(int*)((byte*)self + 160) != 0)
		{
			Module.EngineShutdown();
			*(int*)((byte*)self + 160) = 0;
		}
		return Module.ExitInstance((z*)self);
	}
	/// <summary>
	/// Returns EngineShutdown's result, or 0 when the flag was already clear.
	/// </summary>
	public static Int32 ShutdownEngine(BurnerApp* self)
	{
		Int32 result = 0;
		if (*(int*)((byte*)self + 160) != 0)
		{
			result = Module.EngineShutdown();
			*(int*)((byte*)self + 160) = 0;
		}
		return result;
	}
	/// <summary>
	/// Nonzero while the flag at offset 160 is set. ExitInstance(BurnerApp*) and
	/// ShutdownEngine(BurnerApp*) both clear it after shutting down.
	/// </summary>
	public static Int32 IsEngineActive(BurnerApp* self)
	{
		return *(int*)((byte*)self + 160);
	}
	/// <summary>
	/// Reads module state offset 8. Unlike offset 12, which AfxSetResourceHandle replaces, no
	/// method in this class writes this slot.
	/// </summary>
	public static HINSTANCE__* AfxGetInstanceHandle()
	{
		return (HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 8);
	}
	/// <summary>
	/// Ownership moves: self is cleared, other's pointer is taken, and other is zeroed, so only
	/// self holds the pointer afterwards.
	/// </summary>
	[SpecialName]
	public static ae* a(ae* self, ae* other)
	{
		*(int*)self = 0;
		void* pointer = (void*)*(int*)other;
		*(int*)other = 0;
		*(int*)self = (int)pointer;
		return self;
	}
	/// <summary>
	/// Any pointer already held is overwritten and not released, so the caller must detach or
	/// release it first.
	/// </summary>
	public static void Attach(ae* self, void* pointer)
	{
		*(int*)self = (int)pointer;
	}
	/// <summary>
	/// Returns the held pointer and zeroes the slot, so the caller becomes its only owner.
	/// </summary>
	public static void* Detach(ae* self)
	{
		Int32 pointer = *(int*)self;
		*(int*)self = 0;
		return (void*)pointer;
	}
	public static void a(_ATL_WIN_MODULE* self)
	{
		// Frees the array at module offset 32 and zeroes its size and allocated count, the same
		// steps as RemoveAll(CSimpleArray*).
		CSimpleArray* array = (CSimpleArray*)((byte*)self + 32);
		UInt32 data = (UInt32)(*(int*)array);
		if (data != 0u)
		{
			Module.free((void*)data);
			*(int*)array = 0;
		}
		*(int*)((byte*)array + 4) = 0;
		*(int*)((byte*)array + 8) = 0;
	}
	/// <summary>
	/// Same transfer as the ae move above: self cleared, other's pointer taken, other zeroed.
	/// </summary>
	[SpecialName]
	public static c8* a(c8* self, c8* other)
	{
		*(int*)self = 0;
		b6* pointer = (b6*)*(int*)other;
		*(int*)other = 0;
		*(int*)self = (int)pointer;
		return self;
	}
	public static b6* Detach(c8* self)
	{
		Int32 pointer = *(int*)self;
		*(int*)self = 0;
		return (b6*)pointer;
	}
	public static void Attach(c8* self, b6* pointer)
	{
		*(int*)self = (int)pointer;
	}
	public static Int32 AtlWinModuleInit(_ATL_WIN_MODULE* self)
	{
		// A null module returns -2147024809 without touching any field.
		if (self == null)
			return -2147024809;
		// The first int must equal sizeof(_ATL_WIN_MODULE). Any other size returns the same
		// negative code and initializes nothing.
		if (*(int*)self != sizeof(_ATL_WIN_MODULE))
			return -2147024809;
		*(int*)((byte*)self + 28) = 0;
		// Offset 28 is zeroed before the critical section at offset 4 is set up. The result is
		// Init's code, which is 0 on success.
		return Module.Init((CComCriticalSection*)((byte*)self + 4));
	}
	public static UInt16* Move(UInt16* destination, UInt16* source, UInt32 count)
	{
		// count is in 2-byte characters, so it is shifted left once to get bytes: 5 characters
		// move 10 bytes.
		return (UInt16*)Module.memmove(destination, source, count << 1);
	}
	public static void Assign(UInt16* target, UInt16* source)
	{
		*target = *source;
	}
	public static UInt32 Length(UInt16* text)
	{
		return Module.wcslen(text);
	}
	public static UInt16* Copy(UInt16* destination, UInt16* source, UInt32 count)
	{
		// Same doubling as Move(UInt16*, UInt16*, UInt32). Because memmove is used, overlapping
		// ranges are handled even in a copy.
		return (UInt16*)Module.memmove(destination, source, count << 1);
	}
	public static UInt32 Length(SByte* text)
	{
		return Module.strlen(text);
	}
	/// <summary>
	/// Moves the pointer from other to self and zeroes other, without clearing self first. The
	/// overload below does the same.
	/// </summary>
	[SpecialName]
	public static ep* b(ep* self, ep* other)
	{
		*(int*)self = *(int*)other;
		*(int*)other = 0;
		return self;
	}
	/// <summary>
	/// Identical to the overload above: self receives other's pointer and other ends at zero.
	/// </summary>
	[SpecialName]
	public static ep* a(ep* self, ep* other)
	{
		*(int*)self = *(int*)other;
		*(int*)other = 0;
		return self;
	}
	/// <summary>
	/// Unlike the moves above, the value stays in other and is also passed to AfxThrowOleException(int).
	/// </summary>
	[SpecialName]
	public static dy* a(dy* self, dy* other)
	{
		Int32 value = *(int*)other;
		*(int*)self = value;
		Module.AfxThrowOleException(value);
		return self;
	}
	public static System.String ToManagedString(StdWString* self)
	{
		Int32 address;
		string text = "";
		// A length of 0 at offset 20 returns "" without reading the buffer at all.
		if (*(int*)((byte*)self + 20) != 0)
		{
			// Wide text moves to the heap at capacity 8, half the narrow threshold, since the 16
			// inline bytes hold 7 wide characters and a terminator.
			if (8u <= (UInt32)(*(int*)((byte*)self + 24)))
				address = *(int*)((byte*)self + 4);
			else
				address = (int)((byte*)self + 4);
			// Exactly size characters are read, so embedded zeros are kept and no terminator is
			// required.
			text = Marshal.PtrToStringUni(new IntPtr(address), *(int*)((byte*)self + 20));
		}
		return text;
	}
	/// <summary>
	/// Any decoding failure yields "" instead of an exception. GetBytes is reached only when the length
	/// is nonzero.
	/// </summary>
	public static System.String ToManagedString(StdString* self)
	{
		string text = "";
		try
		{
			if (Module.Size(self) != 0u)
			{
				// The bytes are decoded as UTF-8, not in the system code page. The catch below
				// turns any failure in this step into "".
				byte[] bytes = Module.GetBytes(self);
				text = new System.Text.UTF8Encoding().GetString(bytes);
			}
		}
		catch (System.Exception)
		{
			text = "";
		}
		return text;
	}
	public static void ProcessCallback(float first, float second, float third, double fourth, double fifth, void* context)
	{
		// Each callback fetches the object from Burner.GetClass() and raises its event on it.
		// context is not read, so the native caller's pointer has no effect.
		MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
		// The five values are handed to the event arguments in the order received: three floats,
		// then two doubles.
		burner.Fire_ProcessEvent(burner, new MelmeTro.ProcessEventArgs(first, second, third, fourth, fifth));
	}
	public static void FinalizeCallback(void* context)
	{
		// Raised with EventArgs.Empty, so handlers get no data beyond the sender.
		MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
		burner.Fire_FinalizeEvent(burner, System.EventArgs.Empty);
	}
	public static void StartVerifyCallback(void* context)
	{
		// Raised with EventArgs.Empty on the same object as the other callbacks.
		MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
		burner.Fire_StartVerifyEvent(burner, System.EventArgs.Empty);
	}
	public static void VerifyDoneCallback(Int32 result, void* context)
	{
		// The native result is passed unchanged into the event arguments.
		MelmeTro.Burner burner = MelmeTro.Burner.GetClass();
		burner.Fire_VerifyDoneEvent(burner, new MelmeTro.VerifyDoneEventArgs(result));
	}
	/// <summary>
	/// Every argument is ignored, and 1 is returned on every call.
	/// </summary>
	public static Int32 a(CString* self, Int32 id, HWND__* window, HINSTANCE__* instance)
	{
		return 1;
	}
	/// <summary>
	/// Offset 0 is the element pointer, 4 the size and 8 the allocated count. All start at zero,
	/// meaning no heap block is held.
	/// </summary>
	[SpecialName]
	public static CSimpleArray* CSimpleArray(CSimpleArray* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		return self;
	}
	public static void RemoveAll(CSimpleArray* self)
	{
		UInt32 data = (UInt32)(*(int*)self);
		// The block is freed only when present, and the pointer is zeroed, so a second call frees
		// nothing.
		if (data != 0u)
		{
			Module.free((void*)data);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}
	public static Int32 GetSize(CSimpleArray* self)
	{
		return *(int*)((byte*)self + 4);
	}
	/// <summary>
	/// Same steps as RemoveAll(CSimpleArray*), so Destroy after RemoveAll does not free twice.
	/// </summary>
	public static void Destroy(CSimpleArray* self)
	{
		UInt32 data = (UInt32)(*(int*)self);
		if (data != 0u)
		{
			Module.free((void*)data);
			*(int*)self = 0;
		}
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
	}
	public static UInt16* GetAt(CSimpleArray* self, Int32 index)
	{
		// Elements are 2 bytes, so index 3 is 6 bytes past the start. Only indexes 0 to size - 1
		// pass the check.
		if (index >= 0 && index < *(int*)((byte*)self + 4))
			return (UInt16*)(index * 2 + *(int*)self);
		// Out-of-range indexes raise a structured exception with no arguments. null is returned
		// only if that raise returns.
		Module.RaiseException(3221225612u, 1u, 0u, null);
		return null;
	}
	/// <summary>
	/// Leaves the empty inline state that Destroy(StdString*) also restores.
	/// </summary>
	[SpecialName]
	public static StdString* StdString(StdString* self)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(SByte*)((byte*)self + 4) = 0;
		return self;
	}
	/// <summary>
	/// Same empty inline state first. strlen requires text to be non-null here, unlike the helpers that
	/// map null to length 0.
	/// </summary>
	[SpecialName]
	public static StdString* StdString(StdString* self, SByte* text)
	{
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(SByte*)((byte*)self + 4) = 0;
		UInt32 length = Module.strlen(text);
		Module.Assign(self, text, length);
		return self;
	}
	public static void Destroy(StdString* self)
	{
		// Heap text is freed only at capacity 16 or more. The empty inline state is then restored,
		// so a second Destroy frees nothing.
		if (16u <= (UInt32)(*(int*)((byte*)self + 24)))
			Module.OperatorDelete((void*)*(int*)((byte*)self + 4));
		*(int*)((byte*)self + 24) = 15;
		*(int*)((byte*)self + 20) = 0;
		*(SByte*)((byte*)self + 4) = 0;
	}
	[SpecialName]
	public static StdString* OperatorAssign(StdString* self, StdString* other)
	{
		// Whole-string copy, with the same position 0 and UInt32.MaxValue count as the copy
		// constructor.
		return Module.Assign(self, other, 0u, UInt32.MaxValue);
	}
	[SpecialName]
	public static StdString* OperatorAssign(StdString* self, SByte* text)
	{
		// text must be non-null, since strlen is called on it with no null check.
		UInt32 length = Module.strlen(text);
		return Module.Assign(self, text, length);
	}
	public static SByte* Data(StdString* self)
	{
		void* data;
		if (16u <= (UInt32)(*(int*)((byte*)self + 24)))
			data = (void*)*(int*)((byte*)self + 4);
		else
			data = (byte*)self + 4;
		return (SByte*)data;
	}
	public static UInt32 Size(StdString* self)
	{
		return (UInt32)(*(int*)((byte*)self + 20));
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Empty(StdString* self)
	{
		return *(int*)((byte*)self + 20) == 0;
	}
	/// <summary>
	/// Capacity 7 marks the empty inline state for wide text. The terminator written at offset 4 is
	/// a 2-byte zero.
	/// </summary>
	[SpecialName]
	public static StdWString* StdWString(StdWString* self)
	{
		*(int*)((byte*)self + 24) = 7;
		*(int*)((byte*)self + 20) = 0;
		*(Int16*)((byte*)self + 4) = 0;
		return self;
	}
	[SpecialName]
	public static StdWString* StdWString(StdWString* self, StdWString* other)
	{
		*(int*)((byte*)self + 24) = 7;
		*(int*)((byte*)self + 20) = 0;
		*(Int16*)((byte*)self + 4) = 0;
		Module.Assign(self, other, 0u, UInt32.MaxValue);
		return self;
	}
	[SpecialName]
	public static StdWString* StdWString(StdWString* self, UInt16* text)
	{
		*(int*)((byte*)self + 24) = 7;
		*(int*)((byte*)self + 20) = 0;
		*(Int16*)((byte*)self + 4) = 0;
		Module.Assign(self, text, Module.wcslen(text));
		return self;
	}
	public static void Destroy(StdWString* self)
	{
		// Heap storage starts at capacity 8 for wide text, so only then is the buffer freed. The
		// empty state is restored afterwards.
		if (8u <= (UInt32)(*(int*)((byte*)self + 24)))
			Module.OperatorDelete((void*)*(int*)((byte*)self + 4));
		*(int*)((byte*)self + 24) = 7;
		*(int*)((byte*)self + 20) = 0;
		*(Int16*)((byte*)self + 4) = 0;
	}
	[SpecialName]
	public static StdWString* OperatorAssign(StdWString* self, UInt16* text)
	{
		// text must be non-null, since wcslen is called on it directly.
		return Module.Assign(self, text, Module.wcslen(text));
	}
	public static UInt16* Myptr(StdWString* self)
	{
		void* data;
		if (8u <= (UInt32)(*(int*)((byte*)self + 24)))
			data = (void*)*(int*)((byte*)self + 4);
		else
			data = (byte*)self + 4;
		return (UInt16*)data;
	}
	public static UInt32 Size(StdWString* self)
	{
		return (UInt32)(*(int*)((byte*)self + 20));
	}
	public static StdString* Assign(StdString* self, StdString* other)
	{
		return Module.Assign(self, other, 0u, UInt32.MaxValue);
	}
	public static StdString* Assign(StdString* self, SByte* text)
	{
		UInt32 length = Module.strlen(text);
		return Module.Assign(self, text, length);
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Inside(StdString* self, SByte* pointer)
	{
		StdString* buffer;
		Int32 end, start;
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		// start is the heap address stored at offset 4 when capacity is 16 or more, and the
		// address of offset 4 itself otherwise.
		if (16u <= capacity)
		{
			buffer = (StdString*)((byte*)self + 4);
			start = *(int*)buffer;
		}
		else
		{
			buffer = (StdString*)((byte*)self + 4);
			start = (int)buffer;
		}
		if (!((UInt32)pointer < (UInt32)start))
		{
			if (16u <= capacity)
				end = *(int*)buffer;
			else
				end = (int)buffer;
			// True only for start <= pointer < start + size. With start 1000 and size 5, address
			// 1004 is inside and 1005 is not.
			if (!((UInt32)(*(int*)((byte*)self + 20) + end) <= (UInt32)pointer))
				return true;
		}
		return false;
	}
	[SpecialName]
	public static CharAllocator* CharAllocator(CharAllocator* self)
	{
		return self;
	}
	public static StdWString* Assign(StdWString* self, UInt16* text)
	{
		return Module.Assign(self, text, Module.wcslen(text));
	}
	public static UInt16* CStr(StdWString* self)
	{
		void* data;
		if (8u <= (UInt32)(*(int*)((byte*)self + 24)))
			data = (void*)*(int*)((byte*)self + 4);
		else
			data = (byte*)self + 4;
		return (UInt16*)data;
	}
	[SpecialName]
	public static bg* a(bg* self, WCharAllocator* other)
	{
		return self;
	}
	[SpecialName]
	public static WCharAllocator* WCharAllocator(WCharAllocator* self)
	{
		return self;
	}
	[SpecialName]
	public static WCharAllocator* WCharAllocator(WCharAllocator* self, WCharAllocator* other)
	{
		return self;
	}
	public static UInt32 Length(StdWString* self)
	{
		return (UInt32)(*(int*)((byte*)self + 20));
	}
	public static UInt16* Data(StdWString* self)
	{
		void* data;
		if (8u <= (UInt32)(*(int*)((byte*)self + 24)))
			data = (void*)*(int*)((byte*)self + 4);
		else
			data = (byte*)self + 4;
		return (UInt16*)data;
	}
	public static void Deallocate(WCharAllocator* self, UInt16* buffer, UInt32 count)
	{
		Module.OperatorDelete(buffer);
	}
	public static UInt32 MaxSize(StdWString* self)
	{
		// One below the allocator limit of MaxSize(WCharAllocator*).
		return 2147483646u;
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool Inside(StdWString* self, UInt16* pointer)
	{
		StdWString* buffer;
		Int32 end, start;
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (8u <= capacity)
		{
			buffer = (StdWString*)((byte*)self + 4);
			start = *(int*)buffer;
		}
		else
		{
			buffer = (StdWString*)((byte*)self + 4);
			start = (int)buffer;
		}
		if (!((UInt32)pointer < (UInt32)start))
		{
			if (8u <= capacity)
				end = *(int*)buffer;
			else
				end = (int)buffer;
			// Size counts characters, so the end is size * 2 bytes past start: size 5 at 1000 ends
			// at 1010, and 1009 is inside.
			if (!((UInt32)(*(int*)((byte*)self + 20) * 2 + end) <= (UInt32)pointer))
				return true;
		}
		return false;
	}
	public static UInt16* Allocate(WCharAllocator* self, UInt32 count)
	{
		// Counts up to MaxSize(WCharAllocator*), 2147483647, double to at most 4294967294 bytes,
		// which still fits in UInt32.
		return (UInt16*)Module.OperatorNew(count << 1);
	}
	public static UInt32 MaxSize(WCharAllocator* self)
	{
		// UInt32.MaxValue / 2, because each character takes 2 bytes.
		return 2147483647u;
	}
	public static UInt16* Allocate(UInt32 count, UInt16* hint)
	{
		return (UInt16*)Module.OperatorNew(count << 1);
	}
	/// <summary>
	/// The block comes from malloc, so it pairs with Free(void*) and not with Deallocate, which
	/// uses OperatorDelete.
	/// </summary>
	public static void* Allocate(UInt32 size)
	{
		return Module.malloc(size);
	}
	public static void Free(void* memory)
	{
		Module.free(memory);
	}
	[SpecialName]
	public static b0* a(b0* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}
	[SpecialName]
	public static d6* a(d6* self)
	{
		*(int*)self = 0;
		return self;
	}
	[SpecialName]
	public static cq* a(cq* self)
	{
		*(Double*)self = -1.0;
		*(SByte*)((byte*)self + 8) = -1;
		*(int*)((byte*)self + 12) = -1;
		return self;
	}
	[SpecialName]
	public static ao* a(ao* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}
	/// <summary>
	/// context is ignored, and 0 is returned on every call.
	/// </summary>
	public static Int32 g(void* context)
	{
		return 0;
	}
	/// <summary>
	/// Later calls to AfxGetResourceHandle() and LoadIcon(CWinApp*, UInt32) use this instance.
	/// </summary>
	public static void AfxSetResourceHandle(HINSTANCE__* instance)
	{
		*(int*)((byte*)Module.AfxGetModuleState() + 12) = (int)instance;
	}
	[SpecialName]
	public static d* a(d* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(SByte*)((byte*)self + 12) = 0;
		*(int*)((byte*)self + 16) = 0;
		return self;
	}
	[SpecialName]
	public static cy* a(cy* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}
	[SpecialName]
	public static ad* a(ad* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		return self;
	}
	[SpecialName]
	public static s* a(s* self)
	{
		*(int*)self = 0;
		*(int*)((byte*)self + 4) = 0;
		*(int*)((byte*)self + 8) = 0;
		*(int*)((byte*)self + 12) = 63;
		*(SByte*)((byte*)self + 16) = 1;
		*(int*)((byte*)self + 20) = 2;
		return self;
	}
	public static SByte* Copy(SByte* destination, SByte* source, UInt32 count)
	{
		// strncpy writes at most count bytes and adds no terminator when source is count bytes or
		// longer.
		return (SByte*)Module.strncpy((byte*)destination, (byte*)source, count);
	}
	[SpecialName]
	public static bz* a(bz* self)
	{
		*(float*)self = -1f;
		*(int*)((byte*)self + 4) = -1;
		return self;
	}
	/// <summary>
	/// Stores whenSet or whenClear into target through InterlockedExchange, chosen by the top bit of
	/// GetVersion().
	/// </summary>
	public static void a(void** target, void* whenSet, void* whenClear)
	{
		// Bit 0 of VersionFlags marks IsWin9x as computed. After the first call, later changes in
		// GetVersion() are not seen.
		if ((Module.VersionFlags & 1u) == 0u)
		{
			Module.VersionFlags |= 1u;
			Module.IsWin9x = (Module.GetVersion() >> 31 & 1u) != 0u;
		}
		void* chosen;
		if (Module.IsWin9x)
			chosen = whenSet;
		else
			chosen = whenClear;
		// The store is atomic, so each concurrent caller leaves one complete pointer in target.
		Module.InterlockedExchange((int*)target, chosen);
	}
	/// <summary>
	/// The pointer at offset 0 starts null. Allocate then sets it to the inline area at offset 4 or
	/// to a heap block.
	/// </summary>
	[SpecialName]
	public static CTempBuffer* CTempBuffer(CTempBuffer* self)
	{
		*(int*)self = 0;
		return self;
	}
	public static void Destroy(CTempBuffer* self)
	{
		// Memory is freed only when the pointer differs from the inline area at offset 4.
		if (*(int*)self != (int)((byte*)self + 4))
			Module.FreeHeap(self);
	}
	public static void FreeHeap(CTempBuffer* self)
	{
		Module.free((void*)*(int*)self);
	}
	/// <summary>
	/// Requests up to 128 bytes use the inline buffer at offset 4. 129 or more go to the heap
	/// through AllocateHeap(CTempBuffer*, UInt32).
	/// </summary>
	public static SByte* Allocate(CTempBuffer* self, UInt32 size)
	{
		if (size > 128u)
			Module.AllocateHeap(self, size);
		else
			*(int*)self = (int)((byte*)self + 4);
		return (SByte*)*(int*)self;
	}
	/// <summary>
	/// Same 128-byte split as Allocate(CTempBuffer*, UInt32): 128 stays inline and 129 goes to the
	/// heap.
	/// </summary>
	public static SByte* AllocateBytes(CTempBuffer* self, UInt32 size)
	{
		if (size > 128u)
			Module.AllocateHeap(self, size);
		else
			*(int*)self = (int)((byte*)self + 4);
		return (SByte*)*(int*)self;
	}
	/// <summary>
	/// On a null allocation the out-of-memory code goes to AtlThrow(int) before the pointer is stored.
	/// </summary>
	public static void AllocateHeap(CTempBuffer* self, UInt32 size)
	{
		SByte* buffer = (SByte*)Module.malloc(size);
		if (buffer == null)
			Module.AtlThrow(-2147024882);
		*(int*)self = (int)buffer;
	}
	public static SByte* OperatorPointer(CTempBuffer* self)
	{
		return (SByte*)*(int*)self;
	}
	public static void Init(CW2A* self, UInt16* text, UInt32 codePage)
	{
		Int32 charCount;
		Int32 byteCount;
		Int32 buffer;
		// Null text stores a null pointer and converts nothing.
		if (text == null)
		{
			*(int*)self = 0;
		}
		else
		{
			// lstrlenW plus 1 counts the terminator, and two bytes per character size the output:
			// "abc" gives 4 characters and 8 bytes.
			charCount = Module.lstrlenW(text) + 1;
			byteCount = charCount << 1;
			// Only above 128 bytes is a heap block allocated and stored at offset 0.
			// Destroy(CW2A*) frees it because it differs from the inline area at offset 4.
			if (byteCount > 128)
			{
				buffer = (int)Module.malloc((UInt32)byteCount);
				*(int*)self = buffer;
				// The pointer is stored before the null check, so offset 0 is already null when
				// AtlThrow reports out of memory.
				if (buffer == 0)
					Module.AtlThrow(-2147024882);
			}
			// A zero result from the conversion is turned into an HRESULT built from the last
			// error by AtlThrowLastWin32.
			if (Module.WideCharToMultiByte(codePage, 0u, text, charCount, (SByte*)*(int*)self, byteCount, null, null) == 0)
				Module.AtlThrowLastWin32();
		}
	}
	public static void AtlThrowLastWin32()
	{
		UInt32 error = Module.GetLastError();
		UInt32 result;
		// Zero, or a value already negative as an int, passes through. A positive Win32 code keeps
		// its low 16 bits under 0x80070000, so error 5 becomes 0x80070005.
		if ((Int32)error <= 0)
			result = error;
		else
			result = error & 65535u | 2147942400u;
		Module.AtlThrow((Int32)result);
	}
	public static void Destroy(CW2A* self)
	{
		UInt32 buffer = (UInt32)(*(int*)self);
		// Frees only a heap buffer. The inline area at offset 4 is part of self and is left alone.
		if ((Int32)buffer != (int)((byte*)self + 4))
			Module.free((void*)buffer);
	}
	public static SByte* OperatorPointer(CW2A* self)
	{
		return (SByte*)*(int*)self;
	}
	/// <summary>
	/// Passes an argument count of 0 and no argument array, as GetAt does.
	/// </summary>
	public static void AtlRaiseException(UInt32 code, UInt32 flags)
	{
		Module.RaiseException(code, flags, 0u, null);
	}
	public static HINSTANCE__* a(p* self)
	{
		return (HINSTANCE__*)*(int*)((byte*)self + 4);
	}
	/// <summary>
	/// Each block is malloc'd with 8 extra bytes. Its first int links to the previous head, self
	/// then points at it, and the caller gets the address 8 bytes in, so size 20 allocates 28. A
	/// failed malloc returns null and leaves the list unchanged.
	/// </summary>
	public static void* a(d4* self, UInt32 size)
	{
		d4.a* block = (d4.a*)Module.malloc(size + 8u);
		if (block == null)
			return null;
		*(int*)block = *(int*)self;
		*(int*)self = (int)block;
		return (byte*)block + 8;
	}
	/// <summary>
	/// Maps a block header to its user area 8 bytes in, the same address the allocator above
	/// returns.
	/// </summary>
	public static void* a(d4.a* self)
	{
		return (byte*)self + 8;
	}
	/// <summary>
	/// Starts the block list empty.
	/// </summary>
	[SpecialName]
	public static d4* a(d4* self)
	{
		*(int*)self = 0;
		return self;
	}
	/// <summary>
	/// Returns 0 on every call, after the section is deleted.
	/// </summary>
	public static Int32 Term(CComCriticalSection* self)
	{
		Module.DeleteCriticalSection((CRITICAL_SECTION*)self);
		return 0;
	}
	public static Int32 Init(CComCriticalSection* self)
	{
		Int32 result = 0;
		try
		{
			Module.InitializeCriticalSection((CRITICAL_SECTION*)self);
		}
		catch when (true)
		{
			Int32 code;
			// An exception code of -1073741801 maps to the out-of-memory code -2147024882, and any
			// other code maps to -2147467259. Without an exception the result stays 0.
			if (-1073741801 != Marshal.GetExceptionCode())
				code = -2147467259;
			else
				code = -2147024882;
			result = code;
		}
		return result;
	}
	public static void Destroy(PropertyPage.Factory* self)
	{
		Module.Destroy((COleObjectFactory*)self);
	}
	/// <summary>
	/// A nonzero register calls with the instance at AfxGetModuleState()+8, the object at offset 36 and flag 2.
	/// Zero passes the same object with null.
	/// </summary>
	public static Int32 UpdateRegistry(PropertyPage.Factory* self, Int32 register)
	{
		if (register != 0)
			return Module.AfxOleRegisterPropertyPageClass((HINSTANCE__*)*(int*)((byte*)Module.AfxGetModuleState() + 8), (GUID*)((byte*)self + 36), 2u);
		return Module.AfxOleUnregisterClass((GUID*)((byte*)self + 36), null);
	}
	public static void Destroy(PropertyPage* self)
	{
		Module.Destroy((COlePropertyPage*)self);
	}
	/// <summary>
	/// Only the property-page post processing runs; no control is bound to a field.
	/// </summary>
	public static void DoDataExchange(PropertyPage* self, CDataExchange* exchange)
	{
		Module.DDP_PostProcessing(exchange);
	}
	/// <summary>
	/// Reports 1 for any nonzero value at offset 32 and 0 otherwise. The raw value itself is not
	/// returned.
	/// </summary>
	public static Int32 IsRegistered(COleObjectFactory* self)
	{
		Int32 result;
		if (*(int*)((byte*)self + 32) == 0)
			result = 0;
		else
			result = 1;
		return result;
	}
	public static void GetOptions(OptionsDialog* self, BurnOptions* options)
	{
		// Nothing is read unless self is non-null and has a window handle at offset 28, so options
		// keep their earlier values while the dialog has no window.
		if (self != null && *(int*)((byte*)self + 28) != 0)
		{
			// UpdateData with 1 first copies the check boxes into offsets 136 to 144 through
			// DoDataExchange(OptionsDialog*, CDataExchange*), so the reads below see what is on
			// screen.
			Module.UpdateData((CWnd*)self, 1);
			// Each option is written only when IsWindowEnabled on its control returns nonzero. The byte stores
			// keep just the low 8 bits of each int field.
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 207)) != 0)
				*(SByte*)((byte*)options + 395) = (SByte)(*(int*)((byte*)self + 136));
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 203)) != 0)
				*(SByte*)((byte*)options + 394) = (SByte)(*(int*)((byte*)self + 140));
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 204)) != 0)
				*(SByte*)((byte*)options + 404) = (SByte)(*(int*)((byte*)self + 144));
		}
	}
	/// <summary>
	/// The control ids here match those read in GetOptions(OptionsDialog*, BurnOptions*): 207 to 136,
	/// 203 to 140 and 204 to 144.
	/// </summary>
	public static void DoDataExchange(OptionsDialog* self, CDataExchange* exchange)
	{
		Module.DDX_Check(exchange, 207, (int*)((byte*)self + 136));
		Module.DDX_Check(exchange, 203, (int*)((byte*)self + 140));
		Module.DDX_Check(exchange, 204, (int*)((byte*)self + 144));
		Module.DDX_Control(exchange, 208, (CWnd*)((byte*)self + 152));
	}
	/// <summary>
	/// The result of message 327 is the index for message 336, and that result is passed on to
	/// EngineSelect.
	/// </summary>
	public static void OnSelectionChange(OptionsDialog* self)
	{
		// DoDataExchange binds control 208 to the CWnd at offset 152, and offset 180 is 28 bytes
		// into that object, its window handle.
		Int32 selection = Module.SendMessageA((HWND__*)*(int*)((byte*)self + 180), 327u, 0u, 0);
		Module.EngineSelect(Module.SendMessageA((HWND__*)*(int*)((byte*)self + 180), 336u, (UInt32)selection, 0));
	}
	public static UInt32 GetItemData(CComboBox* self, Int32 index)
	{
		// Message 336, the same one OnSelectionChange sends to get the value it passes to
		// EngineSelect. SetItemData below sends 337 with the data in lParam.
		return (UInt32)Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 336u, (UInt32)index, 0);
	}
	public static Int32 FindStringExact(CComboBox* self, Int32 index, SByte* text)
	{
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 344u, (UInt32)index, (int)text);
	}
	public static Int32 InsertString(CComboBox* self, Int32 index, SByte* text)
	{
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 330u, (UInt32)index, (int)text);
	}
	public static Int32 SetItemData(CComboBox* self, Int32 index, UInt32 data)
	{
		return Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 337u, (UInt32)index, (int)data);
	}
	public static void ResetContent(CComboBox* self)
	{
		Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 331u, 0u, 0);
	}
	public static CWnd* GetParent(CWnd* self)
	{
		return Module.FromHandle(Module.GetParent((HWND__*)*(int*)((byte*)self + 28)));
	}
	/// <summary>
	/// Same rules as GetOptions(OptionsDialog*, BurnOptions*): nothing is written without a window
	/// handle, and each option depends on IsWindowEnabled for its control.
	/// </summary>
	public static void GetOptions(WriteOptionsDialog* self, BurnOptions* options)
	{
		if (self != null && *(int*)((byte*)self + 28) != 0)
		{
			Module.UpdateData((CWnd*)self, 1);
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 209)) != 0)
				*(SByte*)((byte*)options + 405) = (SByte)(*(int*)((byte*)self + 136));
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 210)) != 0)
				*(SByte*)((byte*)options + 132) = (SByte)(*(int*)((byte*)self + 140));
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 1017)) != 0)
				*(SByte*)((byte*)options + 397) = (SByte)(*(int*)((byte*)self + 144));
			// The slider position is scaled by 524288 and stored as a full int: position 4 stores
			// 2097152 at offset 400, unlike the byte-sized options above.
			if (Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)self, 212)) != 0)
				*(int*)((byte*)options + 400) = *(int*)((byte*)self + 148) * 524288;
		}
	}
	/// <summary>
	/// The control ids match those read in GetOptions(WriteOptionsDialog*, BurnOptions*): 209, 210, 1017
	/// and 212 map to offsets 136
	/// through 148.
	/// </summary>
	public static void DoDataExchange(WriteOptionsDialog* self, CDataExchange* exchange)
	{
		Module.DDX_Check(exchange, 209, (int*)((byte*)self + 136));
		Module.DDX_Check(exchange, 210, (int*)((byte*)self + 140));
		Module.DDX_Check(exchange, 1017, (int*)((byte*)self + 144));
		// DDX_Slider exchanges the slider position at offset 148, the value GetOptions scales.
		Module.DDX_Slider(exchange, 212, (int*)((byte*)self + 148));
	}
	public static void SetTicFreq(CSliderCtrl* self, Int32 position)
	{
		Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 1044u, (UInt32)position, 0);
	}
	public static void DoDataExchange(CopiesDialog* self, CDataExchange* exchange)
	{
		// Edit 213 exchanges the CString at offset 136, and check box 215 the int at offset 140.
		Module.DDX_Text(exchange, 213, (CString*)((byte*)self + 136));
		Module.DDX_Check(exchange, 215, (int*)((byte*)self + 140));
		int* count = (int*)((byte*)self + 144);
		Module.DDX_Text(exchange, 216, count);
		// The count from edit 216 must lie between 1 and 99. DDV_MinMaxInt runs right after the
		// DDX_Text that filled it, which MFC validation relies on.
		Module.DDV_MinMaxInt(exchange, *count, 1, 99);
	}
	/// <summary>
	/// Lower 1 and upper 99 pack as 1 &lt;&lt; 16 | 99 = 65635, sent with message 1125.
	/// </summary>
	public static void SetRange(CSpinButtonCtrl* self, short lower, short upper)
	{
		// The opposite order from SetRange(CProgressCtrl*): lower goes in the high word and upper in the
		// low word.
		Module.SendMessageA((HWND__*)*(int*)((byte*)self + 28), 1125u, 0u, (UInt16)lower << 16 | (UInt16)upper);
	}
	public static HWND__* b(HWND__* window, UInt32 command)
	{
		return Module.GetWindow(window, command);
	}
	[SpecialName]
	public static bc* a(bc* self, bc* other)
	{
		*(Int64*)self = *(Int64*)other;
		return self;
	}
	[SpecialName]
	public static x* a(x* self, x* other)
	{
		return self;
	}
	public static CWnd* GetWindow(CWnd* self, UInt32 command)
	{
		return Module.FromHandle(Module.GetWindow((HWND__*)*(int*)((byte*)self + 28), command));
	}
	public static CWnd* GetTopWindow(CWnd* self)
	{
		return Module.FromHandle(Module.GetTopWindow((HWND__*)*(int*)((byte*)self + 28)));
	}
	[SpecialName]
	public static CComBSTR* CComBSTR(CComBSTR* self, CComBSTR* other)
	{
		Int32 copy;
		// SysStringByteLen gives the byte length, so the copy keeps embedded zeros and odd byte
		// counts.
		UInt32 source = (UInt32)(*(int*)other);
		// A null source copies to null without any allocation.
		if (source == 0u)
			copy = 0;
		else
			copy = (int)Module.SysAllocStringByteLen((SByte*)*(int*)other, Module.SysStringByteLen((UInt16*)source));
		*(int*)self = copy;
		// Only a non-null source with a null copy counts as an allocation failure, reported as out
		// of memory through AtlThrow.
		if (*(int*)other != 0 && copy == 0)
			Module.AtlThrow(-2147024882);
		return self;
	}
	/// <summary>
	/// The caller owns the returned copy. A null source returns null without allocating.
	/// </summary>
	public static UInt16* Copy(CComBSTR* self)
	{
		UInt32 source = (UInt32)(*(int*)self);
		if (source == 0u)
			return null;
		return Module.SysAllocStringByteLen((SByte*)*(int*)self, Module.SysStringByteLen((UInt16*)source));
	}
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool OperatorNot(CComBSTR* self)
	{
		return *(int*)self == 0;
	}
	/// <summary>
	/// The type field at offset 0 is set to 0, the empty variant, before VariantCopy treats self as
	/// its destination.
	/// </summary>
	[SpecialName]
	public static CComVariant* CComVariant(CComVariant* self, CComVariant* other)
	{
		*(Int16*)self = 0;
		Int32 result = Module.VariantCopy((VARIANT*)self, (VARIANT*)other);
		// On failure self becomes type 10 (VT_ERROR), holding the failing code at offset 8 instead
		// of whatever VariantCopy left.
		if (result < 0)
		{
			*(Int16*)self = 10;
			*(int*)((byte*)self + 8) = result;
		}
		return self;
	}
	/// <summary>
	/// Returns VariantCopy's code and records nothing in self on failure.
	/// </summary>
	public static Int32 Copy(CComVariant* self, VARIANT* source)
	{
		return Module.VariantCopy((VARIANT*)self, source);
	}
	/// <summary>
	/// Same failure recording as the copy above. Copy(CComVariant*, VARIANT*) returns the code instead.
	/// </summary>
	public static void InternalCopy(CComVariant* self, VARIANT* source)
	{
		Int32 result = Module.VariantCopy((VARIANT*)self, source);
		if (result < 0)
		{
			*(Int16*)self = 10;
			*(int*)((byte*)self + 8) = result;
		}
	}
	/// <summary>
	/// Applies EnableItem to self, then to its first child and each following one, until
	/// GetWindow(window, 2u) yields null.
	/// </summary>
	public static void EnableAll(CWnd* self)
	{
		Module.EnableItem(self);
		CWnd* child = Module.FromHandle(Module.GetTopWindow((HWND__*)*(int*)((byte*)self + 28)));
		if (child != null)
		{
			do
			{
				Module.EnableItem(child);
				child = Module.FromHandle(Module.GetWindow((HWND__*)*(int*)((byte*)child + 28), 2u));
			}
			while (child != null);
		}
	}
	public static SByte d(SByte value)
	{
		return value;
	}
	public static CString* Append(CString* self, SByte* text, Int32 length)
	{
		Module.Append((CSimpleString*)self, text, length);
		return self;
	}
	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	public static bool OperatorEqual(SByte* text, CString* other)
	{
		// The arguments reach strcmp in reverse order, which does not change an equality test.
		return Module.strcmp((byte*)*(int*)other, (byte*)text) == 0;
	}
}
