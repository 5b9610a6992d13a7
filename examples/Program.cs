using System;
using MelmeTro;

/// <summary>
/// The host's part: subscribes to the Burner, fills burn options from the options dialog, then
/// calls the engine's callbacks as the native engine would during a burn.
/// </summary>
internal static unsafe class Program
{
	private static void Main()
	{
		Burner burner = Burner.GetClass();
		burner.ProcessEvent += (sender, e) => Console.WriteLine($"progress: {e.First} {e.Second} {e.Third} {e.Fourth} {e.Fifth}");
		burner.StartVerifyEvent += (sender, e) => Console.WriteLine("verify started");
		burner.VerifyDoneEvent += (sender, e) => Console.WriteLine($"verify done: {e.Result}");
		burner.FinalizeEvent += (sender, e) => Console.WriteLine("finished");

		OptionsDialog* dialog = Module.OptionsDialog((OptionsDialog*)Module.Allocate((UInt32)sizeof(OptionsDialog)), null);
		Module.Create((CDialog*)dialog, null, null);
		foreach (Int32 id in new[] { 207, 204 })
			Module.SendMessageA((HWND__*)*(int*)((byte*)Module.GetDlgItem((CWnd*)dialog, id) + 28), 241u, 1u, 0);
		BurnOptions* options = Module.BurnOptions((BurnOptions*)Module.Allocate((UInt32)sizeof(BurnOptions)));
		Module.GetOptions(dialog, options);
		Console.WriteLine($"options: 395={*((sbyte*)options + 395)} 394={*((sbyte*)options + 394)} 404={*((sbyte*)options + 404)}");

		Module.ProcessCallback(25f, 100f, 4f, 120.5, 360.0, null);
		Module.ProcessCallback(100f, 100f, 4f, 481.25, 0.0, null);
		Module.StartVerifyCallback(null);
		Module.VerifyDoneCallback(0, null);
		Module.FinalizeCallback(null);
	}
}
