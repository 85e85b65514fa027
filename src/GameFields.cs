/*
 * Keeps one player's board fields as PictureBoxes on the host form, in the same order as the
 * game's field indexes. Each field's Tag holds a FieldInfo with its player, index and the stone
 * count now drawn. AddStone and ClearField redraw a field by building a new bitmap, and
 * ChangeField reaches a target count through them. Clicks on clickable fields are passed on
 * through the FieldClick event.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Edelsteinspiel {
	public partial class GameFields : CollectionBase {
		/// <summary>
		/// Collection für die Felder
		/// </summary>
		public PictureBox this[int Index] {
			get { return (PictureBox)List[Index]; }
		}
		/// <summary>
		/// Shared source image, which callers copy before drawing or changing it.
		/// </summary>
		public Bitmap StoneBM {
			get { return stoneBM; }
		}
		public bool SoundOn {
			get { return soundOn; }
			set { soundOn = value; }
		}
		public class FieldInfo {
			int fieldNo;
			int stoneCount;
			int playerNo;

			public FieldInfo(int PlayerNo, int FieldNo) {
				stoneCount = 0;
				playerNo = PlayerNo;
				fieldNo = FieldNo;
			}
			public int FieldNo { get { return fieldNo; } }
			public int PlayerNo { get { return playerNo; } }
			public int StoneCount { get { return stoneCount; } set { stoneCount = value; } }
		}
		public delegate void FieldClickHandler(Object GameField, FieldInfo fieldInformation);
		public event FieldClickHandler FieldClick;
		private const int fieldWidth = 90;
		private const int fieldHeight = 90;
		private const int maxStones = 64;
		private Point[] stoneBase;

		private ToolTip toolTip;

		private bool soundOn;
		private readonly Form HostForm;
		private Bitmap stoneBM;

		#region "Constructor"
		public GameFields(Form host) {
			HostForm = host;
			SoundOn = false;
		 	toolTip = new ToolTip();
			toolTip.AutoPopDelay = 1000;
			toolTip.InitialDelay = 500;
			toolTip.ReshowDelay = 500;
			toolTip.ShowAlways = true;
			stoneBM = new Bitmap(Path.Combine(Application.StartupPath, "Stone.gif"));
			// The colour of pixel (1,1) is taken as the background and made transparent.
			Color transparentColor = stoneBM.GetPixel(1, 1);
			stoneBM.MakeTransparent(transparentColor);
			initStoneBase();
		}
		#endregion
		#region "Methods"
		/// <summary>
		/// Equal counts change nothing, and a higher count adds the difference. A lower count
		/// clears the field and rebuilds it, so going from 5 to 3 calls ClearField and then
		/// AddStone three times. A count of 0 only clears.
		/// </summary>
		public void ChangeField(int Index, int Stones) {
			PictureBox pb = (PictureBox)List[Index];
			FieldInfo FI = (FieldInfo)pb.Tag;
			if (Stones == 0) {		// Feld leeren
				ClearField(Index);
				return;
			}
		 	if (FI.StoneCount > Stones)
				ClearField(Index);
		 	for (int ii = FI.StoneCount; ii < Stones; ii++) {
				AddStone(Index);
			}
		}
		public void ClearField(int Index)
		{
			PictureBox pb = (PictureBox)List[Index];
			FieldInfo FI = (FieldInfo)pb.Tag;
			Bitmap fieldBG = new Bitmap(fieldWidth, fieldHeight);
			Image oldImage = pb.Image;
			pb.Image = fieldBG;
			if (oldImage != null)
				oldImage.Dispose();
			Graphics graphBG = Graphics.FromImage(fieldBG);
			// The field is hidden while its cleared bitmap is shown, then shown again.
			pb.Visible = false;
			graphBG.Clear(Color.Transparent);
			graphBG.Dispose();
			pb.Refresh();
			toolTip.SetToolTip(pb, "Leer");
			pb.Visible = true;
			FI.StoneCount = 0;
		}
		public void HighLightField(int Index) {
		 	// kennzeichnet den Tip für den Spieler
			PictureBox pb = (PictureBox)List[Index];
			// Flashes the border three times. Each Sleep blocks the UI thread, about 3 s in all.
			for (int ii = 0; ii < 3; ii++) {
				pb.BorderStyle = BorderStyle.FixedSingle;
				pb.Refresh();
				System.Threading.Thread.Sleep(500);
				pb.BorderStyle = BorderStyle.None;
				pb.Refresh();
				System.Threading.Thread.Sleep(500);
			}
		}
		public int AddStone(int Index) {
			PictureBox pb = (PictureBox)List[Index];
			FieldInfo FI = (FieldInfo)pb.Tag;
			Bitmap fieldBG = new Bitmap(fieldWidth, fieldHeight);
			// The stone image is copied, because RotateFlip below must not change the shared
			// stoneBM.
			Bitmap stoneBM = new Bitmap(this.stoneBM);
			Image oldImage = pb.Image;
			pb.Image = fieldBG;
			if (oldImage != null)
				oldImage.Dispose();
			Graphics graphBG = Graphics.FromImage(fieldBG);

			// The remainder of Index % 6 picks the orientation. Remainders 1 and 3 turn the
			// drawing by 90°, 4 by 180°, and all others leave it unrotated, so index 9 (remainder
			// 3) turns by 90°.
			int Row = Index % 6;
			switch (Row) {
				case 1:
				case 3:
					graphBG.RotateTransform(90);                // Drehung um 90°
					// After the rotation, moving the origin keeps the drawing inside the field's
					// bounds.
					graphBG.TranslateTransform(fieldWidth, 0,                   // Koordinatenurspr. verschieben
							System.Drawing.Drawing2D.MatrixOrder.Append);
					stoneBM.RotateFlip(RotateFlipType.Rotate270FlipNone);
					break;
				case 4:
				case 6:
					graphBG.RotateTransform(180);               // Drehung um 180°
					graphBG.TranslateTransform(fieldWidth, fieldHeight,         // Koordinatenurspr. verschieben
							System.Drawing.Drawing2D.MatrixOrder.Append);
					stoneBM.RotateFlip(RotateFlipType.Rotate180FlipNone);
					break;
			}

			// Zeichnet ovale Steine in die Grafik auf ein Feld
			if (FI.StoneCount < maxStones) {
				// All StoneCount + 1 stones are redrawn onto the blank bitmap at their stoneBase
				// positions. The count stops at 64, and from there no stones are drawn.
				for (int ii = 0; ii <= FI.StoneCount; ii++) {
					graphBG.DrawImage(stoneBM, stoneBase[ii]);
				}
				FI.StoneCount++;
			}
			pb.Update();
			toolTip.SetToolTip(pb, FI.StoneCount.ToString());
			graphBG.Dispose();
			stoneBM.Dispose();
		 	if (soundOn)
				Sound.PlaySound(Path.Combine(Application.StartupPath, "one.wav"), true, true);
			return FI.StoneCount;
		}
		public PictureBox AddNewField(int left, int top, int PlayerNo, bool CanClick) {
			PictureBox newField = new PictureBox();
			List.Add(newField);
			// Added before FieldInfo is built, so FieldNo equals the field's list index.
			FieldInfo FI = new FieldInfo(PlayerNo, List.Count - 1);
			newField.Visible = false;
			newField.BackColor = Color.Transparent;
			newField.Top = top;
			newField.Left = left;
			newField.Width = fieldWidth;
			newField.Height = fieldHeight;
			newField.Tag = FI;
			// Fields that are not clickable get no handler, so they never raise FieldClick.
			if (CanClick) {
				newField.Click += new EventHandler(ClickHandler);
				newField.Cursor = Cursors.Hand;
			}
			newField.Refresh();
			HostForm.Controls.Add(newField);
			newField.Visible = true;
			return newField;
		}
		public void Remove() {
		 	// Takes the last field off both the form and the list, and does nothing when the list
		 	// is empty.
		 	if (List.Count > 0) {
				HostForm.Controls.Remove(this[List.Count - 1]);
				List.RemoveAt(List.Count - 1);
			}
		}
		public void ClickHandler(object sender, EventArgs e) {
			PictureBox pb = (PictureBox)sender;
			FieldInfo FI = (FieldInfo)pb.Tag;
			// Passes on the FieldInfo stored in the field's Tag, so handlers get player, index and
			// count.
			FieldClick(pb, FI);
		}
		#endregion
	}
}
