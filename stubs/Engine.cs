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
	public static Int32 EngineSelection;
	public static UInt32 EngineCode;
	public static Int32 EngineShutdowns;
	public static readonly List<Int32> EngineReleased = new List<Int32>();
	public static partial int EngineSelect(Int32 itemData)
	{
		Module.EngineSelection = itemData;
		return 0;
	}
	public static partial void EngineNotify(UInt32 code)
	{
		Module.EngineCode = code;
	}
	/// <summary>
	/// Returns the number of shutdowns, this one included.
	/// </summary>
	public static partial int EngineShutdown()
	{
		return ++Module.EngineShutdowns;
	}
	public static partial cb EngineRelease(Int32 first, Int32 second)
	{
		Module.EngineReleased.Add(first);
		Module.EngineReleased.Add(second);
		return default(cb);
	}
}
