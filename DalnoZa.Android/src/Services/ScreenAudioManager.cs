using Android.Media;
using Application = Android.App.Application;

namespace DalnoZa.Android.Services
{
    /// <summary>
    /// Plays the screen's notification tones, mp3 files among the app's assets, one at a time.
    /// </summary>
    public class ScreenAudioManager
    {
        private MediaPlayer _player;

        /// <summary>
        /// Lets go of the tone played last, if any.
        /// </summary>
        public void DeactivateAudioSession()
        {
            _player?.Release();
            _player = null;
        }

        public void PlaySound(string filename)
        {
            using (var descriptor = Application.Context.Assets.OpenFd(filename))
            {
                _player = new MediaPlayer();
                _player.SetDataSource(descriptor);
            }

            _player.Prepare();
            _player.Start();
        }
    }
}
