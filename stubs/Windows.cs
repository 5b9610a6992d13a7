// Stand-in for Win32 windows (SendMessage, PostMessage, GetWindow, GetTopWindow, GetParent,
// EnableWindow). A window (HWND__) is an arena record that keeps what the code sends it: id 0, parent
// 4, first child 8, next sibling 12, enabled 16, its CWnd 20, check state 24, text 28, progress
// range 32, progress or slider position 36, tic frequency 40, up-down range 44, small and big icon
// 48 and 52, combo items (count 56, array of text and data pairs 60, selection 64), the last other
// message sent (message 68, wParam 72, lParam 76) and the queue of posted messages 80 (each entry:
// next, message, wParam, lParam).
using System;

internal unsafe partial class Module
{
	/// <summary>
	/// Creates an enabled window with id as the last child of parent.
	/// </summary>
	private static HWND__* NewWindow(HWND__* parent, Int32 id)
	{
		byte* window = (byte*)Module.malloc((UInt32)sizeof(HWND__));
		for (Int32 offset = 0; offset < sizeof(HWND__); offset += 4)
			*(int*)(window + offset) = 0;
		*(int*)window = id;
		*(int*)(window + 4) = (int)parent;
		*(int*)(window + 16) = 1;
		*(int*)(window + 64) = -1;
		if (parent != null)
		{
			int* link = (int*)((byte*)parent + 8);
			while (*link != 0)
				link = (int*)(*link + 12);
			*link = (int)window;
		}
		return (HWND__*)window;
	}
	/// <summary>
	/// The combo item from start + 1 on (wrapping) whose text equals text, or with prefix only
	/// starts with it, ignoring case; -1 when none does.
	/// </summary>
	private static Int32 FindItem(byte* window, Int32 start, SByte* text, bool prefix)
	{
		Int32 count = *(int*)(window + 56);
		for (Int32 step = 1; step <= count; step++)
		{
			Int32 index = ((start < 0 ? -1 : start) + step) % count;
			SByte* item = (SByte*)*(int*)(*(int*)(window + 60) + index * 8);
			Int32 position = 0;
			while (text[position] != 0 && Char.ToLowerInvariant((char)(byte)text[position]) == Char.ToLowerInvariant((char)(byte)item[position]))
				position++;
			if (text[position] == 0 && (prefix || item[position] == 0))
				return index;
		}
		return -1;
	}
	/// <summary>
	/// Inserts a copy of text as combo item index (-1: at the end) and returns its index.
	/// </summary>
	private static Int32 InsertItem(byte* window, Int32 index, SByte* text)
	{
		Int32 count = *(int*)(window + 56);
		if (index < 0 || index > count)
			index = count;
		int* items = (int*)Module.malloc((UInt32)(count + 1) * 8u);
		int* old = (int*)*(int*)(window + 60);
		Module.memmove(items, old, (UInt32)index * 8u);
		Module.memmove(items + index * 2 + 2, old + index * 2, (UInt32)(count - index) * 8u);
		Module.free(old);
		items[index * 2] = (int)Module.malloc(Module.strlen(text) + 1u);
		Module.memmove((void*)items[index * 2], text, Module.strlen(text) + 1u);
		items[index * 2 + 1] = 0;
		*(int*)(window + 60) = (int)items;
		*(int*)(window + 56) = count + 1;
		return index;
	}
	public static partial int SendMessageA(HWND__* hWnd, UInt32 msg, UInt32 wParam, Int32 lParam)
	{
		byte* window = (byte*)hWnd;
		Int32 previous;
		Int32 count = *(int*)(window + 56);
		int* items = (int*)*(int*)(window + 60);
		switch (msg)
		{
			case 12u:
				Module.free((void*)*(int*)(window + 28));
				*(int*)(window + 28) = (int)Module.malloc(Module.strlen((SByte*)lParam) + 1u);
				Module.memmove((void*)*(int*)(window + 28), (void*)lParam, Module.strlen((SByte*)lParam) + 1u);
				return 1;
			case 13u:
				previous = Math.Min(Module.SendMessageA(hWnd, 14u, 0u, 0), (Int32)wParam - 1);
				Module.memmove((void*)lParam, (void*)*(int*)(window + 28), (UInt32)previous);
				*((SByte*)lParam + previous) = 0;
				return previous;
			case 14u:
				return *(int*)(window + 28) == 0 ? 0 : (int)Module.strlen((SByte*)*(int*)(window + 28));
			case 128u:
				previous = *(int*)(window + 48 + (wParam == 0u ? 0 : 4));
				*(int*)(window + 48 + (wParam == 0u ? 0 : 4)) = lParam;
				return previous;
			case 240u:
				return *(int*)(window + 24);
			case 241u:
				*(int*)(window + 24) = (int)wParam;
				return 0;
			case 323u:
				return Module.InsertItem(window, -1, (SByte*)lParam);
			case 327u:
				return *(int*)(window + 64);
			case 330u:
				return Module.InsertItem(window, (Int32)wParam, (SByte*)lParam);
			case 331u:
				for (Int32 index = 0; index < count; index++)
					Module.free((void*)items[index * 2]);
				Module.free(items);
				*(int*)(window + 56) = 0;
				*(int*)(window + 60) = 0;
				*(int*)(window + 64) = -1;
				return 0;
			case 333u:
				previous = Module.FindItem(window, (Int32)wParam, (SByte*)lParam, true);
				if (previous >= 0)
					*(int*)(window + 64) = previous;
				return previous;
			case 334u:
				*(int*)(window + 64) = wParam < (UInt32)count ? (int)wParam : -1;
				return *(int*)(window + 64);
			case 336u:
				return wParam < (UInt32)count ? items[wParam * 2 + 1] : -1;
			case 337u:
				if (wParam >= (UInt32)count)
					return -1;
				items[wParam * 2 + 1] = lParam;
				return 0;
			case 344u:
				return Module.FindItem(window, (Int32)wParam, (SByte*)lParam, false);
			case 1024u:
				return *(int*)(window + 36);
			case 1025u:
				previous = *(int*)(window + 32);
				*(int*)(window + 32) = lParam;
				return previous;
			case 1026u:
				previous = *(int*)(window + 36);
				*(int*)(window + 36) = (int)wParam;
				return previous;
			case 1029u:
				*(int*)(window + 36) = lParam;
				return 0;
			case 1044u:
				*(int*)(window + 40) = (int)wParam;
				return 0;
			case 1125u:
				*(int*)(window + 44) = lParam;
				return 0;
		}
		*(int*)(window + 68) = (int)msg;
		*(int*)(window + 72) = (int)wParam;
		*(int*)(window + 76) = lParam;
		return 0;
	}
	public static partial int PostMessageA(HWND__* hWnd, UInt32 msg, UInt32 wParam, Int32 lParam)
	{
		int* message = (int*)Module.malloc(16u);
		message[0] = 0;
		message[1] = (int)msg;
		message[2] = (int)wParam;
		message[3] = lParam;
		int* link = (int*)((byte*)hWnd + 80);
		while (*link != 0)
			link = (int*)*link;
		*link = (int)message;
		return 1;
	}
	/// <summary>
	/// Returns nonzero when the window was disabled before.
	/// </summary>
	public static partial int EnableWindow(HWND__* hWnd, Int32 enable)
	{
		Int32 wasDisabled = *(int*)((byte*)hWnd + 16) == 0 ? 1 : 0;
		*(int*)((byte*)hWnd + 16) = enable != 0 ? 1 : 0;
		return wasDisabled;
	}
	/// <summary>
	/// GW_HWNDFIRST 0, GW_HWNDLAST 1, GW_HWNDNEXT 2, GW_HWNDPREV 3 and GW_CHILD 5; a window has no
	/// owner (4). A window without a parent is the only one at its level.
	/// </summary>
	public static partial HWND__* GetWindow(HWND__* hWnd, UInt32 command)
	{
		if (command == 5u)
			return Module.GetTopWindow(hWnd);
		if (command == 2u)
			return (HWND__*)*(int*)((byte*)hWnd + 12);
		if (command > 3u)
			return null;
		HWND__* sibling = Module.GetParent(hWnd) == null ? hWnd : Module.GetTopWindow(Module.GetParent(hWnd));
		HWND__* found = null;
		for (; sibling != null && (command != 3u || sibling != hWnd); sibling = Module.GetWindow(sibling, 2u))
			if (command != 0u || found == null)
				found = sibling;
		return found;
	}
	public static partial HWND__* GetTopWindow(HWND__* hWnd)
	{
		return (HWND__*)*(int*)((byte*)hWnd + 8);
	}
	public static partial HWND__* GetParent(HWND__* hWnd)
	{
		return (HWND__*)*(int*)((byte*)hWnd + 4);
	}
}
