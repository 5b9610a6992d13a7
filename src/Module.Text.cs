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
	public static partial CStringData* a(IAtlStringMgr* p0, Int32 p1, Int32 p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void a(IAtlStringMgr* p0, CStringData* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CStringData* a(IAtlStringMgr* p0, CStringData* p1, Int32 p2, Int32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial CStringData* b(IAtlStringMgr* p0);
	/// <summary>
	/// A locked block (see a(CStringData*)) is copied into a new block of its manager; any other gains a
	/// reference and is shared.
	/// </summary>
	public static CStringData* ng(CStringData* self)
	{
		if (!Module.a(self))
		{
			Module.nh(self);
			return self;
		}
		Int32 length = *(int*)((byte*)self + 4);
		CStringData* data = Module.a((IAtlStringMgr*)*(int*)self, length, 1);
		Module.a(Module.c(data), Module.c(self), (UInt32)(length + 1));
		*(int*)((byte*)data + 4) = length;
		return data;
	}
	/// <summary>
	/// Moves the text of a shared block into a private block of at least length characters and
	/// drops this holder's reference to the shared one.
	/// </summary>
	public static void mo(CSimpleString* self, Int32 length)
	{
		CStringData* old = Module.d(self);
		Int32 dataLength = *(int*)((byte*)old + 4);
		CStringData* data = Module.a((IAtlStringMgr*)*(int*)old, length, 1);
		Module.a(Module.c(data), Module.c(old), (UInt32)(dataLength + 1));
		*(int*)((byte*)data + 4) = dataLength;
		if (--*(int*)((byte*)old + 12) <= 0)
			Module.a((IAtlStringMgr*)*(int*)old, old);
		Module.a(self, data);
	}
	public static void a(CSimpleString* self, Int32 length)
	{
		CStringData* old = Module.d(self);
		Module.a(self, Module.a((IAtlStringMgr*)*(int*)old, old, length, 1));
	}
	/// <summary>
	/// Length 0 empties the string. Text that points into the string's own characters is found
	/// again after the buffer moves.
	/// </summary>
	public static void a(CSimpleString* self, SByte* text, Int32 length)
	{
		CStringData* old = Module.d(self);
		if (length == 0)
		{
			if (--*(int*)((byte*)old + 12) <= 0)
				Module.a((IAtlStringMgr*)*(int*)old, old);
			Module.a(self, Module.b((IAtlStringMgr*)*(int*)old));
			return;
		}
		UInt32 offset = (UInt32)(text - Module.c(self));
		Int32 oldLength = *(int*)((byte*)old + 4);
		SByte* buffer = Module.e(self, length);
		if (offset <= (UInt32)oldLength)
			text = buffer + offset;
		Module.a((void*)buffer, (void*)text, (UInt32)length);
		*(int*)((byte*)Module.d(self) + 4) = length;
		buffer[length] = 0;
	}
	/// <summary>
	/// Appends length characters; the text may point into the string's own characters.
	/// </summary>
	public static void b(CSimpleString* self, SByte* text, Int32 length)
	{
		Int32 oldLength = *(int*)((byte*)Module.d(self) + 4);
		UInt32 offset = (UInt32)(text - Module.c(self));
		SByte* buffer = Module.e(self, oldLength + length);
		if (offset <= (UInt32)oldLength)
			text = buffer + offset;
		Module.a((void*)(buffer + oldLength), (void*)text, (UInt32)length);
		*(int*)((byte*)Module.d(self) + 4) = oldLength + length;
		buffer[oldLength + length] = 0;
	}
	public static void b(CSimpleString* self, CSimpleString* other)
	{
		CStringData* old = Module.d(self);
		CStringData* data = Module.ng(Module.d(other));
		if (--*(int*)((byte*)old + 12) <= 0)
			Module.a((IAtlStringMgr*)*(int*)old, old);
		Module.a(self, data);
	}
	public static void a(CSimpleString* self, SByte* text, Int32 length, IAtlStringMgr* manager)
	{
		Module.a(self, Module.b(manager));
		Module.a(self, text, length);
	}
	/// <summary>
	/// Builds result from count characters of self, starting at start.
	/// </summary>
	public static void a(CString* self, CString* result, Int32 start, Int32 count)
	{
		CStringData* data = Module.d((CSimpleString*)self);
		Module.a((CSimpleString*)result, Module.c((CSimpleString*)self) + start, count, (IAtlStringMgr*)*(int*)data);
	}
	/// <summary>
	/// Loads string id of instance, converting its UTF-16 characters to multibyte. Returns 0 when
	/// the string is absent or empty.
	/// </summary>
	public static Int32 a(CString* self, HINSTANCE__* instance, UInt32 id)
	{
		ATLSTRINGRESOURCEIMAGE* entry = Module.a(instance, id);
		if (entry == null || *(UInt16*)entry == 0)
			return 0;
		Int32 length = Module.a(0u, 0u, (UInt16*)entry + 1, *(UInt16*)entry, null, 0, null, null);
		SByte* buffer = Module.e((CSimpleString*)self, length);
		Module.a(0u, 0u, (UInt16*)entry + 1, *(UInt16*)entry, buffer, length, null, null);
		*(int*)((byte*)Module.d((CSimpleString*)self) + 4) = length;
		buffer[length] = 0;
		return 1;
	}
	/// <summary>
	/// A string block holds 16 entries, each a UInt16 length followed by that many characters.
	/// </summary>
	public static ATLSTRINGRESOURCEIMAGE* a(HINSTANCE__* instance, HRSRC__* resource, UInt32 id)
	{
		UInt16* entry = (UInt16*)Module.f(Module.a(instance, resource));
		if (entry == null)
			return null;
		for (UInt32 index = id & 15u; index != 0u; index--)
			entry += *entry + 1;
		return (ATLSTRINGRESOURCEIMAGE*)entry;
	}
	/// <summary>
	/// Takes count characters from position on (fewer when other is shorter). Self may be other.
	/// </summary>
	public static StdString* a(StdString* self, StdString* other, UInt32 position, UInt32 count)
	{
		UInt32 length = Module.ns(other) - position;
		if (count < length)
			length = count;
		if (self != other)
			return Module.a(self, Module.c(other) + position, length);
		SByte* data = Module.c(self);
		Module.a((void*)data, (void*)(data + position), length);
		*(int*)((byte*)self + 20) = (int)length;
		data[length] = 0;
		return self;
	}
	/// <summary>
	/// Up to the capacity the current buffer is reused; past it a block of count + 1 comes from the
	/// allocator and a heap block held before is freed.
	/// </summary>
	public static StdString* a(StdString* self, SByte* text, UInt32 count)
	{
		if (Module.a(self, text))
			return Module.a(self, self, (UInt32)(text - Module.c(self)), count);
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (count > capacity)
		{
			SByte* block = Module.a((CharAllocator*)self, count + 1u);
			if (16u <= capacity)
				Module.a((CharAllocator*)self, (SByte*)*(int*)((byte*)self + 4), capacity + 1u);
			*(int*)((byte*)self + 4) = (int)block;
			*(int*)((byte*)self + 24) = (int)count;
		}
		SByte* data = Module.c(self);
		Module.a((void*)data, (void*)text, count);
		*(int*)((byte*)self + 20) = (int)count;
		data[count] = 0;
		return self;
	}
	public static StdWString* a(StdWString* self, StdWString* other, UInt32 position, UInt32 count)
	{
		UInt32 length = Module.d(other) - position;
		if (count < length)
			length = count;
		if (self != other)
			return Module.a(self, Module.e(other) + position, length);
		UInt16* data = Module.e(self);
		Module.a(data, data + position, length);
		*(int*)((byte*)self + 20) = (int)length;
		data[length] = 0;
		return self;
	}
	/// <summary>
	/// The wide form of a(StdString*, SByte*, UInt32): inline up to 7 units.
	/// </summary>
	public static StdWString* a(StdWString* self, UInt16* text, UInt32 count)
	{
		if (Module.a(self, text))
			return Module.a(self, self, (UInt32)(text - Module.e(self)), count);
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (count > capacity)
		{
			UInt16* block = Module.a((WCharAllocator*)self, count + 1u);
			if (8u <= capacity)
				Module.a((WCharAllocator*)self, (UInt16*)*(int*)((byte*)self + 4), capacity + 1u);
			*(int*)((byte*)self + 4) = (int)block;
			*(int*)((byte*)self + 24) = (int)count;
		}
		UInt16* data = Module.e(self);
		Module.a(data, text, count);
		*(int*)((byte*)self + 20) = (int)count;
		data[count] = 0;
		return self;
	}
	public static byte[] nr(StdString* self)
	{
		byte[] bytes = new byte[Module.ns(self)];
		Marshal.Copy((IntPtr)Module.c(self), bytes, 0, bytes.Length);
		return bytes;
	}
}
