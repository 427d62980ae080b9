using System;
using System.Windows.Forms;

namespace _250Hz
{
	partial class FormMain
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.cB_ComPort = new System.Windows.Forms.ComboBox();
			this.cB_EinAus = new System.Windows.Forms.CheckBox();
			this.bt_ResCounter = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.lb_Info_AktIntervZeit = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lb_Info_MinIntervZeit = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lb_Info_MaxStartIntervZeit = new System.Windows.Forms.Label();
			this.lb_Info_Zeituberschreitung = new System.Windows.Forms.Label();
			this.lb_Info_MaxEventZeit = new System.Windows.Forms.Label();
			this.lb_Info_AktEventZeit = new System.Windows.Forms.Label();
			this.lb_Info_MinEventZeit = new System.Windows.Forms.Label();
			this.lb_FPS = new System.Windows.Forms.Label();
			this.lb_Auslastung = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lb_Info_MaxIntervZeit = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cB_ComPort
			// 
			this.cB_ComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cB_ComPort.FormattingEnabled = true;
			this.cB_ComPort.Location = new System.Drawing.Point(25, 21);
			this.cB_ComPort.Name = "cB_ComPort";
			this.cB_ComPort.Size = new System.Drawing.Size(60, 21);
			this.cB_ComPort.TabIndex = 0;
			this.cB_ComPort.SelectedIndexChanged += new System.EventHandler(this.cB_ComPort_SelectedIndexChanged);
			// 
			// cB_EinAus
			// 
			this.cB_EinAus.Appearance = System.Windows.Forms.Appearance.Button;
			this.cB_EinAus.AutoSize = true;
			this.cB_EinAus.Location = new System.Drawing.Point(130, 21);
			this.cB_EinAus.Name = "cB_EinAus";
			this.cB_EinAus.Size = new System.Drawing.Size(55, 23);
			this.cB_EinAus.TabIndex = 1;
			this.cB_EinAus.Text = "Ein/Aus";
			this.cB_EinAus.UseVisualStyleBackColor = true;
			this.cB_EinAus.CheckedChanged += new System.EventHandler(this.cB_EinAus_CheckedChanged);
			// 
			// bt_ResCounter
			// 
			this.bt_ResCounter.Location = new System.Drawing.Point(8, 195);
			this.bt_ResCounter.Name = "bt_ResCounter";
			this.bt_ResCounter.Size = new System.Drawing.Size(95, 23);
			this.bt_ResCounter.TabIndex = 71;
			this.bt_ResCounter.Text = "Rst Min.Max.";
			this.bt_ResCounter.UseVisualStyleBackColor = true;
			this.bt_ResCounter.Click += new System.EventHandler(this.bt_ResCounter_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(22, 138);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(107, 13);
			this.label8.TabIndex = 70;
			this.label8.Text = "Akt Intervall ms";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_Info_AktIntervZeit
			// 
			this.lb_Info_AktIntervZeit.Location = new System.Drawing.Point(135, 138);
			this.lb_Info_AktIntervZeit.Name = "lb_Info_AktIntervZeit";
			this.lb_Info_AktIntervZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_AktIntervZeit.TabIndex = 69;
			this.lb_Info_AktIntervZeit.Text = "0";
			this.lb_Info_AktIntervZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(22, 123);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(107, 13);
			this.label7.TabIndex = 68;
			this.label7.Text = "Min Intervall ms";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_Info_MinIntervZeit
			// 
			this.lb_Info_MinIntervZeit.Location = new System.Drawing.Point(135, 123);
			this.lb_Info_MinIntervZeit.Name = "lb_Info_MinIntervZeit";
			this.lb_Info_MinIntervZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_MinIntervZeit.TabIndex = 67;
			this.lb_Info_MinIntervZeit.Text = "0";
			this.lb_Info_MinIntervZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(22, 107);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(118, 15);
			this.label5.TabIndex = 65;
			this.label5.Text = "Max Sart Intervall ms";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(22, 167);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 13);
			this.label4.TabIndex = 64;
			this.label4.Text = "> 4 ms Intervall";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(22, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(107, 13);
			this.label3.TabIndex = 63;
			this.label3.Text = "Max Event ms";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(22, 77);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 13);
			this.label2.TabIndex = 62;
			this.label2.Text = "Akt Event ms";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(22, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(107, 13);
			this.label6.TabIndex = 61;
			this.label6.Text = "Min Event ms";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_Info_MaxStartIntervZeit
			// 
			this.lb_Info_MaxStartIntervZeit.Location = new System.Drawing.Point(135, 107);
			this.lb_Info_MaxStartIntervZeit.Name = "lb_Info_MaxStartIntervZeit";
			this.lb_Info_MaxStartIntervZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_MaxStartIntervZeit.TabIndex = 59;
			this.lb_Info_MaxStartIntervZeit.Text = "0";
			this.lb_Info_MaxStartIntervZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_Info_Zeituberschreitung
			// 
			this.lb_Info_Zeituberschreitung.Location = new System.Drawing.Point(135, 167);
			this.lb_Info_Zeituberschreitung.Name = "lb_Info_Zeituberschreitung";
			this.lb_Info_Zeituberschreitung.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_Zeituberschreitung.TabIndex = 58;
			this.lb_Info_Zeituberschreitung.Text = "0";
			this.lb_Info_Zeituberschreitung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_Info_MaxEventZeit
			// 
			this.lb_Info_MaxEventZeit.Location = new System.Drawing.Point(135, 92);
			this.lb_Info_MaxEventZeit.Name = "lb_Info_MaxEventZeit";
			this.lb_Info_MaxEventZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_MaxEventZeit.TabIndex = 57;
			this.lb_Info_MaxEventZeit.Text = "0";
			this.lb_Info_MaxEventZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_Info_AktEventZeit
			// 
			this.lb_Info_AktEventZeit.Location = new System.Drawing.Point(135, 77);
			this.lb_Info_AktEventZeit.Name = "lb_Info_AktEventZeit";
			this.lb_Info_AktEventZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_AktEventZeit.TabIndex = 56;
			this.lb_Info_AktEventZeit.Text = "0";
			this.lb_Info_AktEventZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_Info_MinEventZeit
			// 
			this.lb_Info_MinEventZeit.Location = new System.Drawing.Point(135, 62);
			this.lb_Info_MinEventZeit.Name = "lb_Info_MinEventZeit";
			this.lb_Info_MinEventZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_MinEventZeit.TabIndex = 55;
			this.lb_Info_MinEventZeit.Text = "0";
			this.lb_Info_MinEventZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_FPS
			// 
			this.lb_FPS.AutoSize = true;
			this.lb_FPS.Location = new System.Drawing.Point(162, 201);
			this.lb_FPS.Name = "lb_FPS";
			this.lb_FPS.Size = new System.Drawing.Size(27, 13);
			this.lb_FPS.TabIndex = 73;
			this.lb_FPS.Text = "FPS";
			// 
			// lb_Auslastung
			// 
			this.lb_Auslastung.BackColor = System.Drawing.SystemColors.Window;
			this.lb_Auslastung.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb_Auslastung.Location = new System.Drawing.Point(110, 195);
			this.lb_Auslastung.Name = "lb_Auslastung";
			this.lb_Auslastung.Size = new System.Drawing.Size(47, 23);
			this.lb_Auslastung.TabIndex = 72;
			this.lb_Auslastung.Text = "0 %";
			this.lb_Auslastung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(22, 153);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(107, 13);
			this.label1.TabIndex = 75;
			this.label1.Text = "Max Intervall ms";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lb_Info_MaxIntervZeit
			// 
			this.lb_Info_MaxIntervZeit.Location = new System.Drawing.Point(135, 153);
			this.lb_Info_MaxIntervZeit.Name = "lb_Info_MaxIntervZeit";
			this.lb_Info_MaxIntervZeit.Size = new System.Drawing.Size(50, 13);
			this.lb_Info_MaxIntervZeit.TabIndex = 74;
			this.lb_Info_MaxIntervZeit.Text = "0";
			this.lb_Info_MaxIntervZeit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(214, 237);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lb_Info_MaxIntervZeit);
			this.Controls.Add(this.lb_FPS);
			this.Controls.Add(this.lb_Auslastung);
			this.Controls.Add(this.bt_ResCounter);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lb_Info_AktIntervZeit);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.lb_Info_MinIntervZeit);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lb_Info_MaxStartIntervZeit);
			this.Controls.Add(this.lb_Info_Zeituberschreitung);
			this.Controls.Add(this.lb_Info_MaxEventZeit);
			this.Controls.Add(this.lb_Info_AktEventZeit);
			this.Controls.Add(this.lb_Info_MinEventZeit);
			this.Controls.Add(this.cB_EinAus);
			this.Controls.Add(this.cB_ComPort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private ComboBox cB_ComPort;
		private CheckBox cB_EinAus;
		private Button bt_ResCounter;
		private Label label8;
		private Label lb_Info_AktIntervZeit;
		private Label label7;
		private Label lb_Info_MinIntervZeit;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label label6;
		private Label lb_Info_MaxStartIntervZeit;
		private Label lb_Info_Zeituberschreitung;
		private Label lb_Info_MaxEventZeit;
		private Label lb_Info_AktEventZeit;
		private Label lb_Info_MinEventZeit;
		private Label lb_FPS;
		private Label lb_Auslastung;
		private Label label1;
		private Label lb_Info_MaxIntervZeit;
		private IntervallTimer itCom;
	}
}
