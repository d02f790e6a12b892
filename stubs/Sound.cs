// Stand-in for the playsound library (the Windows PlaySound call): this machine has no sound card,
// so it writes the file it was asked to play, and whether that file exists, to standard output.
namespace playsound
{
	using System;
	using System.IO;

	[Flags]
	public enum PlaySoundFlags
	{
		SND_ASYNC = 0x0001,
		SND_FILENAME = 0x00020000
	}

	public class Sound
	{
		public static void Play(string fileName, PlaySoundFlags flags)
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
			Console.WriteLine("Sound: " + path + (File.Exists(path) ? " (exists)" : " (missing)"));
		}
	}
}
