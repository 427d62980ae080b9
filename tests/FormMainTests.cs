/*
 * Exercises the main form through its named controls against a real serial device: the constructor
 * starts socat, which links a pseudo-terminal at the test port and appends everything received
 * there to a temporary file. Tests switch sending on and off with the checkbox and read that file
 * to see what arrived. Warten waits while pumping the message loop, so the form's own events keep
 * running. A timer closes any extra windows the form opens and counts them. Dispose ends socat and
 * removes the file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace _250Hz.Tests
{
	// Jeder Test startet socat als Gerät an /dev/ttyS250, dessen Empfang in eine Datei geht.
	public class FormMainTests : IDisposable
	{
		const string Port = "/dev/ttyS250";
		readonly string Empfang = Path.GetTempFileName();
		readonly Process Geraet;

		public FormMainTests()
		{
			// The -u flag makes the copy one-way from the pty into the file, and trunc empties the
			// file first. The loop waits for the link, because until it exists the port cannot
			// appear in the form's port list.
			Geraet = Process.Start("socat", "-u pty,link=" + Port + ",raw,echo=0 OPEN:" + Empfang + ",trunc");
			while (!File.Exists(Port)) Thread.Sleep(10);
		}

		public void Dispose()
		{
			// Kill socat and wait for it to end before deleting the file it writes to.
			Process.Start("kill", Geraet.Id.ToString()).WaitForExit();
			Geraet.WaitForExit();
			File.Delete(Empfang);
		}

		/// <summary>
		/// Thread.Sleep alone would block the UI thread, so DoEvents runs every 10 ms to let the
		/// form's timers and handlers run during the wait.
		/// </summary>
		static void Warten(int ms)
		{
			Stopwatch uhr = Stopwatch.StartNew();
			while (uhr.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Uses the same three-decimal format as the labels and the current culture's separator, so
		/// Zahl(100) gives "100.000" or "100,000" to match the label text.
		/// </summary>
		static string Zahl(double wert)
		{
			return string.Format("{0:0.000}", wert);
		}

		static object Feld(FormMain form, string name)
		{
			// Reads a private instance field by reflection.
			return typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		string Empfangen()
		{
			return File.ReadAllText(Empfang);
		}

		/// <summary>
		/// Selects the socat port and ticks the switch, which starts sending.
		/// </summary>
		FormMain Starten()
		{
			FormMain form = new FormMain();
			form.Show();
			((ComboBox)form.Controls["cB_ComPort"]).SelectedItem = Port;
			((CheckBox)form.Controls["cB_EinAus"]).Checked = true;
			return form;
		}

		[Fact]
		public void Start_ZeigtTitelUndPort()
		{
			using (FormMain form = new FormMain())
			{
				Assert.Equal("Hz250 Test", form.Text);
				Assert.Contains(Port, ((ComboBox)form.Controls["cB_ComPort"]).Items.Cast<string>());
				Assert.True(form.Controls["cB_EinAus"].Enabled);
			}
		}

		[Fact]
		public void EinAus_SendetTestBisAus()
		{
			using (FormMain form = Starten())
			{
				Warten(500);
				int frueher = Empfangen().Length;
				Warten(500);
				int spaeter = Empfangen().Length;
				((CheckBox)form.Controls["cB_EinAus"]).Checked = false;
				Warten(200);
				string alles = Empfangen();
				Warten(300);
				// Between the two samples 500 ms apart the file must have grown. After switching
				// off and a 200 ms settle it must not change, and it may hold nothing but repeated
				// "Test".
				Assert.InRange(frueher, 1, spaeter - 1);
				Assert.Equal(alles, Empfangen());
				Assert.Equal("", alles.Replace("Test", ""));
				Assert.True(form.Controls["cB_ComPort"].Enabled);
			}
		}

		[Fact]
		public void EinAus_NochmalsEinUndGeraetEntfernt()
		{
			using (FormMain form = Starten())
			using (System.Windows.Forms.Timer meldung = new System.Windows.Forms.Timer())
			{
				int meldungen = 0;
				// Any open form other than the main one counts as a message and is closed, so
				// dialogs cannot stop the test. Two are expected: one when the device disappears
				// while sending and one when switching on again fails.
				meldung.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(offen => offen != form).ToList())
					{
						meldungen++;
						f.Close();
					}
				};
				meldung.Start();
				CheckBox einAus = (CheckBox)form.Controls["cB_EinAus"];
				einAus.Checked = false;
				einAus.Checked = true;
				Warten(300);
				Assert.True(einAus.Checked);
				// Während des Sendens entfernt, dann nochmals eingeschaltet.
				Process.Start("kill", Geraet.Id.ToString()).WaitForExit();
				Geraet.WaitForExit();
				Warten(500);
				Assert.False(einAus.Checked);
				einAus.Checked = true;
				Assert.False(einAus.Checked);
				Assert.True(form.Controls["cB_ComPort"].Enabled);
				Assert.Equal(2, meldungen);
			}
		}

		[Fact]
		public void Anzeige_ZeigtRateUndZeiten()
		{
			using (FormMain form = Starten())
			{
				Warten(1500);
				// Rate label in Hz must lie in a 150 to 350 window.
				Assert.InRange(double.Parse(form.Controls["lb_FPS"].Text.Replace("Hz", "")), 150, 350);
				foreach (string name in new[] { "EventZeit", "IntervZeit" })
				{
					string min = form.Controls["lb_Info_Min" + name].Text, max = form.Controls["lb_Info_Max" + name].Text;
					Assert.Matches(@"^\d+[.,]\d{3}$", form.Controls["lb_Info_Akt" + name].Text);
					Assert.True(double.Parse(min) <= double.Parse(max), min + " > " + max);
				}
				((CheckBox)form.Controls["cB_EinAus"]).Checked = false;
			}
		}

		[Fact]
		public void RstMinMax_SetztZahlenZurueck()
		{
			using (FormMain form = Starten())
			{
				Warten(600);
				((CheckBox)form.Controls["cB_EinAus"]).Checked = false;
				Warten(600);
				// Before the reset the minimum must already have been replaced by a measurement.
				Assert.NotEqual(Zahl(100), form.Controls["lb_Info_MinEventZeit"].Text);
				((Button)form.Controls["bt_ResCounter"]).PerformClick();
				Warten(600);
				// After the reset, minimum 100 and maximum 0 are the starting values that any new
				// measurement replaces.
				Assert.Equal(Zahl(100), form.Controls["lb_Info_MinEventZeit"].Text);
				Assert.Equal(Zahl(0), form.Controls["lb_Info_MaxEventZeit"].Text);
				Assert.Equal(Zahl(100), form.Controls["lb_Info_MinIntervZeit"].Text);
				Assert.Equal(Zahl(0), form.Controls["lb_Info_MaxIntervZeit"].Text);
				Assert.Equal("0", form.Controls["lb_Info_Zeituberschreitung"].Text);
			}
		}

		[Fact]
		public void Schliessen_BeendetSendenUndPort()
		{
			// No using here, because Close itself must dispose the form; IsDisposed checks this.
			FormMain form = Starten();
			Warten(300);
			form.Close();
			Warten(200);
			string alles = Empfangen();
			Warten(300);
			Assert.True(form.IsDisposed);
			Assert.Equal(alles, Empfangen());
			Assert.False(((SerialPort)Feld(form, "sp")).IsOpen);
			Assert.Equal(0, ((IntervallTimer)Feld(form, "itCom")).FPS);
		}
	}
}
