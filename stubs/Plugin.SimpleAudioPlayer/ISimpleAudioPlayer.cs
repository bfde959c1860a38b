// Stand-in for Plugin.SimpleAudioPlayer.ISimpleAudioPlayer (Xam.Plugin.SimpleAudioPlayer): the player calls the pages make.
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public interface ISimpleAudioPlayer
    {
        bool Loop { get; set; }

        bool Load(Stream audioStream);

        bool Load(string fileName);

        void Play();
    }
}
