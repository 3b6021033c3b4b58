using Talmenix.Uno;

namespace Talmenix
{
    public class SoundController
    {
        /// <summary>
        /// Plays the effect of that name from Sound. An unknown name plays nothing (Sound.Val logs it).
        /// </summary>
        public static void PlayYinXiao(string name, float volume = 1f, bool loop = false)
        {
            string path = Sound.Val(name);
            if (path != null)
            {
                AudioMaster.Play(path, volume, loop);
            }
        }
    }
}
