/*
 * A single shared Burner object carries four events, and its Fire_ methods raise each one, passing
 * sender and arguments through unchanged. ProcessEventArgs carries three floats and two doubles,
 * and VerifyDoneEventArgs carries one int, all read-only after construction.
 */
using System;

namespace MelmeTro
{
	/// <summary>
	/// The library's .NET face: the native burn engine's callbacks in Module raise these events.
	/// </summary>
	public class Burner
	{
		/// <summary>
		/// This is created once by the static initializer. GetClass returns this same object, so
		/// handlers added through any caller see every event raised.
		/// </summary>
		private static readonly Burner instance = new Burner();
		public event EventHandler<ProcessEventArgs> ProcessEvent;
		public event EventHandler FinalizeEvent;
		public event EventHandler StartVerifyEvent;
		public event EventHandler<VerifyDoneEventArgs> VerifyDoneEvent;
		public static Burner GetClass()
		{
			return instance;
		}
		public void Fire_ProcessEvent(object sender, ProcessEventArgs e)
		{
			// With no handler attached the event is null, and ?. turns the raise into a no-op
			// instead of throwing.
			ProcessEvent?.Invoke(sender, e);
		}
		public void Fire_FinalizeEvent(object sender, EventArgs e)
		{
			FinalizeEvent?.Invoke(sender, e);
		}
		public void Fire_StartVerifyEvent(object sender, EventArgs e)
		{
			StartVerifyEvent?.Invoke(sender, e);
		}
		public void Fire_VerifyDoneEvent(object sender, VerifyDoneEventArgs e)
		{
			VerifyDoneEvent?.Invoke(sender, e);
		}
	}
	public class ProcessEventArgs : EventArgs
	{
		public ProcessEventArgs(float first, float second, float third, double fourth, double fifth)
		{
			First = first;
			Second = second;
			Third = third;
			Fourth = fourth;
			Fifth = fifth;
		}
		public float First { get; }
		public float Second { get; }
		public float Third { get; }
		public double Fourth { get; }
		public double Fifth { get; }
	}
	public class VerifyDoneEventArgs : EventArgs
	{
		public VerifyDoneEventArgs(int result)
		{
			Result = result;
		}
		public int Result { get; }
	}
}
