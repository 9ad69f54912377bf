// Stand-in for PC_VolumeControl, the outside library that muted the computer's sound while a member typed
// the card password (so the screen reader does not speak it) and turned it back on afterwards.
// Here it only remembers whether the sound is meant to be on; no sound device is touched.
namespace PC_VolumeControl
{
    public static class VolumeControl
    {
        private static bool soundOn = true;

        public static void CloseSound()
        {
            soundOn = false;
        }

        public static void OpenSound()
        {
            soundOn = true;
        }
    }
}
