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
	public static partial void InitializeCriticalSection(CRITICAL_SECTION* section)
	{
		for (Int32 offset = 0; offset < sizeof(CRITICAL_SECTION); offset += 4)
			*(int*)((byte*)section + offset) = 0;
		*(int*)((byte*)section + 4) = -1;
	}
	public static partial void DeleteCriticalSection(CRITICAL_SECTION* section)
	{
		for (Int32 offset = 0; offset < sizeof(CRITICAL_SECTION); offset += 4)
			*(int*)((byte*)section + offset) = 0;
	}
	/// <summary>
	/// Clears the target (freeing a BSTR it held), then copies; another type fails with
	/// DISP_E_BADVARTYPE, a BSTR that cannot be copied with E_OUTOFMEMORY.
	/// </summary>
	public static partial int VariantCopy(VARIANT* target, VARIANT* source)
	{
		if (*(UInt16*)target == 8 && *(int*)((byte*)target + 8) != 0)
			Module.free((void*)(*(int*)((byte*)target + 8) - 4));
		*(UInt16*)target = 0;
		UInt16 type = *(UInt16*)source;
		if (type != 0 && type != 3 && type != 8)
			return -2147352568;
		*(Int64*)((byte*)target + 8) = *(Int64*)((byte*)source + 8);
		if (type == 8)
		{
			UInt16* text = (UInt16*)*(int*)((byte*)source + 8);
			*(int*)((byte*)target + 8) = (int)Module.SysAllocStringByteLen((SByte*)text, Module.SysStringByteLen(text));
			if (*(int*)((byte*)target + 8) == 0 && text != null)
				return -2147024882;
		}
		*(UInt16*)target = type;
		return 0;
	}
	/// <summary>
	/// A BSTR of length bytes (and a wide terminator) copied from text when it is not null.
	/// </summary>
	public static partial UInt16* SysAllocStringByteLen(SByte* text, UInt32 length)
	{
		byte* block = (byte*)Module.malloc(length + 6u);
		if (block == null)
			return null;
		*(UInt32*)block = length;
		if (text != null)
			Module.memmove(block + 4, text, length);
		*(UInt16*)(block + 4 + length) = 0;
		*(block + 5 + length) = 0;
		return (UInt16*)(block + 4);
	}
	public static partial UInt32 SysStringByteLen(UInt16* text)
	{
		return text == null ? 0u : *((UInt32*)text - 1);
	}
	/// <summary>
	/// Registers class clsid as a property page whose type name is string typeNameId of module instance.
	/// </summary>
	public static partial int AfxOleRegisterPropertyPageClass(HINSTANCE__* instance, GUID* clsid, UInt32 typeNameId)
	{
		ATLSTRINGRESOURCEIMAGE* entry = Module.AtlGetStringResourceImage(instance, typeNameId);
		Module.RegisteredPages[*(Guid*)clsid] = entry == null ? "" : new String((char*)entry + 1, 0, *(UInt16*)entry);
		return 1;
	}
	public static partial int AfxOleUnregisterClass(GUID* clsid, SByte* progId)
	{
		return Module.RegisteredPages.Remove(*(Guid*)clsid) ? 1 : 0;
	}
	/// <summary>
	/// The factory's destructor revokes its registration (the word at 32).
	/// </summary>
	public static partial void Destroy(COleObjectFactory* self)
	{
		*(int*)((byte*)self + 32) = 0;
	}
}
