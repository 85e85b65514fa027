using System;
using System.Drawing;
using System.Windows.Forms;

namespace Edelsteinspiel {
	/// <summary>
	/// The modal notice that Game shows. It closes itself after TimerMs milliseconds, or sooner
	/// with OK.
	/// </summary>
	public class Meldung : Form {
		private Label meldungsLabel;
		private Timer closeTimer;

		public Meldung() {
			meldungsLabel = new Label();
			meldungsLabel.Location = new Point(10, 10);
			meldungsLabel.Size = new Size(260, 50);
			meldungsLabel.TextAlign = ContentAlignment.MiddleCenter;
			meldungsLabel.Font = new Font(Font.FontFamily, 12);
			Button ok = new Button();
			ok.Text = "OK";
			ok.Location = new Point(102, 70);
			ok.DialogResult = DialogResult.OK;
			Controls.Add(meldungsLabel);
			Controls.Add(ok);
			AcceptButton = ok;
			ClientSize = new Size(280, 105);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			closeTimer = new Timer();
			closeTimer.Interval = 4000;
			closeTimer.Tick += new EventHandler(closeTimer_Tick);
		}
		public string MeldungsText {
			get { return meldungsLabel.Text; }
			set { meldungsLabel.Text = value; }
		}
		public int TimerMs {
			get { return closeTimer.Interval; }
			set { closeTimer.Interval = value; }
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			closeTimer.Enabled = Visible;
		}
		private void closeTimer_Tick(object sender, EventArgs e) {
			closeTimer.Stop();
			Close();
		}
	}
}
