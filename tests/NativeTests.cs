using System;
using System.Runtime.InteropServices;
using Xunit;

public unsafe class NativeTests
{
	const int E_INVALIDARG = unchecked((int)0x80070057), E_OUTOFMEMORY = unchecked((int)0x8007000E);

	[Fact]
	public void WindowModuleRecordNeedsItsSize()
	{
		_ATL_WIN_MODULE* record = Arena.New<_ATL_WIN_MODULE>();
		*(int*)((byte*)record + 28) = 9;
		// Word 28 holds a planted 9, which proves that a failed init leaves the record untouched.
		Assert.Equal(E_INVALIDARG, Module.AtlWinModuleInit(record));
		Assert.Equal(E_INVALIDARG, Module.AtlWinModuleInit(null));
		Assert.Equal(9, Arena.Word(record, 28));
		*(int*)record = 44;
		// Word 0 holds the record size, and only 44 is accepted.
		Assert.Equal(0, Module.AtlWinModuleInit(record));
		// On success word 28 is cleared and word 8 becomes -1; Term on the critical section at
		// offset 4 sets it back to 0.
		Assert.Equal(new[] { 0, -1 }, new[] { Arena.Word(record, 28), Arena.Word(record, 8) });
		Assert.Equal(0, Module.Term((CComCriticalSection*)((byte*)record + 4)));
		Assert.Equal(0, Arena.Word(record, 8));
		*(int*)((byte*)record + 32) = (int)Module.Allocate(8u);
		*(int*)((byte*)record + 36) = 2;
		// A block at word 32 with a count of 2 in word 36 must be released, and words 32, 36 and
		// 40 zeroed.
		Module.a(record);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { Arena.Word(record, 32), Arena.Word(record, 36), Arena.Word(record, 40) });
	}

	[Fact]
	public void AtomArrayChecksItsIndex()
	{
		CSimpleArray* array = Module.CSimpleArray(Arena.New<CSimpleArray>());
		*(int*)array = (int)Module.Allocate(6u);
		*(int*)((byte*)array + 4) = 3;
		// Six bytes hold three 16-bit atoms, with the count 3 in word 4.
		Assert.Equal(3, Module.GetSize(array));
		Assert.True(Module.GetAt(array, 2) == (ushort*)Arena.Word(array, 0) + 2);
		Assert.Equal(unchecked((int)0xC000008C), Assert.Throws<ExternalException>(() => Module.GetAt(array, 3)).ErrorCode);
		Assert.Throws<ExternalException>(() => Module.GetAt(array, -1));
		Module.RemoveAll(array);
		Module.Destroy(array);
		Assert.Equal(0, Module.GetSize(array));
	}

	[Fact]
	public void PropertyPageClassIsRegisteredAndDestroyed()
	{
		PropertyPage.Factory* factory = Arena.New<PropertyPage.Factory>();
		Guid clsid = Guid.NewGuid();
		*(Guid*)((byte*)factory + 36) = clsid;
		// The class id sits at offset 36; UpdateRegistry with 1 adds it to RegisteredPages, with 0
		// removes it, and returns 1 both times.
		Assert.Equal(1, Module.UpdateRegistry(factory, 1));
		Assert.True(Module.RegisteredPages.ContainsKey(clsid));
		Assert.Equal(1, Module.UpdateRegistry(factory, 0));
		Assert.False(Module.RegisteredPages.ContainsKey(clsid));
		*(int*)((byte*)factory + 32) = 5;
		// A nonzero word 32 counts as registered, and Destroy must clear it.
		Assert.Equal(1, Module.IsRegistered((COleObjectFactory*)factory));
		Module.Destroy(factory);
		Assert.Equal(0, Module.IsRegistered((COleObjectFactory*)factory));
		PropertyPage* page = Module.PropertyPage(Arena.New<PropertyPage>());
		Assert.Equal(1, Module.Create((CDialog*)page, null, null));
		Assert.Equal(1, Module.UpdateData((CWnd*)page, 1));
		Module.Destroy(page);
		Assert.Equal(0, Arena.Word(page, 28));
	}

	[Fact]
	public void ApplicationShutsTheEngineDownOnce()
	{
		BurnerApp* application = Arena.New<BurnerApp>();
		*(int*)((byte*)Module.AfxGetModuleState() + 4) = (int)application;
		// Word 4 of the module state is where AfxGetApp finds the application.
		Assert.True(Module.AfxGetApp() == (CWinApp*)application);
		Assert.Equal(1, Module.InitInstance(application));
		int shutdowns = Module.EngineShutdowns;
		*(int*)((byte*)application + 160) = 1;
		// Word 160 marks the engine as active; the first ExitInstance shuts it down, and the
		// second finds it inactive, so the count rises only once.
		Assert.Equal(0, Module.ExitInstance(application));
		Assert.Equal(0, Module.ExitInstance(application));
		Assert.Equal(shutdowns + 1, Module.EngineShutdowns);
		*(int*)((byte*)application + 160) = 1;
		// ShutdownEngine returns the running shutdown count while the engine is active, and 0 once
		// it is not.
		Assert.Equal(shutdowns + 2, Module.ShutdownEngine(application));
		Assert.Equal(0, Module.ShutdownEngine(application));
		Assert.Equal(0, Module.IsEngineActive(application));
		Module.Destroy(application);
		Assert.True(Module.AfxGetApp() == null);
	}

	[Fact]
	public void ComValuesAreCopiedOrFailWithTheirCode()
	{
		CComBSTR* text = Arena.New<CComBSTR>(), copy = Arena.New<CComBSTR>();
		Module.CComBSTR(copy, text);
		Assert.True(Module.OperatorNot(copy));
		*(int*)text = (int)Module.SysAllocStringByteLen(Arena.Text("bstr"), 4u);
		Module.CComBSTR(copy, text);
		// The copy holds its own allocation of the same four bytes.
		Assert.Equal("bstr", Arena.Read((sbyte*)Arena.Word(copy, 0)));
		Assert.False(Arena.Word(copy, 0) == Arena.Word(text, 0));
		Assert.Equal(4u, Module.SysStringByteLen(Module.Copy(copy)));
		*((int*)Arena.Word(text, 0) - 1) = 0x7FFFFFF0;
		// The word before a BSTR's text is its byte length; 0x7FFFFFF0 makes the copy too large,
		// which must surface as OutOfMemoryException.
		Assert.Throws<OutOfMemoryException>(() => Module.CComBSTR(Arena.New<CComBSTR>(), text));
		CComVariant* value = Arena.New<CComVariant>(), target = Arena.New<CComVariant>();
		*(short*)value = 3;
		*(int*)((byte*)value + 8) = 42;
		// Type 3 with a 32-bit value at offset 8 copies straight across.
		Assert.Equal(42, Arena.Word(Module.CComVariant(target, value), 8));
		*(short*)value = 8;
		*(int*)((byte*)value + 8) = (int)Module.SysAllocStringByteLen(Arena.Text("ab"), 2u);
		// Type 8 holds a BSTR, and the target gets its own 2-byte string.
		Module.InternalCopy(target, (VARIANT*)value);
		Assert.Equal(new[] { 8, 2 }, new[] { (int)*(short*)target, (int)Module.SysStringByteLen((ushort*)Arena.Word(target, 8)) });
		*(short*)value = 5;
		// Copy rejects type 5 with 0x80020008; InternalCopy and the copy constructor then leave
		// type 10 with that code in word 8.
		Assert.Equal(unchecked((int)0x80020008), Module.Copy(target, (VARIANT*)value));
		Module.InternalCopy(target, (VARIANT*)value);
		Assert.Equal(new[] { 10, unchecked((int)0x80020008) }, new[] { (int)*(short*)target, Arena.Word(target, 8) });
		Module.CComVariant(target, value);
		Assert.Equal(10, *(short*)target);
	}

	[Fact]
	public void WideTextBecomesMultibyteInlineOrOnTheHeap()
	{
		CW2A* text = Arena.New<CW2A>();
		*(int*)text = (int)((byte*)text + 4);
		Module.Init(text, Arena.Wide("Grüße"), 3u);
		Assert.Equal("Grüße", Arena.Read(Module.OperatorPointer(text)));
		Assert.True(Module.OperatorPointer(text) == (sbyte*)((byte*)text + 4));
		// Sixty-four characters no longer fit inline, so the result moves to the heap.
		Module.Init(text, Arena.Wide(new string('x', 64)), 0u);
		Assert.False(Module.OperatorPointer(text) == (sbyte*)((byte*)text + 4));
		Assert.Equal(new string('x', 64), Arena.Read(Module.OperatorPointer(text)));
		Module.Destroy(text);
		Module.Init(text, null, 0u);
		Assert.True(Module.OperatorPointer(text) == null);
		*(int*)text = (int)((byte*)text + 4);
		Assert.Equal(unchecked((int)0x8007007A), Assert.Throws<COMException>(() => Module.Init(text, Arena.Wide("中中中"), 0u)).ErrorCode);
	}

	[Fact]
	public void ErrorsRaiseOutOfMemoryOrTheOleCode()
	{
		// E_OUTOFMEMORY maps to OutOfMemoryException, and any other code becomes a COMException
		// with that code.
		Assert.Throws<OutOfMemoryException>(() => Module.AtlThrow(E_OUTOFMEMORY));
		Assert.Throws<OutOfMemoryException>(() => Module.ThrowMemoryException());
		Assert.Equal(unchecked((int)0x80004005), Assert.Throws<COMException>(() => Module.AtlThrow(unchecked((int)0x80004005))).ErrorCode);
		dy* source = Arena.New<dy>(), target = Arena.New<dy>();
		*(int*)source = 17;
		// The target is expected to hold 17 when the source's code is raised, and the source keeps
		// its value.
		Assert.Equal(17, Assert.Throws<COMException>(() => Module.a(target, source)).ErrorCode);
		Assert.Equal(new[] { 17, 17 }, new[] { Arena.Word(source, 0), Arena.Word(target, 0) });
	}

	[Fact]
	public void BuffersAreInlineUpTo128BytesAndBlocksChain()
	{
		CTempBuffer* buffer = Module.CTempBuffer(Arena.New<CTempBuffer>());
		// Requests up to 128 bytes are served from the inline space at offset 4.
		Assert.True(Module.Allocate(buffer, 128u) == (sbyte*)((byte*)buffer + 4));
		Module.Destroy(buffer);
		sbyte* heap = Module.AllocateBytes(buffer, 129u);
		Assert.False(heap == (sbyte*)((byte*)buffer + 4));
		Module.Destroy(buffer);
		// Destroy freed the 129-byte heap block, so the next 129-byte allocation gets the same
		// address.
		Assert.True(Module.Allocate(129u) == heap);
		d4* chain = Module.a(Arena.New<d4>());
		byte* first = (byte*)Module.a(chain, 10u), second = (byte*)Module.a(chain, 10u);
		// Each block has an 8-byte header before its data, and the second header's first word
		// links back to the first block.
		Assert.Equal((int)(first - 8), Arena.Word(second - 8, 0));
		// Word 0 of the chain points at the newest block's header, and a on that header returns
		// its data.
		Assert.True(Module.a((d4.a*)Arena.Word(chain, 0)) == second);
	}

	[Fact]
	public void PlatformChoiceIsComputedOnce()
	{
		void* target = null;
		// Clearing VersionFlags makes the choice run again; the second pointer is expected, with
		// bit 0 set.
		Module.VersionFlags = 0;
		Module.a(&target, (void*)1, (void*)2);
		Assert.True(target == (void*)2);
		Assert.Equal(1u, Module.VersionFlags & 1u);
		// With IsWin9x set, the first pointer is chosen instead.
		Module.IsWin9x = true;
		Module.a(&target, (void*)1, (void*)2);
		Assert.True(target == (void*)1);
		Assert.True(Module.InterlockedExchangePointer(&target, (void*)3) == (void*)1);
		// The reset lets later tests make the choice afresh; tests in this assembly run one at a
		// time, so no other test sees this state meanwhile.
		Module.VersionFlags = 0;
	}

	[Fact]
	public void ResourceHandleServesIconsAndStrings()
	{
		HINSTANCE__* own = Module.AfxGetInstanceHandle();
		Assert.True(Module.FindResourceA(own, (sbyte*)101, (sbyte*)5) != null);
		// LoadModule builds a module from resource-script text with icon 7, dialog 300 holding
		// push button 201, and string 300.
		HINSTANCE__* icons = Module.LoadModule("7 ICON \"burn.ico\"\n300 DIALOGEX 0, 0, 90, 20\nBEGIN\n    PUSHBUTTON \"Burn, then verify\", 201, 7, 3, 75, 14\nEND\nSTRINGTABLE\nBEGIN\n    300 \"t\"\nEND\n");
		Module.AfxSetResourceHandle(icons);
		Assert.True(Module.AfxGetResourceHandle() == icons);
		Assert.True(Module.LoadIcon(Module.AfxGetApp(), 7u) != null);
		Assert.True(Module.LoadIcon(Module.AfxGetApp(), 8u) == null);
		Assert.True(Module.FindStringResourceInstance(300u) == icons);
		// The loaded dialog data starts with the control count, followed by each control's id.
		int* controls = (int*)Module.LoadResource(icons, Module.FindResourceA(icons, (sbyte*)300, (sbyte*)5));
		Assert.Equal(new[] { 1, 201 }, new[] { controls[0], controls[1] });
		// Restores the library's own handle so that later tests find its resources.
		Module.AfxSetResourceHandle(own);
		Assert.True(Module.GetDefaultManager() == Module.AfxGetStringManager());
	}

	[Fact]
	public void RuntimeWrappersFormatCompareAndSearch()
	{
		sbyte* output = (sbyte*)Module.Allocate(64u);
		int* arguments = (int*)Module.Allocate(16u);
		arguments[0] = -5;
		arguments[1] = (int)Arena.Text("disc");
		arguments[2] = arguments[3] = 255;
		// Width 03 gives "-05" with the sign first, %x gives "ff", %% gives a percent sign, and
		// %4X pads "FF" with two spaces, 16 characters in all.
		Assert.Equal(16, Module.Format(output, Arena.Text("%03d %s %x%%%4X"), (sbyte*)arguments));
		Assert.Equal("-05 disc ff%  FF", Arena.Read(output));
		Assert.Equal(0, Module.StringCompareIgnore(Arena.Text("Disc"), Arena.Text("dISC")));
		Assert.True(Module.StringCompareIgnore(Arena.Text("a"), Arena.Text("B")) < 0);
		sbyte* text = Arena.Text("a/b/c");
		Assert.True(Module.StringFindString(text, Arena.Text("b/")) == text + 2);
		Assert.True(Module.StringFindString(text, Arena.Text("x")) == null);
		// The reverse search finds the last slash at index 3, and the forward search finds the
		// first at index 1.
		Assert.True(Module.StringFindCharRev(text, (sbyte)'/') == text + 3);
		Assert.True(Module.StringFindChar(text, (sbyte)'/') == text + 1);
	}

	[Fact]
	public void OwnershipMovesLeaveTheSourceEmpty()
	{
		int* source = Arena.New<int>(), target = Arena.New<int>();
		*source = 11;
		// Each move hands the value to the target and zeroes the source; Detach returns the value
		// and empties the holder.
		Module.a((ae*)target, (ae*)source);
		Assert.Equal(new[] { 11, 0 }, new[] { *target, *source });
		Assert.True(Module.Detach((ae*)target) == (void*)11 && *target == 0);
		*source = 12;
		Module.a((c8*)target, (c8*)source);
		Assert.True(Module.Detach((c8*)target) == (b6*)12 && *source == 0);
		*source = 13;
		Module.b((ep*)target, (ep*)source);
		Assert.Equal(new[] { 13, 0 }, new[] { *target, *source });
	}
}
