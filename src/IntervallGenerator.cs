using System.Threading;
using System.Diagnostics;

namespace _250Hz
{
	/// <summary>
	/// Keeps the time since the last interval boundary in Stopwatch ticks. Boundaries advance by
	/// whole intervals, so an overshoot carries into the next interval instead of adding drift.
	/// </summary>
	class IntervallGenerator
	{

		private long _ElapstTicks;                        // Vergangene Zeit seit dem letzten Reset in Ticks
		private int SleepStep;                      // Dauer des Shedulerzugriffs
		private long _IntervallTime;					// Intervall in µs : max. 9.223.372.036.854,775 ms = 292.277 Jahre
		private bool Soft;                          // Wird Thread.Sleep(0) verwuwendet, das setzt den Shedulerquantum zurück. Vorteilhaft bei hoher Genauigkeit.
		private long ElapstTimeRest;                   // Kumulierte Vergangene Zeit in 1/1000000 Ticks zur Korrektur von Rundungsdifferenzen
		private long LastTicks;                     // Tick-Wert hei letzter Zeitdifferenzberechnung

		public IntervallGenerator(long intervallTime, bool soft)
		{
			TimerResolution.CheckSetTimerResolution(TimerResolution.MaximumResolution);
			Thread.Sleep(100);                      // Warten bis ggfs. auf kleinere Windows-Zeitscheibe umgestellt wurde.
			IntervallTime = intervallTime;
			SleepStep = 1;
			Soft = soft;
			SubTimeSpan(1);                         // Tickdifferenz zum ersten GetTicks herstellen
		}

		public long IntervallTime
		{
			get { return _IntervallTime; }
			set
			{
				_IntervallTime = value;
				ResetIntervall();
			}
		}

		// Aktuell vergangene Zeit seit dem letzten Reset in µs
		public long ElapstTime
		{
			get
			{
				UpdateElapstTime();
				return _ElapstTicks * 1000000 / Stopwatch.Frequency;
			}
		}

		// Intervallzeit zurücksetzen/ neu starten
		public void ResetIntervall()
		{
			LastTicks = Stopwatch.GetTimestamp();
			_ElapstTicks = 0;
			ElapstTimeRest = 0;
		}

		// Auf Intervallende warten
		// Rückgabewert ist die Anzahl der wegzuschsubtrahierenden Intervalle und setzt die Intervällzeit zurück. Bei größer max Int wurde ResetIntervall ausgeführt.
		public int WaitForIntervall()
		{
			TimerResolution.CheckSetTimerResolution(TimerResolution.MaximumResolution);
			// The resolution is in 100 ns units, e.g. 5000 becomes 500 µs.
			long TimerRes = TimerResolution.CurrentResolution / 10; //10µs > aktuelle Timeraufösung: Zeit abzüglich der aktuellen Meßungenaugigkeit beim Abbruch der Berechnungen = Intervall erreicht
			if (SleepStep > 0)
			{
				// E.g. interval 4000, elapsed 200, TimerRes 500: 3300 / 1000 = 3 ms, so Sleep(2)
				// leaves SleepStep ms of slack for Sleep overshoot.
				long Rest = (_IntervallTime - ElapstTime - TimerRes) / 1000; // Zeitrest falls die Schleife in einem vorherigen Thread.Sleep() ausgeführt und beendet wird.
				if (Rest > int.MaxValue) // Zeitabstand zu groß: ResetIntervall ausführen
				{
					ResetIntervall();
					return -1;
				}
				if (Rest > SleepStep)
					Thread.Sleep((int)(Rest - SleepStep)); // CPU-Last und somit die Stromaufnahme vorerst auf 0 seten.
			}
			if (Soft)
			{
				while (ElapstTime + TimerRes < _IntervallTime) // Genauigkeit mit Thread.Sleep(0) solange die Intervallzeit im Sleepquantum liegt
					Thread.Sleep(0);
			}
			while (ElapstTime < _IntervallTime) ;
			return SubTimeSpan(_IntervallTime);
		}

		// Berechnung der vergangenen Zeit in Ticks
		private void UpdateElapstTime()
		{
			long CurrTicks = Stopwatch.GetTimestamp() - LastTicks;
			LastTicks += CurrTicks;
			_ElapstTicks += CurrTicks;
		}

		//In x Intervallzeiten Zeit subtrahieren und Rückgabewert setzen.
		private int SubTimeSpan(long SubTimeSpan)
		{
			// A zero span would never end the loop below.
			if (SubTimeSpan == 0) return 0;
			int Intervalle = 0;
			while (ElapstTime >= SubTimeSpan)
			{
				Intervalle++;
				// Whole ticks are taken here and the fraction in millionths of a tick below. E.g.
				// at 3,579,545 Hz, 4000 µs is 14318 ticks plus 180,000 millionths, so about every
				// sixth interval takes one extra tick.
				_ElapstTicks -= SubTimeSpan * Stopwatch.Frequency / 1000000;
				ElapstTimeRest += SubTimeSpan * Stopwatch.Frequency % 1000000;
				if (ElapstTimeRest >= 1000000)
				{
					ElapstTimeRest -= 1000000;
					_ElapstTicks--;
				}
			}
			return Intervalle;
		}
	}
}
