// Stand-in for Plugin.SimpleAudioPlayer.CrossSimpleAudioPlayer (Xam.Plugin.SimpleAudioPlayer): the one player of the device.
namespace Plugin.SimpleAudioPlayer
{
    public static class CrossSimpleAudioPlayer
    {
        public static ISimpleAudioPlayer Current { get; } = new SimpleAudioPlayerImplementation();
    }
}
