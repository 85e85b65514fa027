using System;

namespace Cymeto.Ssp {
	/// <summary>
	/// One side of the board: its fields and the weights with which findBest scores the end
	/// position of a move. The weights start at the "Standard Werte" of Options.
	/// </summary>
	public class Player {
		public int[] Fields;
		public int facStoneCnt = 8;
		public int facFieldsCnt = 2;
		public int facFieldsInFirstRow = 3;
		public int facFieldsMinTwo = 4;
		public int facFieldsMinTwoInFirstRow = 5;
		public int facFieldsCanTake = 0;
		public Player(int fieldCount) {
			Fields = new int[fieldCount];
		}
	}

	/// <summary>
	/// The game engine. Each side's fields form one loop: the first half is the inner row, facing
	/// the opponent (inner field i faces the opponent's inner field half - 1 - i), the second half
	/// the outer row. Player 0 is the computer, player 1 the human.
	/// </summary>
	public class ssp {
		// findBest drops a move that has not ended after this many steps.
		private const int MaxLookAheadSteps = 1000;
		private readonly int fieldCount;
		private int mover;
		private int field;
		private int hand;
		public Player[] Players;
		public int FieldChanged = -1;
		public int OpponentFieldChanged = -1;

		public ssp(int fields) {
			fieldCount = fields;
			Players = new Player[] { new Player(fields), new Player(fields) };
			StartNew();
		}
		public Player PlayerOne {
			get { return Players[0]; }
		}
		public void StartNew() {
			for (int p = 0; p < 2; p++)
				for (int f = 0; f < fieldCount; f++)
					Players[p].Fields[f] = 2;
			hand = 0;
			FieldChanged = -1;
			OpponentFieldChanged = -1;
		}
		public int nextField(int field) {
			return (field + 1) % fieldCount;
		}
		/// <summary>
		/// Takes all stones of the field into the hand and returns their number.
		/// </summary>
		public int startMove(int player, int field) {
			mover = player;
			this.field = field;
			hand = Players[player].Fields[field];
			Players[player].Fields[field] = 0;
			return hand;
		}
		/// <summary>
		/// Drops one stone into the next field. When that was the last stone and the field held
		/// stones before, the stones of the facing field (an inner field whose opponent field is not
		/// empty) or else of the field itself go into the hand. Returns the stones in hand; 0 ends
		/// the move.
		/// </summary>
		public int nextStep() {
			int[] own = Players[mover].Fields;
			int[] opponent = Players[mover ^ 1].Fields;
			field = nextField(field);
			FieldChanged = field;
			OpponentFieldChanged = -1;
			own[field]++;
			hand--;
			if (hand == 0 && own[field] > 1) {
				int facing = fieldCount / 2 - 1 - field;
				if (field < fieldCount / 2 && opponent[facing] > 0) {
					hand = opponent[facing];
					opponent[facing] = 0;
					OpponentFieldChanged = facing;
				} else {
					hand = own[field];
					own[field] = 0;
				}
			}
			return hand;
		}
		/// <summary>
		/// -1 while both sides can move; else the side that can.
		/// </summary>
		public int winner() {
			for (int p = 0; p < 2; p++)
				if (!canMove(p))
					return p ^ 1;
			return -1;
		}
		private bool canMove(int player) {
			if (player == mover && hand > 0)
				return true;
			foreach (int stones in Players[player].Fields)
				if (stones > 1)
					return true;
			return false;
		}
		/// <summary>
		/// Plays each possible move of the player on a copy of the board and returns the field whose
		/// end position scores best with the player's weights; -1 when there is no move.
		/// </summary>
		public int findBest(int player) {
			Player weights = Players[player];
			ssp trial = new ssp(fieldCount);
			int best = -1;
			int bestScore = int.MinValue;
			for (int f = 0; f < fieldCount; f++) {
				if (Players[player].Fields[f] < 2)
					continue;
				Array.Copy(Players[0].Fields, trial.Players[0].Fields, fieldCount);
				Array.Copy(Players[1].Fields, trial.Players[1].Fields, fieldCount);
				int inHand = trial.startMove(player, f);
				for (int steps = 0; inHand > 0 && steps < MaxLookAheadSteps; steps++)
					inHand = trial.nextStep();
				if (inHand > 0)
					continue;
				int[] own = trial.Players[player].Fields;
				int[] opponent = trial.Players[player ^ 1].Fields;
				int score = 0;
				for (int i = 0; i < fieldCount; i++) {
					bool inner = i < fieldCount / 2;
					score += weights.facStoneCnt * own[i];
					if (own[i] > 0)
						score += weights.facFieldsCnt + (inner ? weights.facFieldsInFirstRow : 0);
					if (own[i] > 1)
						score += weights.facFieldsMinTwo + (inner ? weights.facFieldsMinTwoInFirstRow : 0);
					if (inner && opponent[i] > 0)
						score += weights.facFieldsCanTake;
				}
				if (score > bestScore) {
					bestScore = score;
					best = f;
				}
			}
			return best;
		}
	}
}
