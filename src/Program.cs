/*
 * Raises the process priority class to AboveNormal, then runs FormMain on an STA thread with
 * visual styles enabled.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

// benötigt: .NET Framework 4

namespace _250Hz
{
	static class Program
	{
		internal static readonly string ProgName = "Hz250 Test";

		[STAThread]
		static void Main()
		{
			Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.AboveNormal;
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}

	}
}
