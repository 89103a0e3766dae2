// Stand-in for android.media.MediaPlayer of Mono.Android. The headless device has no speaker: the
// player takes its source and plays nothing.
using Android.Content.Res;
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/MediaPlayer", DoNotGenerateAcw = true)]
	public partial class MediaPlayer : Java.Lang.Object
	{
		public void SetDataSource (AssetFileDescriptor afd)
		{
		}

		public void Prepare ()
		{
		}

		public void Start ()
		{
		}

		public void Release ()
		{
		}
	}
}
