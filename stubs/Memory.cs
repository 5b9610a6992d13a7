// Stand-in for the C runtime heap: malloc, free, operator new and delete, and memmove. Every
// block comes from one arena mapped below 2 GiB, since the library keeps pointers in 32-bit words.
using System;

using System.Runtime.InteropServices;

internal unsafe partial class Module
{
	[DllImport("libc", EntryPoint = "mmap")]
	private static extern IntPtr mmap(IntPtr address, UIntPtr length, Int32 protection, Int32 flags, Int32 file, IntPtr offset);
	/// <summary>
	/// The next unused byte of the arena. The arena's first word heads the list of freed blocks;
	/// each block has an 8-byte header: its size, then (while free) the next free block.
	/// </summary>
	private static Int32 arenaNext;
	private static readonly object arenaLock = new object();
	private const Int32 ArenaBase = 0x10000000, ArenaSize = 256 << 20;
	public static partial void* malloc(UInt32 byteCount)
	{
		lock (arenaLock)
		{
			if (arenaNext == 0)
			{
				if (Module.mmap((IntPtr)ArenaBase, (UIntPtr)(UInt32)ArenaSize, 3, 0x22, -1, IntPtr.Zero) != (IntPtr)ArenaBase)
					throw new OutOfMemoryException("the arena could not be mapped at 0x10000000");
				*(int*)ArenaBase = 0;
				arenaNext = ArenaBase + 8;
			}
			UInt32 size = ((byteCount == 0u ? 1u : byteCount) + 7u) & ~7u;
			int* link = (int*)ArenaBase;
			while (*link != 0)
			{
				byte* free = (byte*)*link;
				if (*(UInt32*)free >= size)
				{
					*link = *(int*)(free + 4);
					return free + 8;
				}
				link = (int*)(free + 4);
			}
			if ((UInt32)(ArenaBase + ArenaSize - arenaNext) < size + 8u)
				return null;
			byte* block = (byte*)arenaNext;
			arenaNext += (int)size + 8;
			*(UInt32*)block = size;
			return block + 8;
		}
	}
	public static partial void free(void* memory)
	{
		if (memory == null)
			return;
		lock (arenaLock)
		{
			*(int*)((byte*)memory - 4) = *(int*)ArenaBase;
			*(int*)ArenaBase = (int)((byte*)memory - 8);
		}
	}
	public static partial void* OperatorNew(UInt32 size)
	{
		return Module.malloc(size);
	}
	public static partial void OperatorDelete(void* memory)
	{
		Module.free(memory);
	}
	public static partial void* memmove(void* dest, void* src, UInt32 count)
	{
		byte* target = (byte*)dest, source = (byte*)src;
		if (target < source)
			for (UInt32 index = 0; index < count; index++)
				target[index] = source[index];
		else
			for (UInt32 index = count; index-- > 0u;)
				target[index] = source[index];
		return dest;
	}
}
