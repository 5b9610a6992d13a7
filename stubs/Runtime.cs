// Stand-in for the C runtime's text functions (strncpy, strchr, strrchr, strstr, strcmp, _stricmp,
// strlen, wcslen, vsprintf) and for the Win32 calls lstrlenW, InterlockedExchange,
// InterlockedIncrement, WideCharToMultiByte, GetLastError, GetVersion (NT 6.1, build 7601) and
// RaiseException (an ExternalException that carries the code). The ANSI code page (0, or the
// thread's, 3) is UTF-8 here.
using System;

using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

internal unsafe partial class Module
{
	/// <summary>
	/// The last error that a stand-in set, as GetLastError reports it.
	/// </summary>
	private static UInt32 lastError;
	public static partial byte* strncpy(byte* p0, byte* p1, UInt32 p2)
	{
		UInt32 index = 0;
		for (; index < p2 && p1[index] != 0; index++)
			p0[index] = p1[index];
		for (; index < p2; index++)
			p0[index] = 0;
		return p0;
	}
	public static partial byte* strchr(byte* p0, UInt32 p1)
	{
		for (; *p0 != (byte)p1; p0++)
			if (*p0 == 0)
				return null;
		return p0;
	}
	public static partial byte* strrchr(byte* p0, UInt32 p1)
	{
		byte* found = null;
		for (; ; p0++)
		{
			if (*p0 == (byte)p1)
				found = p0;
			if (*p0 == 0)
				return found;
		}
	}
	public static partial byte* strstr(byte* p0, byte* p1)
	{
		for (; ; p0++)
		{
			UInt32 index = 0;
			while (p1[index] != 0 && p0[index] == p1[index])
				index++;
			if (p1[index] == 0)
				return p0;
			if (*p0 == 0)
				return null;
		}
	}
	public static partial int strcmp(byte* p0, byte* p1)
	{
		for (; *p0 != 0 && *p0 == *p1; p0++)
			p1++;
		return *p0 - *p1;
	}
	public static partial int _stricmp(SByte* p0, SByte* p1)
	{
		for (; ; p0++, p1++)
		{
			Int32 first = Char.ToLowerInvariant((char)(byte)*p0), second = Char.ToLowerInvariant((char)(byte)*p1);
			if (first != second || first == 0)
				return first - second;
		}
	}
	public static partial UInt32 strlen(SByte* p0)
	{
		UInt32 length = 0;
		while (p0[length] != 0)
			length++;
		return length;
	}
	public static partial UInt32 wcslen(UInt16* p0)
	{
		UInt32 length = 0;
		while (p0[length] != 0)
			length++;
		return length;
	}
	/// <summary>
	/// Null counts as length 0.
	/// </summary>
	public static partial int lstrlenW(UInt16* p0)
	{
		return p0 == null ? 0 : (int)Module.wcslen(p0);
	}
	/// <summary>
	/// Formats %d %i %u %x %X %c %s and %%, with an optional width (a leading 0 pads with zeros);
	/// each argument is one 32-bit word. Returns the length written.
	/// </summary>
	public static partial Int32 vsprintf(SByte* p0, SByte* p1, SByte* p2)
	{
		SByte* output = p0;
		for (; *p1 != 0; p1++)
		{
			if (*p1 != '%' || *++p1 == '%')
			{
				*output++ = *p1;
				continue;
			}
			bool zero = *p1 == '0';
			Int32 width = 0;
			for (; *p1 >= '0' && *p1 <= '9'; p1++)
				width = width * 10 + (*p1 - '0');
			Int32 word = *(Int32*)p2;
			p2 += 4;
			byte[] field;
			switch ((char)*p1)
			{
				case 's':
					field = new byte[Module.strlen((SByte*)word)];
					Marshal.Copy((IntPtr)word, field, 0, field.Length);
					break;
				case 'c':
					field = new byte[] { (byte)word };
					break;
				default:
					String format = *p1 == 'x' || *p1 == 'X' ? ((char)*p1).ToString() : null;
					field = Encoding.ASCII.GetBytes(*p1 == 'd' || *p1 == 'i' ? word.ToString() : ((UInt32)word).ToString(format));
					break;
			}
			Int32 sign = zero && field.Length != 0 && field[0] == '-' ? 1 : 0;
			if (sign != 0)
				*output++ = (SByte)'-';
			for (Int32 pad = field.Length; pad < width; pad++)
				*output++ = (SByte)(zero ? '0' : ' ');
			for (Int32 index = sign; index < field.Length; index++)
				*output++ = (SByte)field[index];
		}
		*output = 0;
		return (Int32)(output - p0);
	}
	public static partial int InterlockedExchange(void* p0, void* p1)
	{
		return Interlocked.Exchange(ref *(int*)p0, (int)p1);
	}
	public static partial int InterlockedIncrement(int* p0)
	{
		return Interlocked.Increment(ref *p0);
	}
	/// <summary>
	/// A count of -1 takes the text up to and with its terminator. Output size 0 asks for the
	/// length; a smaller buffer than the text needs fails with ERROR_INSUFFICIENT_BUFFER (122).
	/// </summary>
	public static partial int WideCharToMultiByte(UInt32 p0, UInt32 p1, UInt16* p2, Int32 p3, SByte* p4, Int32 p5, SByte* p6, Int32* p7)
	{
		Int32 count = p3 < 0 ? Module.lstrlenW(p2) + 1 : p3;
		byte[] bytes = (p0 == 0u || p0 == 3u ? Encoding.UTF8 : Encoding.GetEncoding((Int32)p0)).GetBytes(new String((char*)p2, 0, count));
		if (p5 == 0)
			return bytes.Length;
		if (bytes.Length > p5)
		{
			Module.lastError = 122u;
			return 0;
		}
		Marshal.Copy(bytes, 0, (IntPtr)p4, bytes.Length);
		return bytes.Length;
	}
	public static partial UInt32 GetLastError()
	{
		return Module.lastError;
	}
	public static partial UInt32 GetVersion()
	{
		return 7601u << 16 | 1u << 8 | 6u;
	}
	public static partial void RaiseException(UInt32 p0, UInt32 p1, UInt32 p2, UInt32* p3)
	{
		throw new ExternalException("RaiseException", (Int32)p0);
	}
}
