// Stand-in for the device's audio player (Xam.Plugin.SimpleAudioPlayer): plays nothing, keeps what was loaded and what was played.
using System.Collections.Generic;
using System.IO;

namespace Plugin.SimpleAudioPlayer
{
    public class SimpleAudioPlayerImplementation : ISimpleAudioPlayer
    {
        /// <summary>The sound loaded last: its file name, or the stream it was loaded from.</summary>
        public object Loaded { get; private set; }

        /// <summary>Every sound played, in order, as it was loaded.</summary>
        public List<object> Played { get; } = new List<object>();

        public bool Loop { get; set; }

        public bool Load(Stream audioStream)
        {
            Loaded = audioStream;
            return audioStream != null;
        }

        public bool Load(string fileName)
        {
            Loaded = fileName;
            return !string.IsNullOrEmpty(fileName);
        }

        public void Play()
        {
            if (Loaded != null)
                Played.Add(Loaded);
        }
    }
}
