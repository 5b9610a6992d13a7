// Stand-in for the MFC string manager behind y(): CString data blocks (manager, length, allocated
// length, references, then the characters) come from the arena heap, and one shared empty block
// stands for every empty string.
using System;

internal unsafe partial class Module
{
	/// <summary>
	/// The manager and its empty block.
	/// </summary>
	private static IAtlStringMgr* qh;
	private static CStringData* qi;
	public static partial IAtlStringMgr* y()
	{
		if (Module.qh == null)
		{
			Module.qh = (IAtlStringMgr*)Module.oh(4u);
			Module.qi = Module.a(Module.qh, 0, 1);
		}
		return Module.qh;
	}
	public static partial CStringData* a(IAtlStringMgr* p0, Int32 p1, Int32 p2)
	{
		CStringData* data = (CStringData*)Module.oh((UInt32)(16 + (p1 + 1) * p2));
		*(int*)data = (int)p0;
		*(int*)((byte*)data + 4) = 0;
		*(int*)((byte*)data + 8) = p1;
		*(int*)((byte*)data + 12) = 1;
		*((byte*)data + 16) = 0;
		return data;
	}
	public static partial void a(IAtlStringMgr* p0, CStringData* p1)
	{
		Module.b((void*)p1);
	}
	public static partial CStringData* a(IAtlStringMgr* p0, CStringData* p1, Int32 p2, Int32 p3)
	{
		CStringData* data = Module.a(p0, p2, p3);
		Int32 length = *(int*)((byte*)p1 + 4);
		Module.a(Module.c(data), Module.c(p1), (UInt32)((length + 1) * p3));
		*(int*)((byte*)data + 4) = length;
		*(int*)((byte*)data + 12) = *(int*)((byte*)p1 + 12);
		Module.a(p0, p1);
		return data;
	}
	public static partial CStringData* b(IAtlStringMgr* p0)
	{
		Module.nh(Module.qi);
		return Module.qi;
	}
}
