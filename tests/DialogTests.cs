using System.Linq;
using Xunit;

public unsafe class DialogTests
{
	static HWND__* Control(void* dialog, int id) => (HWND__*)Arena.Word(Module.GetDlgItem((CWnd*)dialog, id), 28);
	static int Send(void* dialog, int id, uint message, uint wParam = 0, int lParam = 0) => Module.SendMessageA(Control(dialog, id), message, wParam, lParam);
	/// <summary>
	/// Message 13 copies at most 63 characters (wParam 64 minus one for the terminator) and then
	/// terminates the buffer.
	/// </summary>
	static string Text(void* dialog, int id)
	{
		sbyte* buffer = (sbyte*)Module.Allocate(64u);
		Send(dialog, id, 13, 64, (int)buffer);
		return Arena.Read(buffer);
	}
	/// <summary>
	/// Asserts that creation succeeded and returns the same pointer, so a test can create and keep
	/// a dialog in one expression.
	/// </summary>
	static T* Shown<T>(T* dialog, void* parent = null) where T : unmanaged
	{
		Assert.Equal(1, Module.Create((CDialog*)dialog, null, (CWnd*)parent));
		return dialog;
	}
	static int Option(BurnOptions* options, int offset) => *((sbyte*)options + offset);

	[Fact]
	public void OptionsDialogCopiesItsEnabledChecksAndHandsOnTheChosenEntry()
	{
		BurnOptions* options = Module.BurnOptions(Arena.New<BurnOptions>());
		OptionsDialog* hidden = Module.OptionsDialog(Arena.New<OptionsDialog>(), null);
		*(int*)((byte*)hidden + 136) = 1;
		// Word 136 is set on a dialog that was never created; in that case GetOptions is expected
		// to leave byte 395 at 0.
		Module.GetOptions(hidden, options);
		Assert.Equal(0, Option(options, 395));
		OptionsDialog* dialog = Shown(Module.OptionsDialog(Arena.New<OptionsDialog>(), null));
		// Message 241 stores the check state in word 24; here it checks controls 207, 203 and 204.
		Send(dialog, 207, 241, 1);
		Send(dialog, 203, 241, 1);
		Send(dialog, 204, 241, 1);
		Module.Disable(Module.GetDlgItem((CWnd*)dialog, 203));
		*((sbyte*)options + 394) = 7;
		// With control 203 disabled, the 7 planted in byte 394 is expected to survive, while bytes
		// 395 and 404 become 1.
		Module.GetOptions(dialog, options);
		Assert.Equal(new[] { 1, 7, 1 }, new[] { Option(options, 395), Option(options, 394), Option(options, 404) });
		// The combo object sits inline at offset 152, and its window word is the same record as
		// control 208.
		CComboBox* combo = (CComboBox*)((byte*)dialog + 152);
		Assert.True(Control(dialog, 208) == (HWND__*)Arena.Word(combo, 28));
		Module.AddString(combo, Arena.Text("4x"));
		Module.AddString(combo, Arena.Text("8x"));
		// Only item 1 carries data; selecting it and raising the selection change must pass that 8
		// on as EngineSelection.
		Module.SetItemData(combo, 1, 8u);
		Module.SetCurSel(combo, 1);
		Module.OnSelectionChange(dialog);
		Assert.Equal(8, Module.EngineSelection);
	}

	[Fact]
	public void WriteOptionsDialogScalesTheSlider()
	{
		WriteOptionsDialog* dialog = Shown(Module.WriteOptionsDialog(Arena.New<WriteOptionsDialog>(), null));
		// Checks 209 and 1017, then sets slider 212 to 4 with message 1029, which stores lParam as
		// the position.
		Send(dialog, 209, 241, 1);
		Send(dialog, 1017, 241, 1);
		Send(dialog, 212, 1029, 1, 4);
		BurnOptions* options = Module.BurnOptions(Arena.New<BurnOptions>());
		Module.GetOptions(dialog, options);
		Assert.Equal(new[] { 1, 0, 1 }, new[] { Option(options, 405), Option(options, 132), Option(options, 397) });
		// Word 400 is the slider position times 524288, here 4 × 524288 = 2097152.
		Assert.Equal(4 * 524288, Arena.Word(options, 400));
	}

	[Fact]
	public void CopiesDialogExchangesTextCheckAndACountFrom1To99()
	{
		CopiesDialog* dialog = Shown(Module.CopiesDialog(Arena.New<CopiesDialog>(), null));
		Assert.Equal("0", Text(dialog, 216));
		Send(dialog, 213, 12, 0, (int)Arena.Text("disc"));
		Send(dialog, 215, 241, 1);
		// UpdateData(1) must fail for 0, 100 and a non-number, and succeed for the bounds 1 and
		// 99.
		foreach ((string count, int result) in new[] { ("0", 0), ("100", 0), ("1", 1), ("99", 1), ("x", 0) })
		{
			Send(dialog, 216, 12, 0, (int)Arena.Text(count));
			Assert.Equal(result, Module.UpdateData((CWnd*)dialog, 1));
		}
		Assert.Equal("disc", Arena.Read(Module.GetString((CSimpleString*)((byte*)dialog + 136))));
		// Word 144 is expected to stay 99 after the failing "x", and word 140 to be 1 after
		// control 215 was checked.
		Assert.Equal(new[] { 1, 99 }, new[] { Arena.Word(dialog, 140), Arena.Word(dialog, 144) });
		*(int*)((byte*)dialog + 144) = 42;
		// UpdateData(0) goes the other way and writes 42 from the field into control 216.
		Module.UpdateData((CWnd*)dialog, 0);
		Assert.Equal("42", Text(dialog, 216));
	}

	[Fact]
	public void ProgressDialogShowsSpeedsAndHandlesItsCommands()
	{
		ProgressDialog* dialog = Shown(Module.ProgressDialog(Arena.New<ProgressDialog>(), null));
		// The options dialog is embedded at offset 440 and created as a child, so its window joins
		// the progress dialog's children.
		OptionsDialog* options = Shown((OptionsDialog*)((byte*)dialog + 440), dialog);
		Module.a(dialog, 4f, false);
		Module.b(dialog, 0f, false);
		// Message 1024 reads the position in word 36; inputs 4 and 0 are expected to give 70 and
		// 30.
		Assert.Equal(new[] { 70, 30 }, new[] { Send(dialog, 206, 1024), Send(dialog, 207, 1024) });
		Module.b(dialog, -1f, true);
		Assert.Equal(0, Send(dialog, 207, 1024));
		byte* window = (byte*)Arena.Word(dialog, 28);
		// Command 32768 sends le, recorded in word 68, and 32772 posts it, so it becomes the
		// message of the first queued entry; 32770 returns 0.
		Assert.Equal(1, Module.OnCommand(dialog, 32768u, 0u));
		Assert.Equal((int)Module.le, Arena.Word(window, 68));
		Assert.Equal(1, Module.OnCommand(dialog, 32772u, 0u));
		Assert.Equal((int)Module.le, Arena.Word((void*)Arena.Word(window, 80), 4));
		Assert.Equal(0, Module.OnCommand(dialog, 32770u, 0u));
		*(int*)((byte*)options + 136) = 1;
		// Word 136 is set on the embedded options dialog; c with 5 must store EngineCode 5 and
		// leave options control 207 checked.
		Module.c(dialog, 5u, 0);
		Assert.Equal(5u, Module.EngineCode);
		Assert.Equal(1, Send(options, 207, 240));
		*(int*)((byte*)dialog + 120) = 1;
		// With word 120 set, b with 6 must check control 202.
		Module.b(dialog, 6u, 0);
		Assert.Equal(1, Send(dialog, 202, 240));
	}

	[Fact]
	public void BurnDialogLocksItsButtonsWhileBurning()
	{
		BurnDialog* dialog = Shown(Module.BurnDialog(Arena.New<BurnDialog>(), null));
		Module.a(dialog, 2.5f, false);
		Assert.Equal(55, Send(dialog, 206, 1024));
		// Collects the enabled state of buttons 201, 221, 223 and 2, then word 124, which is
		// expected to read 1 only while locked.
		int[] states() => new[] { 201, 221, 223, 2 }.Select(id => Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)dialog, id))).Append(Arena.Word(dialog, 124)).ToArray();
		Module.LockButtons(dialog);
		Assert.Equal(new[] { 0, 0, 0, 0, 1 }, states());
		Module.UnlockButtons(dialog);
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, states());
		Module.LockButtons(dialog);
		// g must undo a lock exactly as UnlockButtons does.
		Module.g(dialog);
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, states());
		(Module.bi, Module.bh, Module.bg, Module.bf) = (1, 2, 3, 4);
		Module.EngineReleased.Clear();
		// OnDestroy must hand the four values to the engine in the order bi, bh, bg, bf and zero
		// each field.
		Module.OnDestroy(dialog);
		Assert.Equal(new[] { 1, 2, 3, 4 }, Module.EngineReleased);
		Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { Module.bi, Module.bh, Module.bg, Module.bf });
	}

	[Fact]
	public void ComboBoxKeepsItemsDataAndSelection()
	{
		OptionsDialog* dialog = Shown(Module.OptionsDialog(Arena.New<OptionsDialog>(), null));
		CComboBox* combo = (CComboBox*)Module.GetDlgItem((CWnd*)dialog, 208);
		// AddString appends, and InsertString at 0 shifts "Beta" to index 1, so "Beta 2" lands at
		// index 2.
		Assert.Equal(0, Module.AddString(combo, Arena.Text("Beta")));
		Assert.Equal(0, Module.InsertString(combo, 0, Arena.Text("Alpha")));
		Assert.Equal(2, Module.AddString(combo, Arena.Text("Beta 2")));
		// Searches start after the given index and wrap, so from 1 the order is 2, 0, 1; "Beta 2"
		// fails because an exact match must end where the text ends.
		Assert.Equal(1, Module.FindStringExact(combo, 1, Arena.Text("beta")));
		Assert.Equal(-1, Module.FindStringExact(combo, -1, Arena.Text("Bet")));
		// A prefix search from 1 reaches "Beta 2" first, returns 2 and makes it the selection.
		Assert.Equal(2, Module.SelectString(combo, 1, Arena.Text("bet")));
		Assert.Equal(2, Module.GetCurSel(combo));
		Assert.Equal(0, Module.SetItemData(combo, 1, 77u));
		Assert.Equal(77u, Module.GetItemData(combo, 1));
		// An index past the three items sets the selection to -1 rather than keeping 2.
		Assert.Equal(-1, Module.SetCurSel(combo, 5));
		Assert.Equal(-1, Module.GetCurSel(combo));
		Module.ResetContent(combo);
		// After ResetContent the count is 0, so the search loop runs no steps and returns -1.
		Assert.Equal(-1, Module.FindStringExact(combo, -1, Arena.Text("Alpha")));
	}

	[Fact]
	public void ControlWrappersAndNavigationReachTheirWindows()
	{
		ProgressDialog* dialog = Shown(Module.ProgressDialog(Arena.New<ProgressDialog>(), null));
		OptionsDialog* options = Shown((OptionsDialog*)((byte*)dialog + 440), dialog);
		Module.SetRange((CProgressCtrl*)Module.GetDlgItem((CWnd*)dialog, 206), (short)0, (short)100);
		// Message 1025 stores lParam; the bounds are packed with 100 in the high half and 0 in the
		// low half.
		Assert.Equal(0x00640000, Arena.Word(Control(dialog, 206), 32));
		Assert.Equal(0, Module.SetPos((CProgressCtrl*)Module.GetDlgItem((CWnd*)dialog, 206), 40));
		Assert.Equal(40, Send(dialog, 206, 1024));
		Module.SetRange((CSpinButtonCtrl*)Module.GetDlgItem((CWnd*)dialog, 207), (short)1, (short)9);
		// The spin range is packed the other way round: lower bound 1 in the high half, upper
		// bound 9 in the low half.
		Assert.Equal(0x00010009, Arena.Word(Control(dialog, 207), 44));
		Module.SetTicFreq((CSliderCtrl*)Module.GetDlgItem((CWnd*)dialog, 207), 10);
		Assert.Equal(10, Arena.Word(Control(dialog, 207), 40));
		// A nonzero wParam selects word 52; the first call returns the empty previous icon, the
		// second returns 5.
		Assert.True(Module.SetIcon((CWnd*)dialog, (HICON__*)5, 1) == null);
		Assert.True(Module.SetIcon((CWnd*)dialog, (HICON__*)6, 1) == (HICON__*)5);
		CWnd* first = Module.GetTopWindow((CWnd*)dialog);
		// NewWindow appends each child at the end of its parent's list, so the options dialog,
		// created last, follows control 207.
		Assert.True(first == Module.GetDlgItem((CWnd*)dialog, 202));
		Assert.True(Module.GetWindow(first, 2u) == Module.GetDlgItem((CWnd*)dialog, 206));
		Assert.True(Module.b(Control(dialog, 207), 2u) == (HWND__*)Arena.Word(options, 28));
		Assert.True(Module.GetWindow(first, 1u) == (CWnd*)options);
		// The first child has no previous sibling, and asking any child for the first one leads
		// back to it.
		Assert.True(Module.GetWindow(first, 3u) == null && Module.GetWindow((CWnd*)options, 0u) == first);
		Assert.True(Module.GetParent(first) == (CWnd*)dialog && Module.GetWindow((CWnd*)dialog, 1u) == (CWnd*)dialog);
		Assert.True(Module.GetSafeHwnd(null) == null);
		foreach (CWnd* window in new[] { (CWnd*)dialog, first, (CWnd*)options, Module.GetDlgItem((CWnd*)options, 207) })
			Module.Disable(window);
		// Only the dialog and its direct children are expected to be enabled again; 207 inside the
		// options dialog stays disabled.
		Module.EnableAll((CWnd*)dialog);
		Assert.Equal(new[] { 1, 1, 1, 0 }, new[] { Module.IsWindowEnabled((CWnd*)dialog), Module.IsWindowEnabled(first), Module.IsWindowEnabled((CWnd*)options), Module.IsWindowEnabled(Module.GetDlgItem((CWnd*)options, 207)) });
		Module.SendMessageA((CWnd*)dialog, 1234u, 5u, 6);
		Assert.Equal(1234, Arena.Word((void*)Arena.Word(dialog, 28), 68));
		// Posted messages queue from word 80, and offset 12 of an entry holds its lParam.
		Module.PostMessageA((CWnd*)options, 1235u, 7u, 8);
		Assert.Equal(8, Arena.Word((void*)Arena.Word((void*)Arena.Word(options, 28), 80), 12));
	}
}
