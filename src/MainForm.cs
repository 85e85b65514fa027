using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Edelsteinspiel {
	/// <summary>
	/// The main window: the board that Game lays out in its client area, the menu, and the options
	/// table that the Options dialog edits and that is handed on to the game after OK.
	/// </summary>
	public class MainForm : Form {
		internal Game game;
		private Hashtable options;

		[STAThread]
		static void Main() {
			Application.Run(new MainForm());
		}
		public MainForm() {
			Text = "Edelsteinspiel";
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			// A MainMenu lies above the client area and so leaves the hand bar at y = 3 free.
			Menu = new MainMenu(new MenuItem[] {
				new MenuItem("&Spiel", new MenuItem[] {
					new MenuItem("&Neues Spiel", new EventHandler(NeuesSpiel_Click)),
					new MenuItem("&Computer beginnt", new EventHandler(ComputerBeginnt_Click)),
					new MenuItem("&Tipp", new EventHandler(Tipp_Click)),
					new MenuItem("&Optionen…", new EventHandler(Optionen_Click)),
					new MenuItem("-"),
					new MenuItem("&Beenden", new EventHandler(Beenden_Click)) }) });
			ClientSize = new Size(803, 504);
			game = new Game(this);
			options = new Hashtable();
			options["WaitLoops"] = game.waitLoops;
			options["Sound"] = game.SoundOn;
			options["MessagePlayerOne"] = true;
			options["MessagePlayerTwo"] = true;
			options["facStoneCnt"] = game.facStoneCnt;
			options["facFieldsCnt"] = game.facFieldsCnt;
			options["facFieldsInFirstRow"] = game.facFieldsInFirstRow;
			options["facFieldsMinTwo"] = game.facFieldsMinTwo;
			options["facFieldsMinTwoInFirstRow"] = game.facFieldsMinTwoInFirstRow;
			options["facFieldsCanTake"] = game.facFieldsCanTake;
		}
		protected override void OnFormClosing(FormClosingEventArgs e) {
			// Ends a move that is still running.
			game.Stop();
			base.OnFormClosing(e);
		}
		private void NeuesSpiel_Click(object sender, EventArgs e) {
			game.StartNew();
		}
		private void ComputerBeginnt_Click(object sender, EventArgs e) {
			if (!game.IsStarted && !game.IsRunning)
				game.StartFirstMove();
		}
		private void Tipp_Click(object sender, EventArgs e) {
			if (!game.IsRunning)
				game.tip();
		}
		private void Optionen_Click(object sender, EventArgs e) {
			Options dialog = new Options();
			dialog.MyOptions = options;
			if (dialog.ShowDialog(this) == DialogResult.OK) {
				game.waitLoops = (int)options["WaitLoops"];
				game.SoundOn = (bool)options["Sound"];
				game.ShowMessage(0, (bool)options["MessagePlayerOne"]);
				game.ShowMessage(1, (bool)options["MessagePlayerTwo"]);
				game.facStoneCnt = (int)options["facStoneCnt"];
				game.facFieldsCnt = (int)options["facFieldsCnt"];
				game.facFieldsInFirstRow = (int)options["facFieldsInFirstRow"];
				game.facFieldsMinTwo = (int)options["facFieldsMinTwo"];
				game.facFieldsMinTwoInFirstRow = (int)options["facFieldsMinTwoInFirstRow"];
				game.facFieldsCanTake = (int)options["facFieldsCanTake"];
			}
			dialog.Dispose();
		}
		private void Beenden_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
