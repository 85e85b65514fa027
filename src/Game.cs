/*
 * Runs a two-player stone game against a computer player, keeping the game object sspGame and two
 * GameFields views in step. Player 1's fields take clicks; FieldClick plays the human move and
 * then, if no one has won, a computer move for player 0, both through DoNextMove. DoNextMove asks
 * sspGame for a move one step at a time and, after each step, redraws the changed fields and the
 * hand bar. Between steps, wait pumps window messages and quits once StopAll is set. isRunning
 * keeps new clicks out while a move runs, and StartNew or Stop end a running move through StopAll.
 */
using Cymeto.Ssp;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Edelsteinspiel {
	public class Game {
		private const int MaxFields = 16;
		private const int RowsLeft = 5;
		private const int ColsDist = 100;		// Spaltenabstände
		private const int HandBarWidth = 795;
		private const int HandBarHeight = 36;
		private const int HandBarTop = 3;
		private const int HandBarLeft = 3;
		private const int HandBarDist = 462;
		private GameFields[] player;
		private ssp sspGame;
		private readonly Form HostForm;
		private PictureBox[] handBar;
		/// <summary>
		/// Pixel tops of the four rows. Player 0 uses rows 0 and 1 and player 1 uses rows 2 and 3.
		/// </summary>
		private int[] RowTop = { 50, 153, 260, 362 };
		private Meldung myMessage;
		private bool[] showMessage;
		private bool isRunning;
		private bool isStarted;
		private bool StopAll;
		private bool soundOn = false;
		/// <summary>
		/// DoEvents passes per pause, so the real delay depends on machine speed.
		/// </summary>
		public int waitLoops = 5000;
		private int gameSteps;
		private int gameTurns;
		private DateTime startTime;
		public Game(Form host) {
			// Stays true until construction ends, so FieldClick ignores clicks on the new fields
			// until then.
			isRunning = true;
			HostForm = host;
			player = new GameFields[2];
			handBar = new PictureBox[2];
			sspGame = new ssp(MaxFields);
			myMessage = new Meldung();
			showMessage = new bool[2] { true, true };
			createPlayer(0);
			createPlayer(1);
			createFields();
			createHandBars();
			initFields();
			isRunning = false;
			isStarted = false;
			StopAll = false;
		}
		public void ShowMessage(int playerNo, bool show) {
			showMessage[playerNo] = show;
		}
		public void StartNew() {
			// Set first, so that a move still in its wait loop returns false at its next check
			// instead of drawing into the reset board.
			StopAll = true;
			isRunning = true;
			sspGame.StartNew();
			initFields();
			SetHand(0, 0);
			SetHand(1, 0);
			isStarted = false;
			// StopAll stays set, so that a move cut off by this call also ends once its wait()
			// returns. DoNextMove clears it when the new game's first move starts.
			isRunning = false;
		}
		public void Stop() { StopAll = true; }
		public bool SoundOn {
			get { return soundOn; }
			set {
				soundOn = value;
				player[0].SoundOn = soundOn;
				player[1].SoundOn = soundOn;
			}
		}
		public bool IsRunning { get { return isRunning; } }
		/// <summary>
		/// This and the next five fac properties only pass their values through to
		/// sspGame.PlayerOne.
		/// </summary>
		public int facStoneCnt {
			get {
				return sspGame.PlayerOne.facStoneCnt;
			}
			set {
				sspGame.PlayerOne.facStoneCnt = value;
			}
		}
		public int facFieldsMinTwoInFirstRow {
			get {
				return sspGame.PlayerOne.facFieldsMinTwoInFirstRow;
			}
			set {
				sspGame.PlayerOne.facFieldsMinTwoInFirstRow = value;
			}
		}
		public int facFieldsMinTwo {
			get {
				return sspGame.PlayerOne.facFieldsMinTwo;
			}
			set {
				sspGame.PlayerOne.facFieldsMinTwo = value;
			}
		}
		public int facFieldsInFirstRow {
			get {
				return sspGame.PlayerOne.facFieldsInFirstRow;
			}
			set {
				sspGame.PlayerOne.facFieldsInFirstRow = value;
			}
		}
		public int facFieldsCnt {
			get {
				return sspGame.PlayerOne.facFieldsCnt;
			}
			set {
				sspGame.PlayerOne.facFieldsCnt = value;
			}
		}
		public int facFieldsCanTake {
			get {
				return sspGame.PlayerOne.facFieldsCanTake;
			}
			set {
				sspGame.PlayerOne.facFieldsCanTake = value;
			}
		}
		public bool IsStarted {
			get { return isStarted; }
		}
		public void tip() {
			// The field sspGame picks for player 1 is flashed on the board. HighLightField blocks
			// for about 3 s.
			player[1].HighLightField(sspGame.findBest(1));
		}
		private void createHandBars() {
			handBar[0] = new PictureBox();		// Hand des Spielers 0 (SSP)
			handBar[1] = new PictureBox();		// Hand des Spielers 1 (Mensch)
			for (int i = 0; i < 2; i++) {
				handBar[i].Visible = false;
				handBar[i].BackColor = Color.Transparent;
				handBar[i].Top = HandBarTop + (i * HandBarDist);
				handBar[i].Left = HandBarLeft;
				handBar[i].Width = HandBarWidth;
				handBar[i].Height = HandBarHeight;
				// SetHand keeps this count up to date.
				handBar[i].Tag = 0;									// Zahl der Steine in der Hand
				handBar[i].Refresh();
				HostForm.Controls.Add(handBar[i]);
				handBar[i].Visible = true;
			}
		}
		private void createPlayer(int PlayerNo) {
			player[PlayerNo] = new GameFields(HostForm);
			player[PlayerNo].FieldClick +=
				new GameFields.FieldClickHandler(FieldClick);
		}
		private void initFields() {
			// Sound is off while syncing, because ChangeField calls AddStone once per stone and
			// each call could play a sound.
			player[0].SoundOn = false;
			player[1].SoundOn = false;

			for (int f = 0; f < MaxFields; f++)			// alle 16 Felder
				for (int i = 0; i < 2; i++)						// 2 Spieler
					player[i].ChangeField(f, sspGame.Players[i].Fields[f]);

			player[0].SoundOn = soundOn;
			player[1].SoundOn = soundOn;
		}
		private void createFields() {
			// Fields are laid out so that each player's index runs around its two rows. Player 0's
			// field 0 sits at left 5 + 7*100 = 705 on row 1, and its fields 8 to 15 go left to
			// right on row 0. Player 1 runs left to right on row 2, then right to left on row 3.
			for (int i = 7; i >= 0; i--) {
				player[0].AddNewField(RowsLeft + (i * ColsDist), RowTop[1], 0, false);
			}
			for (int i = 0; i < 8; i++) {
				player[0].AddNewField(RowsLeft + (i * ColsDist), RowTop[0], 0, false);
			}
			for (int i = 0; i < 8; i++) {
				player[1].AddNewField(RowsLeft + (i * ColsDist), RowTop[2], 1, true);
			}
			for (int i = 7; i >= 0; i--) {
				player[1].AddNewField(RowsLeft + (i * ColsDist), RowTop[3], 1, true);
			}
		}
		/// <summary>
		/// Returns true only when this move ends with a winner. It returns false on a stop, on a
		/// field outside 0 to 15, and on an ordinary move, and FieldClick reads false as "next
		/// player's turn".
		/// </summary>
		public bool DoNextMove(int PlayerNo, int FieldNo) {
			// ist FieldNo = -1, dann Zug von SSP ermitteln
			// und Ergebnis auf dem Bildschirm darstellen
			if (!isStarted) {
				// The first move after StartNew starts the clock and counters and clears the
				// StopAll flag left by StartNew or Stop.
				isStarted = true;
				StopAll = false;
				startTime = DateTime.Now;
				gameSteps = 0;
				gameTurns = 0;
			}
			if (FieldNo < 0)
				FieldNo = sspGame.findBest(PlayerNo);
			int FieldCnt = 0;
			int lastFieldCnt = 0;
			int winner = -1;
			int lastField = 0;
			// Feldnr -1: Computerzug, 0 oder größer: Feldnr vom Spieler
			if (PlayerNo == 1)
				gameTurns++;
			// A FieldNo of -1, or one still out of range after findBest, skips the whole move, and
			// false is returned.
			if (FieldNo >= 0 && FieldNo < MaxFields) {
		 		if (StopAll)
					return false;
				FieldCnt = sspGame.startMove(PlayerNo, FieldNo);
				SetHand(PlayerNo, FieldCnt);
				if (FieldCnt > 0) {
					// The source field is emptied on screen at once, because its stones are now
					// shown in the hand.
					player[PlayerNo].ClearField(FieldNo);
					if (!wait(waitLoops))
						return false;
					while (FieldCnt > 0) {
				 		if (StopAll)
							return false;
						FieldCnt = sspGame.nextStep();
						gameSteps++;
						// When the previous step left exactly one stone in hand and this step
						// still returns stones, the hand is first shown empty. The changed field
						// is then drawn with lastField + 1, the count read last step from the
						// field after the one changed then, and a pause follows before the new
						// hand is shown.
						if (lastFieldCnt == 1 && FieldCnt > 0) {
							SetHand(PlayerNo, 0);
							if (sspGame.FieldChanged >= 0) {
								player[PlayerNo].ChangeField(sspGame.FieldChanged, lastField + 1);
							}
							Application.DoEvents();
							if (!wait(waitLoops))
								return false;
						}
						SetHand(PlayerNo, FieldCnt);
						if (sspGame.FieldChanged >= 0) {
							player[PlayerNo].ChangeField(sspGame.FieldChanged,
								sspGame.Players[PlayerNo].Fields[sspGame.FieldChanged]);
						}
						if (sspGame.OpponentFieldChanged >= 0) {
							player[PlayerNo ^ 1].ChangeField(sspGame.OpponentFieldChanged,
								sspGame.Players[PlayerNo ^ 1].Fields[sspGame.OpponentFieldChanged]);
						}
						if (!wait(waitLoops))
							return false;
						lastFieldCnt = FieldCnt;
						// Saves the count of the field after the one just changed, for the
						// one-stone case above.
						lastField = sspGame.Players[PlayerNo].Fields[sspGame.nextField(sspGame.FieldChanged)];
						if (sspGame.winner() >= 0)
							break;
					}
				}
				winner = sspGame.winner();
				if (winner >= 0) {					// es gibt einen Gewinner
					if (winner == 1) {	// Mensch hat gewonnen
						// Convert.ToInt32 rounds the minutes to the nearest whole number, with
						// ties going to even, so 2.5 minutes shows as 2.
						myMessage.Text = Convert.ToInt32((DateTime.Now - startTime).TotalMinutes).ToString()
									+ " Min, " + gameTurns.ToString() + " Züge, " + gameSteps.ToString() + " Schritte";
						myMessage.TimerMs = 10000;
						myMessage.MeldungsText = "Du hast gewonnen!";
						if (soundOn)
							Sound.PlaySound(Path.Combine(Application.StartupPath, "applause.wav"), false, true);
					}
					else {							// ssp hat gewonnen
						myMessage.Text = Convert.ToInt32((DateTime.Now - startTime).TotalMinutes).ToString()
									+ " Min, " + gameTurns.ToString() + " Züge, " + gameSteps.ToString() + " Schritte";
						myMessage.TimerMs = 10000;
						myMessage.MeldungsText = "Ich habe gewonnen!";
					}
					myMessage.ShowDialog(HostForm);
					// After the result dialog, the display time goes back to 4000 ms for later
					// turn messages.
					myMessage.TimerMs = 4000;
					// Setting StopAll makes later moves return at once until the next game's first
					// DoNextMove clears it.
					Stop();
					return true;
				}
				if (!wait(waitLoops))
					return false;
			}
			return false;
		}
		public void SetHand(int Player, int Stones) {
			PictureBox image = handBar[Player];
			// A fresh bitmap is built on each call. The old image is disposed only after the
			// PictureBox has the new one, so the PictureBox never shows a disposed image.
			Bitmap handBarBG = new Bitmap(HandBarWidth, HandBarHeight);
			Bitmap stoneBM = new Bitmap(player[Player].StoneBM);
			Image oldImage = image.Image;
			image.Image = handBarBG;
			if (oldImage != null)
				oldImage.Dispose();
			Graphics graph = Graphics.FromImage(handBarBG);
			for (int i = 0; i < Stones; i++) {
				// Stones are drawn 28 px apart, so about 28 fit in the 795 px bar, since 795 / 28
				// ≈ 28.4.
				graph.DrawImage(stoneBM, new Point(i * 28, HandBarTop));
			}
			image.Update();
			graph.Dispose();
			stoneBM.Dispose();
			image.Tag = Stones;
		}
		public void StartFirstMove() {
			isRunning = true;
			// Player 0 opens with a move chosen by sspGame, since FieldNo is -1.
			DoNextMove(0, -1);
			if (!StopAll && showMessage[1]) {
				myMessage.MeldungsText = "Du bist dran!";
				myMessage.Text = "Meldung";
				myMessage.ShowDialog(HostForm);
			}
			isRunning = false;
		}
		private bool wait(int Loops) {
			// Runs Loops + 1 passes. Clicks and menu commands run inside Application.DoEvents,
			// which is why StopAll is checked on every pass.
			for (int i = 0; i < (Loops + 1); i++) {
		 		if (StopAll)
					return false;
				Application.DoEvents();
			}
			return true;
		}
		public void FieldClick(object sender, GameFields.FieldInfo fi) {
	 		// ist ein Feld angeklickt worden
			// zuerst Spieler, dann SSP
			if (!isRunning) {
				isRunning = true;
		 		// Fields with 0 or 1 stone are ignored, and isRunning is simply reset.
		 		if (sspGame.Players[fi.PlayerNo].Fields[fi.FieldNo] > 1)
					if (!DoNextMove(fi.PlayerNo, fi.FieldNo)) {
		 				if (!StopAll) {
							if (showMessage[0]) {
								myMessage.MeldungsText = "Ich bin dran!";
								myMessage.Text = "Meldung";
								myMessage.ShowDialog(HostForm);
							}
							// fi.PlayerNo ^ 1 turns 1 into 0, so the computer answers.
							DoNextMove(fi.PlayerNo ^ 1, -1);
						}
						if (!StopAll && showMessage[1]) {
							myMessage.MeldungsText = "Du bist dran!";
							myMessage.Text = "Meldung";
							myMessage.ShowDialog(HostForm);
						}
					}
				isRunning = false;
			}
		}
	}
}
