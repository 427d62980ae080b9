using System.Runtime.InteropServices;

namespace _250Hz
{
    /// <summary>
	/// Klasse zur Abfrage und zum Setzen des Timerintervall des Windows Betriebssystem in 100ns Schritten. Gesetzter Wert bleibt bestehen
	/// bis das Programm beendet wird. Benötigt: Bibliothek ntdll.dll
	/// </summary>
    public static class TimerResolution
    {
        /// <summary>
        /// All values are in 100 ns units. "Minimum" is the coarsest, largest number and "Maximum"
        /// the finest, smallest one.
        /// </summary>
        [DllImport("ntdll.dll", SetLastError = true)]
        private static extern int NtQueryTimerResolution(out int MinimumResolution, out int MaximumResolution, out int CurrentResolution);

        [DllImport("ntdll.dll", SetLastError = true)]
        private static extern int NtSetTimerResolution(int DesiredResolution, bool SetResolution, out int CurrentResolution);
		
        // Min -> Max: 15.625 ms -> 0.5 ms
        // Min und Max ändern sich nach dem Setzen der Timerresolution nicht
        private static int _MinimumResolution, _MaximumResolution, _CurrentResolution;

        private static int _LastCurrent;
        /// <summary>
        /// Both start at 0, so the first call always sets the resolution.
        /// </summary>
        private static int _OldDesiredResolution = 0, _OldCurrentResolution = 0;

		/// <summary>
		/// Zeigt die minimale Resolution des Betriebssystems auf diesem Rechner in 100ns-Schritten. 
		/// Z.B. 156250 entspricht 15625µs, oder 15,625 ms (Größter Wert des Betriebssystem)
		/// </summary>
		public static int MinimumResolution
        {
            // Each property access issues a fresh query.
            get { GetTimerResolution(); return _MinimumResolution; }
        }

		/// <summary>
		/// Zeigt die maximale Resolution des Betriebssystems auf diesem Rechner in 100ns-Schritten. 
		/// Z.B. 5000 entspricht 500µs, oder 0,5 ms (Kleinerster Wert des Betriebssystem)
		/// </summary>
		public static int MaximumResolution
        {
            get { GetTimerResolution(); return _MaximumResolution; }
        }

		/// <summary>
		/// Zeigt die aktuelle Resolution. Z.B. 10000 entspricht 1mS
		/// </summary>
		public static int CurrentResolution
        {
            get { GetTimerResolution(); return _CurrentResolution; }
        }

		/// <summary>
		/// Setzt den Timerresolution auf einen neuen Wert
		/// </summary>
		/// <param name="desiredResolution">Gewünschte Resolution (1ms = 10000)</param>
		/// <returns>1 wenn neuer Wert im möglichen Bereich war, der gewünschte-, bzw. zulässige maximale oder minimale Wert wurden neu gesetzt, 0 wenn der gesetzte Wert unverändert ist.</returns>
		public static int CheckSetTimerResolution(int desiredResolution)
        {
            // Überprüfung auf zulässige Werte
            if (desiredResolution < MaximumResolution)
                desiredResolution = MaximumResolution;
            else if (desiredResolution > MinimumResolution)
                desiredResolution = MinimumResolution;

            // Werte ändern
            if (desiredResolution != _OldDesiredResolution || CurrentResolution != _OldCurrentResolution)
            {
                // Requests finer than Maximum were raised to it, e.g. 1000 becomes 5000. Setting
                // is repeated when the current value differs from the one read after the last set,
                // since this runs on every wait.
                _OldDesiredResolution = desiredResolution;
                NtSetTimerResolution(desiredResolution, true, out _LastCurrent);
                // Read back so the next call can detect a later change.
                _OldCurrentResolution = CurrentResolution;
                return 1;
            }
            else return 0;
        }

		// alle Werte in einem Rutsch abrufen
		private static void GetTimerResolution()
        {
            NtQueryTimerResolution(out _MinimumResolution, out _MaximumResolution, out _CurrentResolution);
        }
    }
}
