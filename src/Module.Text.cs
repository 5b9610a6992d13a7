using System;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal unsafe partial class Module
{
	/// <summary>
	/// The string manager's own entry points: allocate a data block of a length, free one,
	/// reallocate one to a length (keeping its text), and hand out the shared empty block.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CStringData* Allocate(IAtlStringMgr* self, Int32 length, Int32 charSize);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void Free(IAtlStringMgr* self, CStringData* data);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CStringData* Reallocate(IAtlStringMgr* self, CStringData* old, Int32 newLength, Int32 charSize);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CStringData* GetNilString(IAtlStringMgr* self);
	/// <summary>
	/// A locked block (see IsLocked) is copied into a new block of its manager; any other gains a
	/// reference and is shared.
	/// </summary>
	public static CStringData* CloneData(CStringData* self)
	{
		if (!Module.IsLocked(self))
		{
			Module.AddRef(self);
			return self;
		}
		Int32 length = *(int*)((byte*)self + 4);
		CStringData* data = Module.Allocate((IAtlStringMgr*)*(int*)self, length, 1);
		Module.memmove(Module.Data(data), Module.Data(self), (UInt32)(length + 1));
		*(int*)((byte*)data + 4) = length;
		return data;
	}
	/// <summary>
	/// Moves the text of a shared block into a private block of at least length characters and
	/// drops this holder's reference to the shared one.
	/// </summary>
	public static void Fork(CSimpleString* self, Int32 length)
	{
		CStringData* old = Module.GetData(self);
		Int32 dataLength = *(int*)((byte*)old + 4);
		CStringData* data = Module.Allocate((IAtlStringMgr*)*(int*)old, length, 1);
		Module.memmove(Module.Data(data), Module.Data(old), (UInt32)(dataLength + 1));
		*(int*)((byte*)data + 4) = dataLength;
		if (--*(int*)((byte*)old + 12) <= 0)
			Module.Free((IAtlStringMgr*)*(int*)old, old);
		Module.Attach(self, data);
	}
	public static void Reallocate(CSimpleString* self, Int32 length)
	{
		CStringData* old = Module.GetData(self);
		Module.Attach(self, Module.Reallocate((IAtlStringMgr*)*(int*)old, old, length, 1));
	}
	/// <summary>
	/// Length 0 empties the string. Text that points into the string's own characters is found
	/// again after the buffer moves.
	/// </summary>
	public static void SetString(CSimpleString* self, SByte* text, Int32 length)
	{
		CStringData* old = Module.GetData(self);
		if (length == 0)
		{
			if (--*(int*)((byte*)old + 12) <= 0)
				Module.Free((IAtlStringMgr*)*(int*)old, old);
			Module.Attach(self, Module.GetNilString((IAtlStringMgr*)*(int*)old));
			return;
		}
		UInt32 offset = (UInt32)(text - Module.GetString(self));
		Int32 oldLength = *(int*)((byte*)old + 4);
		SByte* buffer = Module.GetBuffer(self, length);
		if (offset <= (UInt32)oldLength)
			text = buffer + offset;
		Module.memmove(buffer, text, (UInt32)length);
		*(int*)((byte*)Module.GetData(self) + 4) = length;
		buffer[length] = 0;
	}
	/// <summary>
	/// Appends length characters; the text may point into the string's own characters.
	/// </summary>
	public static void Append(CSimpleString* self, SByte* text, Int32 length)
	{
		Int32 oldLength = *(int*)((byte*)Module.GetData(self) + 4);
		UInt32 offset = (UInt32)(text - Module.GetString(self));
		SByte* buffer = Module.GetBuffer(self, oldLength + length);
		if (offset <= (UInt32)oldLength)
			text = buffer + offset;
		Module.memmove(buffer + oldLength, text, (UInt32)length);
		*(int*)((byte*)Module.GetData(self) + 4) = oldLength + length;
		buffer[oldLength + length] = 0;
	}
	public static void Assign(CSimpleString* self, CSimpleString* other)
	{
		CStringData* old = Module.GetData(self);
		CStringData* data = Module.CloneData(Module.GetData(other));
		if (--*(int*)((byte*)old + 12) <= 0)
			Module.Free((IAtlStringMgr*)*(int*)old, old);
		Module.Attach(self, data);
	}
	public static void CSimpleString(CSimpleString* self, SByte* text, Int32 length, IAtlStringMgr* manager)
	{
		Module.Attach(self, Module.GetNilString(manager));
		Module.SetString(self, text, length);
	}
	/// <summary>
	/// Builds result from count characters of self, starting at start.
	/// </summary>
	public static void Mid(CString* self, CString* result, Int32 start, Int32 count)
	{
		CStringData* data = Module.GetData((CSimpleString*)self);
		Module.CSimpleString((CSimpleString*)result, Module.GetString((CSimpleString*)self) + start, count, (IAtlStringMgr*)*(int*)data);
	}
	/// <summary>
	/// Loads string id of instance, converting its UTF-16 characters to multibyte. Returns 0 when
	/// the string is absent or empty.
	/// </summary>
	public static Int32 LoadString(CString* self, HINSTANCE__* instance, UInt32 id)
	{
		ATLSTRINGRESOURCEIMAGE* entry = Module.AtlGetStringResourceImage(instance, id);
		if (entry == null || *(UInt16*)entry == 0)
			return 0;
		Int32 length = Module.WideCharToMultiByte(0u, 0u, (UInt16*)entry + 1, *(UInt16*)entry, null, 0, null, null);
		SByte* buffer = Module.GetBuffer((CSimpleString*)self, length);
		Module.WideCharToMultiByte(0u, 0u, (UInt16*)entry + 1, *(UInt16*)entry, buffer, length, null, null);
		*(int*)((byte*)Module.GetData((CSimpleString*)self) + 4) = length;
		buffer[length] = 0;
		return 1;
	}
	/// <summary>
	/// A string block holds 16 entries, each a UInt16 length followed by that many characters.
	/// </summary>
	public static ATLSTRINGRESOURCEIMAGE* AtlGetStringResourceImage(HINSTANCE__* instance, HRSRC__* resource, UInt32 id)
	{
		UInt16* entry = (UInt16*)Module.LockResource(Module.LoadResource(instance, resource));
		if (entry == null)
			return null;
		for (UInt32 index = id & 15u; index != 0u; index--)
			entry += *entry + 1;
		return (ATLSTRINGRESOURCEIMAGE*)entry;
	}
	/// <summary>
	/// Takes count characters from position on (fewer when other is shorter). Self may be other.
	/// </summary>
	public static StdString* Assign(StdString* self, StdString* other, UInt32 position, UInt32 count)
	{
		UInt32 length = Module.Size(other) - position;
		if (count < length)
			length = count;
		if (self != other)
			return Module.Assign(self, Module.Myptr(other) + position, length);
		SByte* data = Module.Myptr(self);
		Module.memmove(data, data + position, length);
		*(int*)((byte*)self + 20) = (int)length;
		data[length] = 0;
		return self;
	}
	/// <summary>
	/// Up to the capacity the current buffer is reused; past it a block of count + 1 comes from the
	/// allocator and a heap block held before is freed.
	/// </summary>
	public static StdString* Assign(StdString* self, SByte* text, UInt32 count)
	{
		if (Module.Inside(self, text))
			return Module.Assign(self, self, (UInt32)(text - Module.Myptr(self)), count);
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (count > capacity)
		{
			SByte* block = Module.Allocate((CharAllocator*)self, count + 1u);
			if (16u <= capacity)
				Module.Deallocate((CharAllocator*)self, (SByte*)*(int*)((byte*)self + 4), capacity + 1u);
			*(int*)((byte*)self + 4) = (int)block;
			*(int*)((byte*)self + 24) = (int)count;
		}
		SByte* data = Module.Myptr(self);
		Module.memmove(data, text, count);
		*(int*)((byte*)self + 20) = (int)count;
		data[count] = 0;
		return self;
	}
	public static StdWString* Assign(StdWString* self, StdWString* other, UInt32 position, UInt32 count)
	{
		UInt32 length = Module.Size(other) - position;
		if (count < length)
			length = count;
		if (self != other)
			return Module.Assign(self, Module.Myptr(other) + position, length);
		UInt16* data = Module.Myptr(self);
		Module.Copy(data, data + position, length);
		*(int*)((byte*)self + 20) = (int)length;
		data[length] = 0;
		return self;
	}
	/// <summary>
	/// The wide form of Assign(StdString*, SByte*, UInt32): inline up to 7 units.
	/// </summary>
	public static StdWString* Assign(StdWString* self, UInt16* text, UInt32 count)
	{
		if (Module.Inside(self, text))
			return Module.Assign(self, self, (UInt32)(text - Module.Myptr(self)), count);
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (count > capacity)
		{
			UInt16* block = Module.Allocate((WCharAllocator*)self, count + 1u);
			if (8u <= capacity)
				Module.Deallocate((WCharAllocator*)self, (UInt16*)*(int*)((byte*)self + 4), capacity + 1u);
			*(int*)((byte*)self + 4) = (int)block;
			*(int*)((byte*)self + 24) = (int)count;
		}
		UInt16* data = Module.Myptr(self);
		Module.Copy(data, text, count);
		*(int*)((byte*)self + 20) = (int)count;
		data[count] = 0;
		return self;
	}
	public static byte[] GetBytes(StdString* self)
	{
		byte[] bytes = new byte[Module.Size(self)];
		Marshal.Copy((IntPtr)Module.Myptr(self), bytes, 0, bytes.Length);
		return bytes;
	}
}
