using System.Drawing;

namespace Edelsteinspiel {
	public partial class GameFields {
		/// <summary>
		/// Fills stoneBase with the places of the 1st to 64th stone of a field: a 4 x 4 grid 18 px
		/// apart, taken in steps of 5 cells so that the first stones spread over the field; each
		/// further 16 stones are shifted by 9 px. Every place leaves room for a stone of 24 x 24 px
		/// inside the 90 x 90 field, whichever way AddStone turns it.
		/// </summary>
		private void initStoneBase() {
			stoneBase = new Point[maxStones];
			for (int i = 0; i < maxStones; i++) {
				int cell = (i * 5) % 16;
				stoneBase[i] = new Point(3 + (cell % 4) * 18 + (i / 16 % 2) * 9,
					3 + (cell / 4) * 18 + (i / 32) * 9);
			}
		}
	}
}
