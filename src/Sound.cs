using System.Media;

namespace Edelsteinspiel {
	public class Sound {
		/// <summary>
		/// Plays a WAV file. Async: true returns at once while the sound plays, false plays it to its
		/// end. FromFile: the sound is the file named by its path, as for every sound of the game.
		/// </summary>
		public static void PlaySound(string file, bool async, bool fromFile) {
			SoundPlayer player = new SoundPlayer(file);
			if (async)
				player.Play();
			else
				player.PlaySync();
		}
	}
}
