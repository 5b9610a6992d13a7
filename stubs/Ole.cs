// Stand-in for OLE and ATL on Windows: critical sections, VariantCopy (VT_EMPTY, VT_I4 and
// VT_BSTR), BSTRs (a byte length word before the characters) from the arena heap, and the
// registry entries of property page classes (RegisteredPages: CLSID to type name).
using System;

using System.Collections.Generic;

internal unsafe partial class Module
{
	public static readonly Dictionary<Guid, String> RegisteredPages = new Dictionary<Guid, String>();
	/// <summary>
	/// A new critical section: lock count -1, no owner, no recursion.
	/// </summary>
	public static partial void InitializeCriticalSection(CRITICAL_SECTION* p0)
	{
		for (Int32 offset = 0; offset < 24; offset += 4)
			*(int*)((byte*)p0 + offset) = 0;
		*(int*)((byte*)p0 + 4) = -1;
	}
	public static partial void DeleteCriticalSection(CRITICAL_SECTION* p0)
	{
		for (Int32 offset = 0; offset < 24; offset += 4)
			*(int*)((byte*)p0 + offset) = 0;
	}
	/// <summary>
	/// Clears the target (freeing a BSTR it held), then copies; another type fails with
	/// DISP_E_BADVARTYPE, a BSTR that cannot be copied with E_OUTOFMEMORY.
	/// </summary>
	public static partial int VariantCopy(VARIANT* p0, VARIANT* p1)
	{
		if (*(UInt16*)p0 == 8 && *(int*)((byte*)p0 + 8) != 0)
			Module.free((void*)(*(int*)((byte*)p0 + 8) - 4));
		*(UInt16*)p0 = 0;
		UInt16 type = *(UInt16*)p1;
		if (type != 0 && type != 3 && type != 8)
			return -2147352568;
		*(Int64*)((byte*)p0 + 8) = *(Int64*)((byte*)p1 + 8);
		if (type == 8)
		{
			UInt16* text = (UInt16*)*(int*)((byte*)p1 + 8);
			*(int*)((byte*)p0 + 8) = (int)Module.SysAllocStringByteLen((SByte*)text, Module.SysStringByteLen(text));
			if (*(int*)((byte*)p0 + 8) == 0 && text != null)
				return -2147024882;
		}
		*(UInt16*)p0 = type;
		return 0;
	}
	/// <summary>
	/// A BSTR of p1 bytes (and a wide terminator) copied from p0 when it is not null.
	/// </summary>
	public static partial UInt16* SysAllocStringByteLen(SByte* p0, UInt32 p1)
	{
		byte* block = (byte*)Module.malloc(p1 + 6u);
		if (block == null)
			return null;
		*(UInt32*)block = p1;
		if (p0 != null)
			Module.memmove((void*)(block + 4), (void*)p0, p1);
		*(UInt16*)(block + 4 + p1) = 0;
		*(block + 5 + p1) = 0;
		return (UInt16*)(block + 4);
	}
	public static partial UInt32 SysStringByteLen(UInt16* p0)
	{
		return p0 == null ? 0u : *((UInt32*)p0 - 1);
	}
	/// <summary>
	/// Registers class p1 as a property page whose type name is string p2 of module p0.
	/// </summary>
	public static partial int AfxOleRegisterPropertyPageClass(HINSTANCE__* p0, GUID* p1, UInt32 p2)
	{
		ATLSTRINGRESOURCEIMAGE* entry = Module.AtlGetStringResourceImage(p0, p2);
		Module.RegisteredPages[*(Guid*)p1] = entry == null ? "" : new String((char*)entry + 1, 0, *(UInt16*)entry);
		return 1;
	}
	public static partial int AfxOleUnregisterClass(GUID* p0, SByte* p1)
	{
		return Module.RegisteredPages.Remove(*(Guid*)p0) ? 1 : 0;
	}
	/// <summary>
	/// The factory's destructor revokes its registration (the word at 32).
	/// </summary>
	public static partial void Destroy(COleObjectFactory* p0)
	{
		*(int*)((byte*)p0 + 32) = 0;
	}
}
