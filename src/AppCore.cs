using System.Media;
using System.Threading;

public static class AppCore
{
	// Plays a .wav file in the background; a sound that cannot be played is left silent.
	public static void PlaySound(string file)
	{
		Thread thread = new Thread(delegate ()
		{
			try
			{
				SoundPlayer player = new SoundPlayer(file);
				player.PlaySync();
			}
			catch
			{
			}
		});
		thread.IsBackground = true;
		thread.Start();
	}
}
