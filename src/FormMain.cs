/*
 * Sends the string "Test" over a serial port once per IntervallTimer interval (4000 µs) and shows
 * the timer's timing statistics. The constructor sets the port to 115200 baud, 8 data bits, even
 * parity and one stop bit, fills the port list and creates the timer. The on/off checkbox either
 * opens the port and then starts the timer, or stops the timer and then closes the port. A 500 ms
 * UI timer copies the timer's public fields into labels. A write error on the worker thread is
 * passed to the UI thread with BeginInvoke, and PortFehler then unchecks the box, which runs the
 * stop path.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace _250Hz
{
	public partial class FormMain : Form
	{
		SerialPort sp = new SerialPort();
		Timer tFormUpdate = new Timer();

		public FormMain()
		{
			InitializeComponent();

			this.Text = Program.ProgName;
			sp.BaudRate = 115200;
			sp.DataBits = 8;
			sp.StopBits = StopBits.One;
			sp.Parity = Parity.Even;
			String[] ports = SerialPort.GetPortNames();
			if (ports != null && ports.Length > 0)
			{
				cB_ComPort.Items.AddRange(ports);
				// Setting SelectedIndex raises SelectedIndexChanged, so sp.PortName is already set
				// before the user can switch on.
				cB_ComPort.SelectedIndex = ports.Length - 1; // Letzten Port auswählen
			}
			else
			{
				cB_ComPort.Enabled = false;
				cB_EinAus.Enabled = false;
				MessageBox.Show("Kein COM-Port gefunden!", Program.ProgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			// The generator raises the system timer resolution and sleeps 100 ms in its
			// constructor, so this line blocks the form constructor that long.
			itCom = new IntervallTimer(4000, false);
			itCom.IntervallElapsed += new IntervallElapsedEventHandler(itCom_IntervallElapsed);
			tFormUpdate.Interval = 500;
			tFormUpdate.Tick += new EventHandler(tFormUpdate_Tick);
			tFormUpdate.Start();
		}

		/// <summary>
		/// Runs on the timer's worker thread, and its duration is what the timer reports as event
		/// time.
		/// </summary>
		private void itCom_IntervallElapsed(object sender, EventArgs e)
		{
			try
			{
				sp.Write("Test");
			}
			catch (Exception ex)
			{
				// Gerät entfernt: auf dem UI-Thread ausschalten
				BeginInvoke(new Action(() => PortFehler(ex)));
			}
		}

		// Schaltet aus und meldet, warum der Port nicht geht (belegt oder entfernt)
		private void PortFehler(Exception ex)
		{
			// Several queued calls can arrive from consecutive failed writes; only the first one,
			// while the box is still checked, reports.
			if (!cB_EinAus.Checked) return;
			// Raises CheckedChanged again, which re-enables the port list, stops the timer thread
			// and closes the port.
			cB_EinAus.Checked = false;
			MessageBox.Show(sp.PortName + ": " + ex.Message, Program.ProgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void tFormUpdate_Tick(object sender, EventArgs e)
		{
			if (itCom == null) return;

			// The timer's values are in µs and are shown in ms with three decimals, e.g. 4012
			// becomes 4.012.
			lb_Info_MinEventZeit.Text = string.Format("{0:0.000}", itCom.MinEventZeit / 1000.0);
			lb_Info_AktEventZeit.Text = string.Format("{0:0.000}", itCom.AktEventZeit / 1000.0);
			lb_Info_MaxEventZeit.Text = string.Format("{0:0.000}", itCom.MaxEventZeit / 1000.0);
			lb_Info_MaxStartIntervZeit.Text = string.Format("{0:0.000}", itCom.MaxStartIntervZeit / 1000.0);
			lb_Info_MinIntervZeit.Text = string.Format("{0:0.000}", itCom.MinIntervZeit / 1000.0);
			lb_Info_AktIntervZeit.Text = string.Format("{0:0.000}", itCom.AktIntervZeit / 1000.0);
			lb_Info_MaxIntervZeit.Text = string.Format("{0:0.000}", itCom.MaxIntervZeit / 1000.0);
			lb_Info_Zeituberschreitung.Text = itCom.Zeituberschreitung.ToString();
			lb_Auslastung.Text = string.Format("{0:0.0}%", itCom.Auslastung);
			lb_FPS.Text = string.Format("{0:0.0}Hz", itCom.FPS);
		}

		private void cB_ComPort_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cB = (ComboBox)sender;
			// A cleared selection (-1) keeps the previous PortName.
			if (cB.SelectedIndex < 0) return;
			sp.PortName = cB.Text;
		}

		private void cB_EinAus_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox cB = (CheckBox)sender;
			if (cB.Checked)
			{
				// The port list stays disabled while running, so PortName never changes on an open
				// port.
				cB_ComPort.Enabled = false;
				try
				{
					sp.Open();
				}
				catch (Exception ex)
				{
					PortFehler(ex);
					return;
				}
				// Reached only after a successful open; on failure PortFehler has already
				// unchecked the box.
				itCom.Start();
			}
			else
			{
				cB_ComPort.Enabled = true;
				// Stop joins the worker thread, so no write is still running when the port is
				// closed next.
				itCom.Stop();
				sp.Close();
			}
		}

		private void bt_ResCounter_Click(object sender, EventArgs e)
		{
			itCom.ResetCounter();
		}

		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			tFormUpdate.Dispose();
			// Dispose calls Stop, which joins the worker before the port is closed.
			itCom.Dispose();
			if (sp.IsOpen)
			{
				sp.Close();
			}
		}
	}
}
