/*
 * Checks the native string types through unmanaged pointers into a test arena. Each test builds
 * strings with Arena helpers, calls Module functions, and then checks the text, or the header
 * words of the shared data block: offset 4 against the length, 8 against the allocated size and 12
 * against the reference count. It covers sharing, copy on write, growth, null input, resource
 * lookup, and inline versus heap storage in the standard string types.
 */
using Xunit;

public unsafe class TextTests
{
	static string Text(CString* self) => Arena.Read(Module.GetString((CSimpleString*)self));
	static int References(CString* self) => Arena.Word(Module.GetData((CSimpleString*)self), 12);

	[Fact]
	public void CStringIsBuiltAssignedAndAppended()
	{
		CString* text = Arena.CString("abc");
		Assert.Equal("abc", Text(text));
		Module.OperatorAssign(text, Arena.Text("xyz"));
		Module.OperatorAppend(text, Arena.Text("12"));
		// The count 1 takes only the first character of "!?", so the text ends "xyz12!" with
		// length 6.
		Module.Append(text, Arena.Text("!?"), 1);
		Assert.Equal("xyz12!", Text(text));
		Assert.Equal(6, Arena.Word(Module.GetData((CSimpleString*)text), 4));
	}

	[Fact]
	public void CopySharesTheBlockUntilAWriteForksIt()
	{
		CString* first = Arena.CString("shared");
		CString* copy = Module.CString(Arena.New<CString>(), first);
		Assert.Equal(Module.GetString((CSimpleString*)first)[0], Module.GetString((CSimpleString*)copy)[0]);
		// Pointer equality shows that the copy reuses the first string's buffer rather than
		// duplicating it.
		Assert.True(Module.GetString((CSimpleString*)first) == Module.GetString((CSimpleString*)copy));
		Assert.Equal(2, References(first));
		// Writing through the copy's buffer makes it leave the shared block, so the first string
		// keeps "shared" and its count falls back to 1.
		Module.GetBuffer((CSimpleString*)copy, 6)[0] = (sbyte)'S';
		Assert.Equal("shared", Text(first));
		Assert.Equal("Shared", Text(copy));
		Assert.Equal(1, References(first));
		// Assigning from the original shares the block again, bringing the count back to 2.
		Module.OperatorAssign(copy, first);
		Assert.True(Module.GetString((CSimpleString*)first) == Module.GetString((CSimpleString*)copy));
		Assert.Equal(2, References(first));
	}

	[Theory]
	[InlineData(100, 150, 200)]
	[InlineData(2000, 2100, 3024)]
	[InlineData(10, 50, 50)]
	public void GrowthDoublesSmallBuffersAndAddsKilobytesToLargeOnes(int allocated, int needed, int grown)
	{
		CString* text = Arena.CString(new string('a', allocated));
		Assert.Equal(allocated, Arena.Word(Module.GetData((CSimpleString*)text), 8));
		// Growing 100 to 150 doubles to 200. Growing 2000 to 2100 adds 1024 to give 3024. Growing
		// 10 to 50 needs more than double, so it takes exactly 50.
		Module.PrepareWrite2((CSimpleString*)text, needed);
		Assert.Equal(grown, Arena.Word(Module.GetData((CSimpleString*)text), 8));
		Assert.Equal(new string('a', allocated), Text(text));
	}

	[Fact]
	public void SearchCompareAndParts()
	{
		CString* text = Arena.CString("aé-z");
		// The byte -87 is found at index 2 because é takes bytes 1 and 2.
		Assert.Equal(2, Module.Find(text, (sbyte)-87));
		Assert.Equal(-1, Module.Find(text, (sbyte)'q'));
		Assert.True(Module.OperatorEqual(text, Arena.Text("aé-z")));
		Assert.False(Module.OperatorEqual(Arena.Text("aé"), text));
		Assert.True(Module.Compare(text, Arena.Text("b")) < 0);
		by* parts = (by*)Module.Allocate(28u);
		int* words = (int*)parts;
		words[0] = *(int*)text;
		words[1] = 0; words[2] = 1; words[3] = 1; words[4] = 2; words[5] = 3; words[6] = 2;
		Assert.Equal("a", Text(Module.c(parts, Arena.New<CString>())));
		Assert.Equal("é", Text(Module.mh(parts, Arena.New<CString>())));
		Assert.Equal("-z", Text(Module.a(parts, Arena.New<CString>())));
	}

	[Fact]
	public void NullTextCountsAsEmptyAndOwnTextMayBeReused()
	{
		CString* text = Arena.CString("abcdef");
		Module.OperatorAppend(text, null);
		Assert.Equal("abcdef", Text(text));
		// The source points into the string's own buffer, and the assignment must still yield
		// "cdef".
		Module.OperatorAssign(text, Module.GetString((CSimpleString*)text) + 2);
		Assert.Equal("cdef", Text(text));
		Module.OperatorAppend(text, Module.GetString((CSimpleString*)text));
		Assert.Equal("cdefcdef", Text(text));
		Module.OperatorAssign(text, (sbyte*)null);
		Assert.Equal("", Text(text));
		// Assigning null empties the text and also drops the allocation to size 0.
		Assert.Equal(0, Arena.Word(Module.GetData((CSimpleString*)text), 8));
	}

	[Fact]
	public void ALockedBlockIsCopiedNotShared()
	{
		CString* first = Arena.CString("locked");
		*(int*)((byte*)Module.GetData((CSimpleString*)first) + 12) = -1;
		CString* copy = Module.CString(Arena.New<CString>(), first);
		Assert.False(Module.GetString((CSimpleString*)first) == Module.GetString((CSimpleString*)copy));
		Assert.Equal("locked", Text(copy));
		Assert.Equal(1, References(copy));
	}

	[Fact]
	public void StringResourcesAreFoundInTheModuleThatHoldsThem()
	{
		HINSTANCE__* instance = Module.LoadModule("STRINGTABLE\nBEGIN\n    35,\t\"Grüße \"\"x\"\"\"\nEND\n");
		CString* text = Arena.CString("");
		Assert.Equal(1, Module.LoadString(text, 35u));
		Assert.Equal("Grüße \"x\"", Text(text));
		// The doubled quotes in the script become single quotes, so the resource holds 9 units,
		// which is the first ushort of the image.
		Assert.Equal(9, *(ushort*)Module.AtlGetStringResourceImage(instance, 35u));
		Assert.True(Module.AfxFindStringResourceHandle(35u) == instance);
		Assert.Equal(0, Module.LoadString(text, 36u));
		Assert.True(Module.AtlGetStringResourceImage(instance, 20u) == null);
	}

	[Fact]
	public void StdStringKeepsShortTextInlineAndLongTextOnTheHeap()
	{
		StdString* text = Module.StdString(Arena.New<StdString>(), Arena.Text("fifteen chars!!"));
		// Up to 15 chars stay in the inline buffer at offset 4.
		Assert.True(Module.Myptr(text) == (sbyte*)((byte*)text + 4));
		Module.Assign(text, Arena.Text("sixteen chars!!!"));
		Assert.False(Module.Myptr(text) == (sbyte*)((byte*)text + 4));
		Assert.Equal(16, Arena.Word(text, 24));
		Assert.True(Module.Inside(text, Module.Myptr(text) + 15));
		// The 16-char text spans Myptr to Myptr+15, so Myptr+16 lies outside.
		Assert.False(Module.Inside(text, Module.Myptr(text) + 16));
		Module.Assign(text, Module.Myptr(text) + 8);
		Assert.Equal("chars!!!", Module.ToManagedString(text));
		StdString* part = Module.Assign(Module.StdString(Arena.New<StdString>()), text, 2u, 3u);
		Assert.Equal("ars", Module.ToManagedString(part));
		// A count of 100 past offset 5 is cut to the 3 chars that remain.
		Module.Assign(part, text, 5u, 100u);
		Assert.Equal("!!!", Module.ToManagedString(part));
		Module.OperatorAssign(part, Arena.Text("Grüße"));
		Assert.Equal("Grüße", Module.ToManagedString(part));
		Module.Destroy(text);
		// Destroy returns the word at offset 24 to 15, the inline size, and leaves the text empty.
		Assert.Equal(15, Arena.Word(text, 24));
		Assert.Equal("", Module.ToManagedString(text));
	}

	[Fact]
	public void StdWideStringKeepsSevenUnitsInline()
	{
		StdWString* text = Module.StdWString(Arena.New<StdWString>(), Arena.Wide("seven!!"));
		Assert.True(Module.Myptr(text) == (ushort*)((byte*)text + 4));
		StdWString* copy = Module.StdWString(Arena.New<StdWString>(), text);
		Module.OperatorAssign(text, Arena.Wide("eight!!!"));
		Assert.Equal(8, Arena.Word(text, 24));
		Assert.Equal("eight!!!", Module.ToManagedString(text));
		// Like the narrow form, a count of uint.MaxValue is cut to the chars left after offset 5.
		Module.Assign(copy, text, 5u, uint.MaxValue);
		Assert.Equal("!!!", Module.ToManagedString(copy));
		Module.Destroy(text);
		Assert.Equal("", Module.ToManagedString(text));
	}
}
