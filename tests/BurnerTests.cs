/*
 * Checks that the native callbacks raise the managed events of the one burner that Burner.GetClass
 * returns, with that burner as sender and the callback arguments passed through in order.
 */
using System;
using System.Collections.Generic;
using MelmeTro;
using Xunit;

public unsafe class BurnerTests
{
	[Fact]
	public void NativeCallbacksRaiseTheEventsOfTheOneBurner()
	{
		Burner burner = Burner.GetClass();
		List<string> seen = new List<string>();
		EventHandler<ProcessEventArgs> process = (sender, e) => seen.Add($"{sender == burner} {e.First} {e.Second} {e.Third} {e.Fourth} {e.Fifth}");
		EventHandler verify = (sender, e) => seen.Add($"{sender == burner} verify");
		EventHandler<VerifyDoneEventArgs> done = (sender, e) => seen.Add($"{sender == burner} done {e.Result}");
		EventHandler end = (sender, e) => seen.Add($"{sender == burner} end");
		burner.ProcessEvent += process;
		burner.StartVerifyEvent += verify;
		burner.VerifyDoneEvent += done;
		burner.FinalizeEvent += end;
		// The float arguments print with default formatting, so 2f and 3f appear as "2" and "3" in
		// the expected strings.
		Module.ProcessCallback(1.5f, 2f, 3f, 4.25, 5.5, null);
		Module.StartVerifyCallback(null);
		Module.VerifyDoneCallback(7, null);
		Module.FinalizeCallback(null);
		burner.ProcessEvent -= process;
		burner.StartVerifyEvent -= verify;
		burner.VerifyDoneEvent -= done;
		burner.FinalizeEvent -= end;
		// With every handler removed, this second call must add nothing, so the list ends with
		// exactly four entries.
		Module.FinalizeCallback(null);
		Assert.Equal(new[] { "True 1.5 2 3 4.25 5.5", "True verify", "True done 7", "True end" }, seen);
	}
}
