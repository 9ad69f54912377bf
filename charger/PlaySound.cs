/*
 * Plays the sound file at the given path with SoundPlayer, which does not wait for playback to
 * end.
 */
using System.Windows.Forms;
using System.Media;

namespace charger
{
    public static class PlaySound
    {
        public static void Play(string path)
        {
            SoundPlayer player = new SoundPlayer();
            player.SoundLocation = path;      //这里写声音文件的路径
            player.Play();
        }
    }
}
