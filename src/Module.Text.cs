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
	public static partial c3* a(d0* p0, Int32 p1, Int32 p2);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial void a(d0* p0, c3* p1);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial c3* a(d0* p0, c3* p1, Int32 p2, Int32 p3);
	[MethodImpl(MethodImplOptions.Unmanaged|MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static partial c3* b(d0* p0);
	/// <summary>
	/// A locked block (see a(c3*)) is copied into a new block of its manager; any other gains a
	/// reference and is shared.
	/// </summary>
	public static c3* ng(c3* self)
	{
		if (!Module.a(self))
		{
			Module.nh(self);
			return self;
		}
		Int32 length = *(int*)((byte*)self + 4);
		c3* data = Module.a((d0*)*(int*)self, length, 1);
		Module.a(Module.c(data), Module.c(self), (UInt32)(length + 1));
		*(int*)((byte*)data + 4) = length;
		return data;
	}
	/// <summary>
	/// Moves the text of a shared block into a private block of at least length characters and
	/// drops this holder's reference to the shared one.
	/// </summary>
	public static void mo(bm* self, Int32 length)
	{
		c3* old = Module.d(self);
		Int32 dataLength = *(int*)((byte*)old + 4);
		c3* data = Module.a((d0*)*(int*)old, length, 1);
		Module.a(Module.c(data), Module.c(old), (UInt32)(dataLength + 1));
		*(int*)((byte*)data + 4) = dataLength;
		if (--*(int*)((byte*)old + 12) <= 0)
			Module.a((d0*)*(int*)old, old);
		Module.a(self, data);
	}
	public static void a(bm* self, Int32 length)
	{
		c3* old = Module.d(self);
		Module.a(self, Module.a((d0*)*(int*)old, old, length, 1));
	}
	/// <summary>
	/// Length 0 empties the string. Text that points into the string's own characters is found
	/// again after the buffer moves.
	/// </summary>
	public static void a(bm* self, SByte* text, Int32 length)
	{
		c3* old = Module.d(self);
		if (length == 0)
		{
			if (--*(int*)((byte*)old + 12) <= 0)
				Module.a((d0*)*(int*)old, old);
			Module.a(self, Module.b((d0*)*(int*)old));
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
	public static void b(bm* self, SByte* text, Int32 length)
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
	public static void b(bm* self, bm* other)
	{
		c3* old = Module.d(self);
		c3* data = Module.ng(Module.d(other));
		if (--*(int*)((byte*)old + 12) <= 0)
			Module.a((d0*)*(int*)old, old);
		Module.a(self, data);
	}
	public static void a(bm* self, SByte* text, Int32 length, d0* manager)
	{
		Module.a(self, Module.b(manager));
		Module.a(self, text, length);
	}
	/// <summary>
	/// Builds result from count characters of self, starting at start.
	/// </summary>
	public static void a(bs* self, bs* result, Int32 start, Int32 count)
	{
		c3* data = Module.d((bm*)self);
		Module.a((bm*)result, Module.c((bm*)self) + start, count, (d0*)*(int*)data);
	}
	/// <summary>
	/// Loads string id of instance, converting its UTF-16 characters to multibyte. Returns 0 when
	/// the string is absent or empty.
	/// </summary>
	public static Int32 a(bs* self, cf* instance, UInt32 id)
	{
		cs* entry = Module.a(instance, id);
		if (entry == null || *(UInt16*)entry == 0)
			return 0;
		Int32 length = Module.a(0u, 0u, (UInt16*)entry + 1, *(UInt16*)entry, null, 0, null, null);
		SByte* buffer = Module.e((bm*)self, length);
		Module.a(0u, 0u, (UInt16*)entry + 1, *(UInt16*)entry, buffer, length, null, null);
		*(int*)((byte*)Module.d((bm*)self) + 4) = length;
		buffer[length] = 0;
		return 1;
	}
	/// <summary>
	/// A string block holds 16 entries, each a UInt16 length followed by that many characters.
	/// </summary>
	public static cs* a(cf* instance, b* resource, UInt32 id)
	{
		UInt16* entry = (UInt16*)Module.f(Module.a(instance, resource));
		if (entry == null)
			return null;
		for (UInt32 index = id & 15u; index != 0u; index--)
			entry += *entry + 1;
		return (cs*)entry;
	}
	/// <summary>
	/// Takes count characters from position on (fewer when other is shorter). Self may be other.
	/// </summary>
	public static bj* a(bj* self, bj* other, UInt32 position, UInt32 count)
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
	public static bj* a(bj* self, SByte* text, UInt32 count)
	{
		if (Module.a(self, text))
			return Module.a(self, self, (UInt32)(text - Module.c(self)), count);
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (count > capacity)
		{
			SByte* block = Module.a((y*)self, count + 1u);
			if (16u <= capacity)
				Module.a((y*)self, (SByte*)*(int*)((byte*)self + 4), capacity + 1u);
			*(int*)((byte*)self + 4) = (int)block;
			*(int*)((byte*)self + 24) = (int)count;
		}
		SByte* data = Module.c(self);
		Module.a((void*)data, (void*)text, count);
		*(int*)((byte*)self + 20) = (int)count;
		data[count] = 0;
		return self;
	}
	public static bf* a(bf* self, bf* other, UInt32 position, UInt32 count)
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
	/// The wide form of a(bj*, SByte*, UInt32): inline up to 7 units.
	/// </summary>
	public static bf* a(bf* self, UInt16* text, UInt32 count)
	{
		if (Module.a(self, text))
			return Module.a(self, self, (UInt32)(text - Module.e(self)), count);
		UInt32 capacity = (UInt32)(*(int*)((byte*)self + 24));
		if (count > capacity)
		{
			UInt16* block = Module.a((h*)self, count + 1u);
			if (8u <= capacity)
				Module.a((h*)self, (UInt16*)*(int*)((byte*)self + 4), capacity + 1u);
			*(int*)((byte*)self + 4) = (int)block;
			*(int*)((byte*)self + 24) = (int)count;
		}
		UInt16* data = Module.e(self);
		Module.a(data, text, count);
		*(int*)((byte*)self + 20) = (int)count;
		data[count] = 0;
		return self;
	}
	public static byte[] nr(bj* self)
	{
		byte[] bytes = new byte[Module.ns(self)];
		Marshal.Copy((IntPtr)Module.c(self), bytes, 0, bytes.Length);
		return bytes;
	}
}
