/*
 * Calls a user callback once per interval on its own highest-priority thread, paced by an
 * IntervallGenerator, and records timing statistics in public fields. Start replaces any running
 * worker, and Stop sets a volatile flag and waits for the worker to end. The worker writes the
 * fields, and the form reads them from the UI thread. All times are in µs of the generator's
 * elapsed time.
 */
using System;
using System.Threading;
using System.Diagnostics; // für Stopwatch

namespace _250Hz
{
	public delegate void IntervallElapsedEventHandler(object sender, EventArgs e);

	// Klasse zur Erzeugung zyklischer (Mindest-)Intervalle auf Basis der Hardwaretimer.
	// Der Nutzercode wird aus einem eigenem Thread heraus aufgerufen.
	// Die Zeitdauer des Aufrufs wird protokolliert.
	public class IntervallTimer : IDisposable
	{
		public event IntervallElapsedEventHandler IntervallElapsed;
		public long MinEventZeit;
		public long AktEventZeit;
		public long MaxEventZeit;
		public long MaxStartIntervZeit;
		public long MinIntervZeit;
		public long AktIntervZeit;
		public long MaxIntervZeit;
		public int Zeituberschreitung;
		public double Auslastung;
		public double FPS;

		private Thread ThreadW;       // Thread
		/// <summary>
		/// Volatile so that the worker loop sees the flag that Stop sets from another thread.
		/// </summary>
		private volatile bool StoppThreadW; // Stopp-Signal für Thread
		private IntervallGenerator IntGen;
		private bool disposed = false;
		private readonly long IntervallTime;

		public IntervallTimer(long intervallTime, bool soft)
		{
			IntervallTime = intervallTime;
			IntGen = new IntervallGenerator(intervallTime, soft);
			ResetCounter();
		}

		// Destruktor
		~IntervallTimer()
		{
			// The finalizer path only marks the object disposed and does not stop the thread.
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// verwaltete Ressource
					Stop();
				}

				disposed = true;
			}
		}

		// Thread starten
		public void Start()
		{
			// A disposed timer cannot be restarted.
			if (disposed) return;
			// Joins any previous worker so that only one thread runs the loop at a time.
			Stop();
			StoppThreadW = false;
			ThreadW = new Thread(new ThreadStart(ThreadWorker));
			ThreadW.Priority = ThreadPriority.Highest;
			ThreadW.Start();
		}

		// Thread anhalten
		public void Stop()
		{
			if (ThreadW != null)
			{                          // schon mal gestartet und nicht gestoppt?
				StoppThreadW = true;                // Stop-Signal setzen
				ThreadW.Join();                    // warten bis Thread beendet wurde
				ThreadW = null;                                // Thread Objekt freigeben
			}
			// Zeroed after the join, because no worker is left to overwrite them.
			Auslastung = 0;
			FPS = 0;
		}

		/// <summary>
		/// Moving average over the last length values, kept as a ring buffer with a running sum.
		/// Until the buffer is full it divides by the count seen so far, so with length 10 the
		/// values 4 and 6 give 5, not 1.
		/// </summary>
		private class AverageCalc
		{
			private long[] BufferAverage;
			private int iLength;
			private double dLength;
			private int InOutPointer;
			private int Start;
			private long Summe;

			public AverageCalc(int length)
			{
				BufferAverage = new long[length];
				dLength = iLength = length;
			}

			public double Average { get; private set; }

			public double NewValue(long newValue)
			{
				// Removes the value being overwritten, which is 0 until the buffer has filled,
				// before adding the new one.
				Summe -= BufferAverage[InOutPointer];
				Summe += newValue;
				BufferAverage[InOutPointer++] = newValue;
				if (InOutPointer >= iLength) InOutPointer = 0;
				if (Start < iLength)
				{
					Start++;
					Average = (double)Summe / Start;
				}
				else
					Average = Summe / dLength;
				return Average;
			}

			public void Reset()
			{
				Array.Clear(BufferAverage, 0, iLength);
				Summe = Start = 0;
				Average = 0;
			}
		}

		// Thread
		private void ThreadWorker()
		{
			AverageCalc AverageLastTime = new AverageCalc(10000);
			AverageCalc FrameRateAverage = new AverageCalc(10);
			long ZeitOffset; // Zeitoffset für den Generator
			long ZeitOffsetOld = 0;
			long SystemTimeOld = Stopwatch.GetTimestamp();
			IntGen.ResetIntervall();
			long GCTimerMs = 0;
			// The first pass has no previous callback, so the load and interval statistics are
			// skipped.
			bool First = true;
			while (!StoppThreadW) {
				if (!First)
				{
					ZeitOffset = IntGen.ElapstTime;
					AktIntervZeit = ZeitOffset;
					if (ZeitOffset < MinIntervZeit)
					{
						MinIntervZeit = ZeitOffset;
					}
					if (ZeitOffset > MaxIntervZeit)
					{
						MaxIntervZeit = ZeitOffset;
					}
					// This is the busy time from the end of the wait to the top of the loop,
					// covering the statistics and the callback. CurrentResolution/10 turns 100 ns
					// units into µs. With a 4000 µs interval, a resolution of 5000 and 700 µs
					// busy, the load is 700*100/3500 = 20.
					long TempLastTime = ZeitOffset - ZeitOffsetOld;
					Auslastung = AverageLastTime.NewValue(TempLastTime * 100 / (IntervallTime - TimerResolution.CurrentResolution / 10));
					// Counts intervals whose busy time exceeded the whole interval.
					if (TempLastTime > IntervallTime)
					{
						Zeituberschreitung++;
					}
				}
				// Garbage Collector aller 5 Sekunden anstoßen
				long GCCurrentTimerMs = Stopwatch.GetTimestamp() * 1000 / Stopwatch.Frequency;
				if (GCCurrentTimerMs > GCTimerMs + 5000)
				{
					GCTimerMs = GCCurrentTimerMs;
					// Placed before the wait, so the collection pause uses up wait time instead of
					// falling into the timed callback.
					GC.Collect(0, GCCollectionMode.Forced);
				}
				IntGen.WaitForIntervall(); // Warten bis Timeout
				// This is the lateness after the wait, since WaitForIntervall subtracts whole
				// intervals from the elapsed time.
				ZeitOffsetOld = IntGen.ElapstTime;
				if (ZeitOffsetOld > MaxStartIntervZeit)
				{
					MaxStartIntervZeit = ZeitOffsetOld;
				}
				long SystemTimeCurr = Stopwatch.GetTimestamp();
				// Averages the raw Stopwatch ticks between the last 10 wakeups, so 10,000,000 Hz /
				// 40,000 ticks gives an FPS of 250.
				double TS = FrameRateAverage.NewValue(SystemTimeCurr - SystemTimeOld);
				SystemTimeOld = SystemTimeCurr;
				FPS = Stopwatch.Frequency / TS;
				// Event rufen mit Zeitmessung
				ZeitOffset = IntGen.ElapstTime;
				IntervallElapsed?.Invoke(this, EventArgs.Empty);	// Eventaufruf
				long TempEventTime = IntGen.ElapstTime - ZeitOffset;
				AktEventZeit = TempEventTime;
				if (TempEventTime < MinEventZeit)
				{
					MinEventZeit = TempEventTime;
				}
				if (TempEventTime > MaxEventZeit)
				{
					MaxEventZeit = TempEventTime;
				}
				First = false;
			}
		}

		public void ResetCounter()
		{
			// The minimums start high so that the first real measurement replaces them.
			MinEventZeit = 100000;
			AktEventZeit = 0;
			MaxEventZeit = 0;
			MaxStartIntervZeit = 0;
			MinIntervZeit = 100000;
			AktIntervZeit = 0;
			MaxIntervZeit = 0;
			Zeituberschreitung = 0;
		}
	}
}
