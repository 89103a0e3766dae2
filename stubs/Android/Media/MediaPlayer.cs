// Stand-in for android.media.MediaPlayer of Mono.Android. The headless device has no speaker: the
// player takes its source and writes to the device log which asset it plays and when it stops.
using Android.Content.Res;
using Android.Runtime;
using Android.Util;

namespace Android.Media
{
	[Register ("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public partial class MediaPlayer : Java.Lang.Object
	{
		string source;
		bool playing;

		public void SetDataSource (AssetFileDescriptor afd) => source = System.IO.Path.GetFileName (afd.Path);

		public void Prepare ()
		{
		}

		public void Start ()
		{
			playing = true;
			Log.Info ("MediaPlayer", "play " + source);
		}

		public void Release ()
		{
			if (playing)
				Log.Info ("MediaPlayer", "stop " + source);
			playing = false;
		}
	}
}
