// Stand-in for the MFC string manager behind AfxGetStringManager(): CString data blocks (manager,
// length, allocated length, references, then the characters) come from the arena heap, and one
// shared empty block stands for every empty string.
using System;

internal unsafe partial class Module
{
	/// <summary>
	/// The manager and its empty block.
	/// </summary>
	private static IAtlStringMgr* stringManager;
	private static CStringData* nilString;
	public static partial IAtlStringMgr* AfxGetStringManager()
	{
		if (Module.stringManager == null)
		{
			Module.stringManager = (IAtlStringMgr*)Module.malloc((UInt32)sizeof(IAtlStringMgr));
			Module.nilString = Module.Allocate(Module.stringManager, 0, 1);
		}
		return Module.stringManager;
	}
	public static partial CStringData* Allocate(IAtlStringMgr* self, Int32 length, Int32 charSize)
	{
		CStringData* data = (CStringData*)Module.malloc((UInt32)(16 + (length + 1) * charSize));
		*(int*)data = (int)self;
		*(int*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = length;
		*(int*)((byte*)data + 12) = 1;
		*((byte*)data + 16) = 0;
		return data;
	}
	public static partial void Free(IAtlStringMgr* self, CStringData* data)
	{
		Module.free(data);
	}
	public static partial CStringData* Reallocate(IAtlStringMgr* self, CStringData* old, Int32 newLength, Int32 charSize)
	{
		CStringData* data = Module.Allocate(self, newLength, charSize);
		Int32 length = *(int*)((byte*)old + 4);
		Module.memmove(Module.Data(data), Module.Data(old), (UInt32)((length + 1) * charSize));
		*(int*)((byte*)data + 4) = length;
		*(int*)((byte*)data + 12) = *(int*)((byte*)old + 12);
		Module.Free(self, old);
		return data;
	}
	public static partial CStringData* GetNilString(IAtlStringMgr* self)
	{
		Module.AddRef(Module.nilString);
		return Module.nilString;
	}
}
