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
			Module.stringManager = (IAtlStringMgr*)Module.malloc(4u);
			Module.nilString = Module.Allocate(Module.stringManager, 0, 1);
		}
		return Module.stringManager;
	}
	public static partial CStringData* Allocate(IAtlStringMgr* p0, Int32 p1, Int32 p2)
	{
		CStringData* data = (CStringData*)Module.malloc((UInt32)(16 + (p1 + 1) * p2));
		*(int*)data = (int)p0;
		*(int*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = p1;
		*(int*)((byte*)data + 12) = 1;
		*((byte*)data + 16) = 0;
		return data;
	}
	public static partial void Free(IAtlStringMgr* p0, CStringData* p1)
	{
		Module.free((void*)p1);
	}
	public static partial CStringData* Reallocate(IAtlStringMgr* p0, CStringData* p1, Int32 p2, Int32 p3)
	{
		CStringData* data = Module.Allocate(p0, p2, p3);
		Int32 length = *(int*)((byte*)p1 + 4);
		Module.memmove(Module.Data(data), Module.Data(p1), (UInt32)((length + 1) * p3));
		*(int*)((byte*)data + 4) = length;
		*(int*)((byte*)data + 12) = *(int*)((byte*)p1 + 12);
		Module.Free(p0, p1);
		return data;
	}
	public static partial CStringData* GetNilString(IAtlStringMgr* p0)
	{
		Module.AddRef(Module.nilString);
		return Module.nilString;
	}
}
