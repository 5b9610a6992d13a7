using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Makes text and objects in the library's arena, through its own allocator.
/// </summary>
internal static unsafe class Arena
{
	public static T* New<T>() where T : unmanaged
	{
		byte* block = (byte*)Module.Allocate((uint)sizeof(T));
		for (int index = 0; index < sizeof(T); index++)
			block[index] = 0;
		return (T*)block;
	}
	public static sbyte* Text(string text)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(text);
		sbyte* block = (sbyte*)Module.Allocate((uint)bytes.Length + 1u);
		for (int index = 0; index < bytes.Length; index++)
			block[index] = (sbyte)bytes[index];
		block[bytes.Length] = 0;
		return block;
	}
	public static ushort* Wide(string text)
	{
		ushort* block = (ushort*)Module.Allocate((uint)text.Length * 2u + 2u);
		for (int index = 0; index < text.Length; index++)
			block[index] = text[index];
		block[text.Length] = 0;
		return block;
	}
	public static string Read(sbyte* text)
	{
		return new string(text, 0, (int)Module.strlen(text), Encoding.UTF8);
	}
	/// <summary>
	/// A CString made the way the library makes one: from text with the string manager.
	/// </summary>
	public static CString* CString(string text)
	{
		CString* self = New<CString>();
		sbyte* bytes = Text(text);
		return Module.CString(self, bytes, (int)Module.strlen(bytes), Module.AfxGetStringManager());
	}
	public static int Word(void* self, int offset)
	{
		return *(int*)((byte*)self + offset);
	}
}
