/*
 * Shows a fixed tool-window dialog that edits a Hashtable of game options, which it shares with
 * the caller through MyOptions. The caller sets the table before showing the form. On Load the
 * form centers itself and copies each key that is present into its track bars and check boxes. On
 * Ok it writes all ten keys back into the same table. The wait time is stored in loop units but
 * shown in notches of WaitLoopsSteps, and the six fac weights are stored as raw track bar
 * positions.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Edelsteinspiel
{
	public class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// Upper bound of the stored wait value; divided by WaitLoopsSteps it gives the bar
		/// maximum, 200000 / 10000 = 20.
		/// </summary>
		const int maxWaitLoops = 200000;
		/// <summary>
		/// Loop units per bar notch: bar position 7 is stored as 70000.
		/// </summary>
		const int WaitLoopsSteps = 10000;
		private System.Windows.Forms.TabControl TabOptionen;
		private System.Windows.Forms.TabPage Allgemein;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Abbrechen;
		private System.Windows.Forms.TrackBar WaitLoopBar;
		/// <summary>
		/// Keys are the string names used in Ok_Click and Options_Load; the same table object is
		/// read on load and written on Ok.
		/// </summary>
		private System.Collections.Hashtable myOptions;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox soundCheckBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox messagePlayerOneCheckBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox messagePlayerTwoCheckBox;
		private System.Windows.Forms.TabPage Spielstaerke;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TrackBar facStoneCntBar;
		private System.Windows.Forms.TrackBar facFieldsCntBar;
		private System.Windows.Forms.TrackBar facFieldsInFirstRowBar;
		private System.Windows.Forms.TrackBar facFieldsMinTwoBar;
		private System.Windows.Forms.TrackBar facFieldsMinTwoInFirstRowBar;
		private System.Windows.Forms.TrackBar facFieldsCanTakeBar;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button StandardWerte;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Options()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
			myOptions = new Hashtable();
			// Replaces the designer's Maximum with a value derived from the constants, so changing
			// either constant changes the bar range.
			this.WaitLoopBar.Maximum = maxWaitLoops / WaitLoopsSteps;
		}

		/// <summary>
		/// Assign the table before the form loads, since Options_Load reads it; Ok_Click writes
		/// into whichever table is set at click time.
		/// </summary>
		public Hashtable MyOptions {
			get {
				return myOptions;
			}
			set {
				myOptions = value;
			}
		}
		
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Options));
			this.TabOptionen = new System.Windows.Forms.TabControl();
			this.Allgemein = new System.Windows.Forms.TabPage();
			this.label14 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.messagePlayerTwoCheckBox = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.messagePlayerOneCheckBox = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.soundCheckBox = new System.Windows.Forms.CheckBox();
			this.WaitLoopBar = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Spielstaerke = new System.Windows.Forms.TabPage();
			this.StandardWerte = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.facFieldsCanTakeBar = new System.Windows.Forms.TrackBar();
			this.facFieldsMinTwoInFirstRowBar = new System.Windows.Forms.TrackBar();
			this.facFieldsMinTwoBar = new System.Windows.Forms.TrackBar();
			this.facFieldsInFirstRowBar = new System.Windows.Forms.TrackBar();
			this.facFieldsCntBar = new System.Windows.Forms.TrackBar();
			this.label7 = new System.Windows.Forms.Label();
			this.facStoneCntBar = new System.Windows.Forms.TrackBar();
			this.Ok = new System.Windows.Forms.Button();
			this.Abbrechen = new System.Windows.Forms.Button();
			this.TabOptionen.SuspendLayout();
			this.Allgemein.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WaitLoopBar)).BeginInit();
			this.Spielstaerke.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsCanTakeBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsMinTwoInFirstRowBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsMinTwoBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsInFirstRowBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsCntBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.facStoneCntBar)).BeginInit();
			this.SuspendLayout();
			// 
			// TabOptionen
			// 
			this.TabOptionen.Controls.Add(this.Allgemein);
			this.TabOptionen.Controls.Add(this.Spielstaerke);
			this.TabOptionen.Location = new System.Drawing.Point(8, 8);
			this.TabOptionen.Name = "TabOptionen";
			this.TabOptionen.SelectedIndex = 0;
			this.TabOptionen.Size = new System.Drawing.Size(392, 320);
			this.TabOptionen.TabIndex = 0;
			// 
			// Allgemein
			// 
			this.Allgemein.Controls.Add(this.label14);
			this.Allgemein.Controls.Add(this.label6);
			this.Allgemein.Controls.Add(this.messagePlayerTwoCheckBox);
			this.Allgemein.Controls.Add(this.label5);
			this.Allgemein.Controls.Add(this.messagePlayerOneCheckBox);
			this.Allgemein.Controls.Add(this.label4);
			this.Allgemein.Controls.Add(this.soundCheckBox);
			this.Allgemein.Controls.Add(this.WaitLoopBar);
			this.Allgemein.Controls.Add(this.label2);
			this.Allgemein.Controls.Add(this.label3);
			this.Allgemein.Controls.Add(this.label1);
			this.Allgemein.Location = new System.Drawing.Point(4, 22);
			this.Allgemein.Name = "Allgemein";
			this.Allgemein.Size = new System.Drawing.Size(384, 294);
			this.Allgemein.TabIndex = 0;
			this.Allgemein.Text = "Allgemein";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(8, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(360, 56);
			this.label14.TabIndex = 10;
			this.label14.Text = "Beschleunigen oder verlangsamen Sie die Spielzüge, indem Sie die Pause zwischen d" +
				"en Spielschritten verändern oder die Meldungen ein bzw. abschalten.";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 200);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(152, 23);
			this.label6.TabIndex = 9;
			this.label6.Text = "Meldung \"Du bist dran!\":";
			// 
			// messagePlayerTwoCheckBox
			// 
			this.messagePlayerTwoCheckBox.Location = new System.Drawing.Point(208, 200);
			this.messagePlayerTwoCheckBox.Name = "messagePlayerTwoCheckBox";
			this.messagePlayerTwoCheckBox.TabIndex = 8;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 168);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(152, 23);
			this.label5.TabIndex = 7;
			this.label5.Text = "Meldung \"Ich bin dran!\":";
			// 
			// messagePlayerOneCheckBox
			// 
			this.messagePlayerOneCheckBox.Location = new System.Drawing.Point(208, 168);
			this.messagePlayerOneCheckBox.Name = "messagePlayerOneCheckBox";
			this.messagePlayerOneCheckBox.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 23);
			this.label4.TabIndex = 5;
			this.label4.Text = "Sound spielen:";
			// 
			// soundCheckBox
			// 
			this.soundCheckBox.Location = new System.Drawing.Point(208, 136);
			this.soundCheckBox.Name = "soundCheckBox";
			this.soundCheckBox.TabIndex = 4;
			// 
			// WaitLoopBar
			// 
			this.WaitLoopBar.Location = new System.Drawing.Point(200, 80);
			this.WaitLoopBar.Maximum = 20;
			this.WaitLoopBar.Name = "WaitLoopBar";
			this.WaitLoopBar.Size = new System.Drawing.Size(144, 45);
			this.WaitLoopBar.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(344, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 23);
			this.label2.TabIndex = 2;
			this.label2.Text = "lang";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(176, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 23);
			this.label3.TabIndex = 3;
			this.label3.Text = "kurz";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(160, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Pause zwischen den Schritten:";
			// 
			// Spielstaerke
			// 
			this.Spielstaerke.Controls.Add(this.StandardWerte);
			this.Spielstaerke.Controls.Add(this.label13);
			this.Spielstaerke.Controls.Add(this.label12);
			this.Spielstaerke.Controls.Add(this.label11);
			this.Spielstaerke.Controls.Add(this.label10);
			this.Spielstaerke.Controls.Add(this.label9);
			this.Spielstaerke.Controls.Add(this.label8);
			this.Spielstaerke.Controls.Add(this.facFieldsCanTakeBar);
			this.Spielstaerke.Controls.Add(this.facFieldsMinTwoInFirstRowBar);
			this.Spielstaerke.Controls.Add(this.facFieldsMinTwoBar);
			this.Spielstaerke.Controls.Add(this.facFieldsInFirstRowBar);
			this.Spielstaerke.Controls.Add(this.facFieldsCntBar);
			this.Spielstaerke.Controls.Add(this.label7);
			this.Spielstaerke.Controls.Add(this.facStoneCntBar);
			this.Spielstaerke.Location = new System.Drawing.Point(4, 22);
			this.Spielstaerke.Name = "Spielstaerke";
			this.Spielstaerke.Size = new System.Drawing.Size(384, 294);
			this.Spielstaerke.TabIndex = 1;
			this.Spielstaerke.Text = "Spielstärke";
			// 
			// StandardWerte
			// 
			this.StandardWerte.Location = new System.Drawing.Point(248, 264);
			this.StandardWerte.Name = "StandardWerte";
			this.StandardWerte.Size = new System.Drawing.Size(120, 23);
			this.StandardWerte.TabIndex = 13;
			this.StandardWerte.Text = "Standard Werte";
			this.StandardWerte.Click += new System.EventHandler(this.StandardWerte_Click);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(370, 52);
			this.label13.TabIndex = 12;
			this.label13.Text = "Folgende Faktoren werden bei der Bewertung der Endstellung des Computerzuges berü" +
				"cksichtigt. Sie können die Gewichtung der Faktoren einzeln einstellen und dadur" +
				"ch die Strategie und Spielstärke des Computers bestimmen.";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(16, 200);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(224, 32);
			this.label12.TabIndex = 11;
			this.label12.Tag = "facFieldsCanTake";
			this.label12.Text = "Anzahl mit min. zwei Steinen belegter Felder in der inneren Reihe";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(16, 232);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(224, 40);
			this.label11.TabIndex = 10;
			this.label11.Tag = "facFieldsCanTake";
			this.label11.Text = "Anzahl belegter Felder in der inneren Reihe des Gegners";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(16, 168);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(230, 23);
			this.label10.TabIndex = 9;
			this.label10.Tag = "facFieldsCanTake";
			this.label10.Text = "Anzahl mit min. zwei Steinen belegter Felder";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(16, 136);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(232, 23);
			this.label9.TabIndex = 8;
			this.label9.Tag = "facFieldsCanTake";
			this.label9.Text = "Anzahl belegter Felder in der inneren Reihe";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(160, 23);
			this.label8.TabIndex = 7;
			this.label8.Tag = "facFieldsCanTake";
			this.label8.Text = "Anzahl belegter Felder";
			// 
			// facFieldsCanTakeBar
			// 
			this.facFieldsCanTakeBar.Location = new System.Drawing.Point(240, 224);
			this.facFieldsCanTakeBar.Name = "facFieldsCanTakeBar";
			this.facFieldsCanTakeBar.Size = new System.Drawing.Size(128, 45);
			this.facFieldsCanTakeBar.TabIndex = 6;
			// 
			// facFieldsMinTwoInFirstRowBar
			// 
			this.facFieldsMinTwoInFirstRowBar.Location = new System.Drawing.Point(240, 192);
			this.facFieldsMinTwoInFirstRowBar.Name = "facFieldsMinTwoInFirstRowBar";
			this.facFieldsMinTwoInFirstRowBar.Size = new System.Drawing.Size(128, 45);
			this.facFieldsMinTwoInFirstRowBar.TabIndex = 5;
			// 
			// facFieldsMinTwoBar
			// 
			this.facFieldsMinTwoBar.Location = new System.Drawing.Point(240, 160);
			this.facFieldsMinTwoBar.Name = "facFieldsMinTwoBar";
			this.facFieldsMinTwoBar.Size = new System.Drawing.Size(128, 45);
			this.facFieldsMinTwoBar.TabIndex = 4;
			// 
			// facFieldsInFirstRowBar
			// 
			this.facFieldsInFirstRowBar.Location = new System.Drawing.Point(240, 128);
			this.facFieldsInFirstRowBar.Name = "facFieldsInFirstRowBar";
			this.facFieldsInFirstRowBar.Size = new System.Drawing.Size(128, 45);
			this.facFieldsInFirstRowBar.TabIndex = 3;
			// 
			// facFieldsCntBar
			// 
			this.facFieldsCntBar.Location = new System.Drawing.Point(240, 96);
			this.facFieldsCntBar.Name = "facFieldsCntBar";
			this.facFieldsCntBar.Size = new System.Drawing.Size(128, 45);
			this.facFieldsCntBar.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(216, 23);
			this.label7.TabIndex = 1;
			this.label7.Text = "Anzahl Steine gesamt";
			// 
			// facStoneCntBar
			// 
			this.facStoneCntBar.Location = new System.Drawing.Point(240, 64);
			this.facStoneCntBar.Name = "facStoneCntBar";
			this.facStoneCntBar.Size = new System.Drawing.Size(128, 45);
			this.facStoneCntBar.TabIndex = 0;
			// 
			// Ok
			// 
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(240, 336);
			this.Ok.Name = "Ok";
			this.Ok.TabIndex = 1;
			this.Ok.Text = "&Ok";
			this.Ok.Click += new System.EventHandler(this.Ok_Click);
			// 
			// Abbrechen
			// 
			this.Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Abbrechen.Location = new System.Drawing.Point(320, 336);
			this.Abbrechen.Name = "Abbrechen";
			this.Abbrechen.TabIndex = 2;
			this.Abbrechen.Text = "Abbrechen";
			// 
			// Options
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(410, 368);
			this.Controls.Add(this.Abbrechen);
			this.Controls.Add(this.Ok);
			this.Controls.Add(this.TabOptionen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Options";
			this.Text = "Optionen";
			this.Load += new System.EventHandler(this.Options_Load);
			this.TabOptionen.ResumeLayout(false);
			this.Allgemein.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.WaitLoopBar)).EndInit();
			this.Spielstaerke.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.facFieldsCanTakeBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsMinTwoInFirstRowBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsMinTwoBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsInFirstRowBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facFieldsCntBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.facStoneCntBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Writes every key unconditionally, so after Ok the table holds all ten keys even if some
		/// were missing before; the bar position is scaled back up by WaitLoopsSteps.
		/// </summary>
		private void Ok_Click(object sender, System.EventArgs e)
		{
			// Übernehmen der Werte aus der Form
			myOptions["WaitLoops"] = WaitLoopBar.Value*WaitLoopsSteps;
			myOptions["Sound"] = soundCheckBox.Checked;
			myOptions["MessagePlayerOne"] = messagePlayerOneCheckBox.Checked;
			myOptions["MessagePlayerTwo"] = messagePlayerTwoCheckBox.Checked;
			// Faktoren für Gewichtung Endstellung
			myOptions["facStoneCnt"] = facStoneCntBar.Value;
			myOptions["facFieldsCnt"] = facFieldsCntBar.Value;
			myOptions["facFieldsInFirstRow"] = facFieldsInFirstRowBar.Value;
			myOptions["facFieldsMinTwo"] = facFieldsMinTwoBar.Value;
			myOptions["facFieldsMinTwoInFirstRow"] = facFieldsMinTwoInFirstRowBar.Value;
			myOptions["facFieldsCanTake"] = facFieldsCanTakeBar.Value;
		}

		private void Options_Load(object sender, System.EventArgs e)
		{
			// Centers the form on the screen that contains it: on a 1024 × 768 screen with a 410 ×
			// 368 client area, the location is (307, 200).
			System.Drawing.Rectangle rect = System.Windows.Forms.Screen.GetBounds(this.Bounds);
			this.Location = new System.Drawing.Point(rect.Width/2-this.ClientSize.Width/2, 
			rect.Height/2-this.ClientSize.Height/2);
			// Anzeige Formwerte
			if (myOptions.ContainsKey("WaitLoops")) {
				// Integer division drops the remainder: a stored 75000 shows as 7, and a later Ok
				// saves 70000.
				int val = (int)myOptions["WaitLoops"]/WaitLoopsSteps;
				// A value above Maximum is skipped, and the bar keeps its previous position.
				if (val <= this.WaitLoopBar.Maximum) {
					this.WaitLoopBar.Value = val;
				}
			}
			if (myOptions.ContainsKey("Sound")) {
				// Unboxing needs a stored bool, as Ok_Click writes it; any other type throws
				// InvalidCastException.
				this.soundCheckBox.Checked = (bool)myOptions["Sound"];
			}
			if (myOptions.ContainsKey("MessagePlayerOne")) {
				this.messagePlayerOneCheckBox.Checked = (bool)myOptions["MessagePlayerOne"];
			}
			if (myOptions.ContainsKey("MessagePlayerTwo")) {
				this.messagePlayerTwoCheckBox.Checked = (bool)myOptions["MessagePlayerTwo"];
			}
			// Faktoren für Gewichtung Endstellung
			if (myOptions.ContainsKey("facStoneCnt")) {
				// No range check here: the designer sets no range for these bars, so TrackBar
				// keeps its default 0 to 10 and throws ArgumentOutOfRangeException for a value
				// outside it.
				this.facStoneCntBar.Value = (int)myOptions["facStoneCnt"];
			}
			if (myOptions.ContainsKey("facFieldsCnt")) {
				this.facFieldsCntBar.Value = (int)myOptions["facFieldsCnt"];
			}
			if (myOptions.ContainsKey("facFieldsInFirstRow")) {
				this.facFieldsInFirstRowBar.Value = (int)myOptions["facFieldsInFirstRow"];
			}
			if (myOptions.ContainsKey("facFieldsMinTwo")) {
				this.facFieldsMinTwoBar.Value = (int)myOptions["facFieldsMinTwo"];
			}
			if (myOptions.ContainsKey("facFieldsMinTwoInFirstRow")) {
				this.facFieldsMinTwoInFirstRowBar.Value = (int)myOptions["facFieldsMinTwoInFirstRow"];
			}
			if (myOptions.ContainsKey("facFieldsCanTake")) {
				this.facFieldsCanTakeBar.Value = (int)myOptions["facFieldsCanTake"];
			}
		}

		/// <summary>
		/// Resets only the six weighting bars, not the general tab; nothing reaches the table
		/// unless Ok is pressed afterwards.
		/// </summary>
		private void StandardWerte_Click(object sender, System.EventArgs e)
		{
			// Anzeige Standardwerte
			facStoneCntBar.Value = 8;
			facFieldsCntBar.Value = 2;
			facFieldsInFirstRowBar.Value = 3;
			facFieldsMinTwoBar.Value = 4;
			facFieldsMinTwoInFirstRowBar.Value = 5;
			facFieldsCanTakeBar.Value = 0;
		}
	}
}
