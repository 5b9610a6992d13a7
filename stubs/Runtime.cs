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
	public static partial byte* strncpy(byte* dest, byte* src, UInt32 count)
	{
		UInt32 index = 0;
		for (; index < count && src[index] != 0; index++)
			dest[index] = src[index];
		for (; index < count; index++)
			dest[index] = 0;
		return dest;
	}
	public static partial byte* strchr(byte* text, UInt32 character)
	{
		for (; *text != (byte)character; text++)
			if (*text == 0)
				return null;
		return text;
	}
	public static partial byte* strrchr(byte* text, UInt32 character)
	{
		byte* found = null;
		for (; ; text++)
		{
			if (*text == (byte)character)
				found = text;
			if (*text == 0)
				return found;
		}
	}
	public static partial byte* strstr(byte* text, byte* search)
	{
		for (; ; text++)
		{
			UInt32 index = 0;
			while (search[index] != 0 && text[index] == search[index])
				index++;
			if (search[index] == 0)
				return text;
			if (*text == 0)
				return null;
		}
	}
	public static partial int strcmp(byte* string1, byte* string2)
	{
		for (; *string1 != 0 && *string1 == *string2; string1++)
			string2++;
		return *string1 - *string2;
	}
	public static partial int _stricmp(SByte* string1, SByte* string2)
	{
		for (; ; string1++, string2++)
		{
			Int32 first = Char.ToLowerInvariant((char)(byte)*string1), second = Char.ToLowerInvariant((char)(byte)*string2);
			if (first != second || first == 0)
				return first - second;
		}
	}
	public static partial UInt32 strlen(SByte* text)
	{
		UInt32 length = 0;
		while (text[length] != 0)
			length++;
		return length;
	}
	public static partial UInt32 wcslen(UInt16* text)
	{
		UInt32 length = 0;
		while (text[length] != 0)
			length++;
		return length;
	}
	/// <summary>
	/// Null counts as length 0.
	/// </summary>
	public static partial int lstrlenW(UInt16* text)
	{
		return text == null ? 0 : (int)Module.wcslen(text);
	}
	/// <summary>
	/// Formats %d %i %u %x %X %c %s and %%, with an optional width (a leading 0 pads with zeros);
	/// each argument is one 32-bit word. Returns the length written.
	/// </summary>
	public static partial Int32 vsprintf(SByte* buffer, SByte* formatString, SByte* arguments)
	{
		SByte* output = buffer;
		for (; *formatString != 0; formatString++)
		{
			if (*formatString != '%' || *++formatString == '%')
			{
				*output++ = *formatString;
				continue;
			}
			bool zero = *formatString == '0';
			Int32 width = 0;
			for (; *formatString >= '0' && *formatString <= '9'; formatString++)
				width = width * 10 + (*formatString - '0');
			Int32 word = *(Int32*)arguments;
			arguments += 4;
			byte[] field;
			switch ((char)*formatString)
			{
				case 's':
					field = new byte[Module.strlen((SByte*)word)];
					Marshal.Copy((IntPtr)word, field, 0, field.Length);
					break;
				case 'c':
					field = new byte[] { (byte)word };
					break;
				default:
					String format = *formatString == 'x' || *formatString == 'X' ? ((char)*formatString).ToString() : null;
					field = Encoding.ASCII.GetBytes(*formatString == 'd' || *formatString == 'i' ? word.ToString() : ((UInt32)word).ToString(format));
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
		return (Int32)(output - buffer);
	}
	public static partial int InterlockedExchange(void* target, void* value)
	{
		return Interlocked.Exchange(ref *(int*)target, (int)value);
	}
	public static partial int InterlockedIncrement(int* target)
	{
		return Interlocked.Increment(ref *target);
	}
	/// <summary>
	/// A count of -1 takes the text up to and with its terminator. Output size 0 asks for the
	/// length; a smaller buffer than the text needs fails with ERROR_INSUFFICIENT_BUFFER (122).
	/// </summary>
	public static partial int WideCharToMultiByte(UInt32 codePage, UInt32 flags, UInt16* wideText, Int32 wideCount, SByte* multiByteText, Int32 multiByteSize, SByte* defaultChar, Int32* usedDefaultChar)
	{
		Int32 count = wideCount < 0 ? Module.lstrlenW(wideText) + 1 : wideCount;
		byte[] bytes = (codePage == 0u || codePage == 3u ? Encoding.UTF8 : Encoding.GetEncoding((Int32)codePage)).GetBytes(new String((char*)wideText, 0, count));
		if (multiByteSize == 0)
			return bytes.Length;
		if (bytes.Length > multiByteSize)
		{
			Module.lastError = 122u;
			return 0;
		}
		Marshal.Copy(bytes, 0, (IntPtr)multiByteText, bytes.Length);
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
	public static partial void RaiseException(UInt32 code, UInt32 flags, UInt32 argumentCount, UInt32* arguments)
	{
		throw new ExternalException("RaiseException", (Int32)code);
	}
}
