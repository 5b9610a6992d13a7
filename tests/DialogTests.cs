using System.Linq;
using Xunit;

public unsafe class DialogTests
{
	static em* Control(void* dialog, int id) => (em*)Arena.Word(Module.a((bn*)dialog, id), 28);
	static int Send(void* dialog, int id, uint message, uint wParam = 0, int lParam = 0) => Module.b(Control(dialog, id), message, wParam, lParam);
	static string Text(void* dialog, int id)
	{
		sbyte* buffer = (sbyte*)Module.e(64u);
		Send(dialog, id, 13, 64, (int)buffer);
		return Arena.Read(buffer);
	}
	static T* Shown<T>(T* dialog, void* parent = null) where T : unmanaged
	{
		Assert.Equal(1, Module.a((bq*)dialog, null, (bn*)parent));
		return dialog;
	}
	static int Option(e* options, int offset) => *((sbyte*)options + offset);

	[Fact]
	public void OptionsDialogCopiesItsEnabledChecksAndHandsOnTheChosenEntry()
	{
		e* options = Module.b(Arena.New<e>());
		cx* hidden = Module.a(Arena.New<cx>(), (bn*)null);
		*(int*)((byte*)hidden + 136) = 1;
		Module.a(hidden, options);
		Assert.Equal(0, Option(options, 395));
		cx* dialog = Shown(Module.a(Arena.New<cx>(), (bn*)null));
		Send(dialog, 207, 241, 1);
		Send(dialog, 203, 241, 1);
		Send(dialog, 204, 241, 1);
		Module.e(Module.a((bn*)dialog, 203));
		*((sbyte*)options + 394) = 7;
		Module.a(dialog, options);
		Assert.Equal(new[] { 1, 7, 1 }, new[] { Option(options, 395), Option(options, 394), Option(options, 404) });
		af* combo = (af*)((byte*)dialog + 152);
		Assert.True(Control(dialog, 208) == (em*)Arena.Word(combo, 28));
		Module.a(combo, Arena.Text("4x"));
		Module.a(combo, Arena.Text("8x"));
		Module.a(combo, 1, 8u);
		Module.a(combo, 1);
		Module.om(dialog);
		Assert.Equal(8, Module.ql);
	}

	[Fact]
	public void WriteOptionsDialogScalesTheSlider()
	{
		bu* dialog = Shown(Module.a(Arena.New<bu>(), (bn*)null));
		Send(dialog, 209, 241, 1);
		Send(dialog, 1017, 241, 1);
		Send(dialog, 212, 1029, 1, 4);
		e* options = Module.b(Arena.New<e>());
		Module.a(dialog, options);
		Assert.Equal(new[] { 1, 0, 1 }, new[] { Option(options, 405), Option(options, 132), Option(options, 397) });
		Assert.Equal(4 * 524288, Arena.Word(options, 400));
	}

	[Fact]
	public void CopiesDialogExchangesTextCheckAndACountFrom1To99()
	{
		m* dialog = Shown(Module.a(Arena.New<m>(), (bn*)null));
		Assert.Equal("0", Text(dialog, 216));
		Send(dialog, 213, 12, 0, (int)Arena.Text("disc"));
		Send(dialog, 215, 241, 1);
		foreach ((string count, int result) in new[] { ("0", 0), ("100", 0), ("1", 1), ("99", 1), ("x", 0) })
		{
			Send(dialog, 216, 12, 0, (int)Arena.Text(count));
			Assert.Equal(result, Module.c((bn*)dialog, 1));
		}
		Assert.Equal("disc", Arena.Read(Module.c((bm*)((byte*)dialog + 136))));
		Assert.Equal(new[] { 1, 99 }, new[] { Arena.Word(dialog, 140), Arena.Word(dialog, 144) });
		*(int*)((byte*)dialog + 144) = 42;
		Module.c((bn*)dialog, 0);
		Assert.Equal("42", Text(dialog, 216));
	}

	[Fact]
	public void ProgressDialogShowsSpeedsAndHandlesItsCommands()
	{
		d9* dialog = Shown(Module.a(Arena.New<d9>(), (bn*)null));
		cx* options = Shown((cx*)((byte*)dialog + 440), dialog);
		Module.a(dialog, 4f, false);
		Module.b(dialog, 0f, false);
		Assert.Equal(new[] { 70, 30 }, new[] { Send(dialog, 206, 1024), Send(dialog, 207, 1024) });
		Module.b(dialog, -1f, true);
		Assert.Equal(0, Send(dialog, 207, 1024));
		byte* window = (byte*)Arena.Word(dialog, 28);
		Assert.Equal(1, Module.a(dialog, 32768u, 0u));
		Assert.Equal((int)Module.le, Arena.Word(window, 68));
		Assert.Equal(1, Module.a(dialog, 32772u, 0u));
		Assert.Equal((int)Module.le, Arena.Word((void*)Arena.Word(window, 80), 4));
		Assert.Equal(0, Module.a(dialog, 32770u, 0u));
		*(int*)((byte*)options + 136) = 1;
		Module.c(dialog, 5u, 0);
		Assert.Equal(5u, Module.qm);
		Assert.Equal(1, Send(options, 207, 240));
		*(int*)((byte*)dialog + 120) = 1;
		Module.b(dialog, 6u, 0);
		Assert.Equal(1, Send(dialog, 202, 240));
	}

	[Fact]
	public void BurnDialogLocksItsButtonsWhileBurning()
	{
		a* dialog = Shown(Module.a(Arena.New<a>(), (bn*)null));
		Module.a(dialog, 2.5f, false);
		Assert.Equal(55, Send(dialog, 206, 1024));
		int[] states() => new[] { 201, 221, 223, 2 }.Select(id => Module.pc(Module.a((bn*)dialog, id))).Append(Arena.Word(dialog, 124)).ToArray();
		Module.nk(dialog);
		Assert.Equal(new[] { 0, 0, 0, 0, 1 }, states());
		Module.nj(dialog);
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, states());
		Module.nk(dialog);
		Module.g(dialog);
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, states());
		(Module.bi, Module.bh, Module.bg, Module.bf) = (1, 2, 3, 4);
		Module.qo.Clear();
		Module.e(dialog);
		Assert.Equal(new[] { 1, 2, 3, 4 }, Module.qo);
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Module.bi, Module.bh, Module.bg, Module.bf });
	}

	[Fact]
	public void ComboBoxKeepsItemsDataAndSelection()
	{
		cx* dialog = Shown(Module.a(Arena.New<cx>(), (bn*)null));
		af* combo = (af*)Module.a((bn*)dialog, 208);
		Assert.Equal(0, Module.a(combo, Arena.Text("Beta")));
		Assert.Equal(0, Module.oo(combo, 0, Arena.Text("Alpha")));
		Assert.Equal(2, Module.a(combo, Arena.Text("Beta 2")));
		Assert.Equal(1, Module.a(combo, 1, Arena.Text("beta")));
		Assert.Equal(-1, Module.a(combo, -1, Arena.Text("Bet")));
		Assert.Equal(2, Module.b(combo, 1, Arena.Text("bet")));
		Assert.Equal(2, Module.a(combo));
		Assert.Equal(0, Module.a(combo, 1, 77u));
		Assert.Equal(77u, Module.mx(combo, 1));
		Assert.Equal(-1, Module.a(combo, 5));
		Assert.Equal(-1, Module.a(combo));
		Module.c(combo);
		Assert.Equal(-1, Module.a(combo, -1, Arena.Text("Alpha")));
	}

	[Fact]
	public void ControlWrappersAndNavigationReachTheirWindows()
	{
		d9* dialog = Shown(Module.a(Arena.New<d9>(), (bn*)null));
		cx* options = Shown((cx*)((byte*)dialog + 440), dialog);
		Module.a((ba*)Module.a((bn*)dialog, 206), (short)0, (short)100);
		Assert.Equal(0x00640000, Arena.Word(Control(dialog, 206), 32));
		Assert.Equal(0, Module.a((ba*)Module.a((bn*)dialog, 206), 40));
		Assert.Equal(40, Send(dialog, 206, 1024));
		Module.a((l*)Module.a((bn*)dialog, 207), (short)1, (short)9);
		Assert.Equal(0x00010009, Arena.Word(Control(dialog, 207), 44));
		Module.a((er*)Module.a((bn*)dialog, 207), 10);
		Assert.Equal(10, Arena.Word(Control(dialog, 207), 40));
		Assert.True(Module.a((bn*)dialog, (ds*)5, 1) == null);
		Assert.True(Module.a((bn*)dialog, (ds*)6, 1) == (ds*)5);
		bn* first = Module.op((bn*)dialog);
		Assert.True(first == Module.a((bn*)dialog, 202));
		Assert.True(Module.a(first, 2u) == Module.a((bn*)dialog, 206));
		Assert.True(Module.b(Control(dialog, 207), 2u) == (em*)Arena.Word(options, 28));
		Assert.True(Module.a(first, 1u) == (bn*)options);
		Assert.True(Module.a(first, 3u) == null && Module.a((bn*)options, 0u) == first);
		Assert.True(Module.d(first) == (bn*)dialog && Module.a((bn*)dialog, 1u) == (bn*)dialog);
		Assert.True(Module.mr(null) == null);
		foreach (bn* window in new[] { (bn*)dialog, first, (bn*)options, Module.a((bn*)options, 207) })
			Module.e(window);
		Module.ox((bn*)dialog);
		Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { Module.pc((bn*)dialog), Module.pc(first), Module.pc((bn*)options), Module.pc(Module.a((bn*)options, 207)) });
		Module.b((bn*)dialog, 1234u, 5u, 6);
		Assert.Equal(1234, Arena.Word((void*)Arena.Word(dialog, 28), 68));
		Module.a((bn*)options, 1235u, 7u, 8);
		Assert.Equal(8, Arena.Word((void*)Arena.Word((void*)Arena.Word(options, 28), 80), 12));
	}
}
