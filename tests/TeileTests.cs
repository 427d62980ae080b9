/*
 * Tests the timing parts on their own: clamping and setting the timer resolution, counting whole
 * intervals with IntervallGenerator, and calling IntervallTimer's event on its own thread until it
 * stops. Intervals are in microseconds, as the Ticks/10 conversions show.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;

// Die Tests teilen sich die Timerauflösung und die CPU-Zeit.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _250Hz.Tests
{
	public class TeileTests
	{
		[Fact]
		public void TimerResolution_BegrenztUndSetztNurBeiAenderung()
		{
			// A request above the allowed range is clamped to MinimumResolution and returns 1 for
			// a change. MinimumResolution + 1 then clamps to the same value and returns 0. A
			// request of 1 clamps to MaximumResolution.
			Assert.Equal(1, TimerResolution.CheckSetTimerResolution(int.MaxValue));
			Assert.Equal(TimerResolution.MinimumResolution, TimerResolution.CurrentResolution);
			Assert.Equal(0, TimerResolution.CheckSetTimerResolution(TimerResolution.MinimumResolution + 1));
			Assert.Equal(1, TimerResolution.CheckSetTimerResolution(1));
			Assert.Equal(TimerResolution.MaximumResolution, TimerResolution.CurrentResolution);
			Assert.Equal(0, TimerResolution.CheckSetTimerResolution(TimerResolution.MaximumResolution));
		}

		[Fact]
		public void WaitForIntervall_ZaehltGanzeIntervalleUndTraegtRestWeiter()
		{
			// A 10000 µs (10 ms) interval after 25 ms of sleep gives at least 2 whole intervals.
			// The leftover ElapstTime stays below one interval, and intervals plus leftover must
			// match the stopwatch within 1 ms.
			IntervallGenerator gen = new IntervallGenerator(10000, false);
			gen.ResetIntervall();
			Stopwatch uhr = Stopwatch.StartNew();
			Thread.Sleep(25);
			int intervalle = gen.WaitForIntervall();
			long rest = gen.ElapstTime;
			long gesamt = uhr.Elapsed.Ticks / 10;
			Assert.True(intervalle >= 2);
			Assert.InRange(rest, 0, 9999);
			Assert.InRange(gesamt - (intervalle * 10000 + rest), -1000, 1000);
			// The next call waits out the carried leftover, so it returns exactly 1 interval and
			// ends within 2 ms of (intervalle + 1) × 10 ms.
			Assert.Equal(1, gen.WaitForIntervall());
			Assert.InRange(uhr.Elapsed.Ticks / 10 - (intervalle + 1) * 10000, 0, 2000);
		}

		[Fact]
		public void WaitForIntervall_ZuLangOderNull()
		{
			// An interval too long to wait for returns -1, and a zero interval returns 0.
			Assert.Equal(-1, new IntervallGenerator(1L << 50, false).WaitForIntervall());
			Assert.Equal(0, new IntervallGenerator(0, false).WaitForIntervall());
		}

		[Fact]
		public void IntervallTimer_RuftImEigenenThreadBisStop()
		{
			int anzahl = 0, thread = 0;
			using (IntervallTimer timer = new IntervallTimer(10000, false))
			{
				timer.IntervallElapsed += (s, e) => { anzahl++; thread = Thread.CurrentThread.ManagedThreadId; };
				timer.Start();
				Thread.Sleep(500);
				// At 10 ms per call, about 100 calls per second.
				Assert.InRange(timer.FPS, 50, 150);
				timer.Stop();
				int gestoppt = anzahl;
				Thread.Sleep(100);
				// 500 ms at 10 ms is at most about 50 calls. The handler runs off the test thread,
				// stops being called after Stop, and Stop resets load and rate to 0.
				Assert.InRange(gestoppt, 25, 51);
				Assert.Equal(gestoppt, anzahl);
				Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, thread);
				Assert.Equal(0, timer.Auslastung);
				Assert.Equal(0, timer.FPS);
			}
		}
	}
}
