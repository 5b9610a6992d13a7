// Stand-in for the burn engine, a device that cannot run here: it keeps what the library hands it
// where a caller can read it.
using System;

using System.Collections.Generic;

internal unsafe partial class Module
{
	/// <summary>
	/// The item data of the last chosen entry, the last code, the shutdowns so far and every pair
	/// released, in order.
	/// </summary>
	public static Int32 ql;
	public static UInt32 qm;
	public static Int32 qn;
	public static readonly List<Int32> qo = new List<Int32>();
	public static partial int e(Int32 p0)
	{
		Module.ql = p0;
		return 0;
	}
	public static partial void a(UInt32 p0)
	{
		Module.qm = p0;
	}
	/// <summary>
	/// Returns the number of shutdowns, this one included.
	/// </summary>
	public static partial int q()
	{
		return ++Module.qn;
	}
	public static partial cb a(Int32 p0, Int32 p1)
	{
		Module.qo.Add(p0);
		Module.qo.Add(p1);
		return default(cb);
	}
}
