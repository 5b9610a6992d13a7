using Xunit;

public unsafe class TextTests
{
	static string Text(CString* self) => Arena.Read(Module.c((CSimpleString*)self));
	static int References(CString* self) => Arena.Word(Module.d((CSimpleString*)self), 12);

	[Fact]
	public void CStringIsBuiltAssignedAndAppended()
	{
		CString* text = Arena.CString("abc");
		Assert.Equal("abc", Text(text));
		Module.b(text, Arena.Text("xyz"));
		Module.d(text, Arena.Text("12"));
		Module.mn(text, Arena.Text("!?"), 1);
		Assert.Equal("xyz12!", Text(text));
		Assert.Equal(6, Arena.Word(Module.d((CSimpleString*)text), 4));
	}

	[Fact]
	public void CopySharesTheBlockUntilAWriteForksIt()
	{
		CString* first = Arena.CString("shared");
		CString* copy = Module.a(Arena.New<CString>(), first);
		Assert.Equal(Module.c((CSimpleString*)first)[0], Module.c((CSimpleString*)copy)[0]);
		Assert.True(Module.c((CSimpleString*)first) == Module.c((CSimpleString*)copy));
		Assert.Equal(2, References(first));
		Module.e((CSimpleString*)copy, 6)[0] = (sbyte)'S';
		Assert.Equal("shared", Text(first));
		Assert.Equal("Shared", Text(copy));
		Assert.Equal(1, References(first));
		Module.b(copy, first);
		Assert.True(Module.c((CSimpleString*)first) == Module.c((CSimpleString*)copy));
		Assert.Equal(2, References(first));
	}

	[Theory]
	[InlineData(100, 150, 200)]
	[InlineData(2000, 2100, 3024)]
	[InlineData(10, 50, 50)]
	public void GrowthDoublesSmallBuffersAndAddsKilobytesToLargeOnes(int allocated, int needed, int grown)
	{
		CString* text = Arena.CString(new string('a', allocated));
		Assert.Equal(allocated, Arena.Word(Module.d((CSimpleString*)text), 8));
		Module.c((CSimpleString*)text, needed);
		Assert.Equal(grown, Arena.Word(Module.d((CSimpleString*)text), 8));
		Assert.Equal(new string('a', allocated), Text(text));
	}

	[Fact]
	public void SearchCompareAndParts()
	{
		CString* text = Arena.CString("aé-z");
		Assert.Equal(2, Module.a(text, (sbyte)-87));
		Assert.Equal(-1, Module.a(text, (sbyte)'q'));
		Assert.True(Module.a(text, Arena.Text("aé-z")));
		Assert.False(Module.a(Arena.Text("aé"), text));
		Assert.True(Module.mz(text, Arena.Text("b")) < 0);
		by* parts = (by*)Module.e(28u);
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
		Module.d(text, null);
		Assert.Equal("abcdef", Text(text));
		Module.b(text, Module.c((CSimpleString*)text) + 2);
		Assert.Equal("cdef", Text(text));
		Module.d(text, Module.c((CSimpleString*)text));
		Assert.Equal("cdefcdef", Text(text));
		Module.b(text, (sbyte*)null);
		Assert.Equal("", Text(text));
		Assert.Equal(0, Arena.Word(Module.d((CSimpleString*)text), 8));
	}

	[Fact]
	public void ALockedBlockIsCopiedNotShared()
	{
		CString* first = Arena.CString("locked");
		*(int*)((byte*)Module.d((CSimpleString*)first) + 12) = -1;
		CString* copy = Module.a(Arena.New<CString>(), first);
		Assert.False(Module.c((CSimpleString*)first) == Module.c((CSimpleString*)copy));
		Assert.Equal("locked", Text(copy));
		Assert.Equal(1, References(copy));
	}

	[Fact]
	public void StringResourcesAreFoundInTheModuleThatHoldsThem()
	{
		HINSTANCE__* instance = Module.a("STRINGTABLE\nBEGIN\n    35,\t\"Grüße \"\"x\"\"\"\nEND\n");
		CString* text = Arena.CString("");
		Assert.Equal(1, Module.a(text, 35u));
		Assert.Equal("Grüße \"x\"", Text(text));
		Assert.Equal(9, *(ushort*)Module.a(instance, 35u));
		Assert.True(Module.c(35u) == instance);
		Assert.Equal(0, Module.a(text, 36u));
		Assert.True(Module.a(instance, 20u) == null);
	}

	[Fact]
	public void StdStringKeepsShortTextInlineAndLongTextOnTheHeap()
	{
		StdString* text = Module.d(Arena.New<StdString>(), Arena.Text("fifteen chars!!"));
		Assert.True(Module.c(text) == (sbyte*)((byte*)text + 4));
		Module.b(text, Arena.Text("sixteen chars!!!"));
		Assert.False(Module.c(text) == (sbyte*)((byte*)text + 4));
		Assert.Equal(16, Arena.Word(text, 24));
		Assert.True(Module.a(text, Module.c(text) + 15));
		Assert.False(Module.a(text, Module.c(text) + 16));
		Module.b(text, Module.c(text) + 8);
		Assert.Equal("chars!!!", Module.a(text));
		StdString* part = Module.a(Module.b(Arena.New<StdString>()), text, 2u, 3u);
		Assert.Equal("ars", Module.a(part));
		Module.a(part, text, 5u, 100u);
		Assert.Equal("!!!", Module.a(part));
		Module.c(part, Arena.Text("Grüße"));
		Assert.Equal("Grüße", Module.a(part));
		Module.nv(text);
		Assert.Equal(15, Arena.Word(text, 24));
		Assert.Equal("", Module.a(text));
	}

	[Fact]
	public void StdWideStringKeepsSevenUnitsInline()
	{
		StdWString* text = Module.d(Arena.New<StdWString>(), Arena.Wide("seven!!"));
		Assert.True(Module.e(text) == (ushort*)((byte*)text + 4));
		StdWString* copy = Module.a(Arena.New<StdWString>(), text);
		Module.c(text, Arena.Wide("eight!!!"));
		Assert.Equal(8, Arena.Word(text, 24));
		Assert.Equal("eight!!!", Module.a(text));
		Module.a(copy, text, 5u, uint.MaxValue);
		Assert.Equal("!!!", Module.a(copy));
		Module.b(text);
		Assert.Equal("", Module.a(text));
	}
}
