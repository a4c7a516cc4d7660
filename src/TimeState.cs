using System;
using FencingTime.Cyrano;

namespace StripView
{
    /// <summary>
    /// Immutable clock snapshot. MilliSeconds and State are optional; a null MilliSeconds adds
    /// nothing to the text.
    /// </summary>
    class TimeState : IStateData
	{
		public TimeState(int minutes, int seconds, int? ms, bool bRunning, CyranoMachineState? state)
		{
			Minutes = minutes;
			Seconds = seconds;
			MilliSeconds = ms;
			Running = bRunning;
			State = state;
		}

		public int Minutes { get; private set; }
		public int Seconds { get; private set; }
		public int? MilliSeconds { get; private set; }
		public bool Running { get; private set; }
		public CyranoMachineState? State { get; private set; }

		public override string ToString()
		{
			// Example: 3 minutes, 5 seconds, running, no ms gives "3:05 " with a trailing space.
			// When stopped it gives "3:05 (Stopped)"; 7 seconds and 45 hundredths give "0:07.45 ".
			return String.Format("{0}:{1:00}{2} {3}",
				Minutes, Seconds, !MilliSeconds.HasValue ? "" : String.Format(".{0:00}", MilliSeconds.Value), Running ? "" : "(Stopped)");
		}
	}
}
