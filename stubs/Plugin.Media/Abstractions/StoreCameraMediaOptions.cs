// Stand-in for Plugin.Media.Abstractions.StoreCameraMediaOptions (Xam.Plugin.Media): the camera settings the pages give; the stand-in camera keeps them and changes nothing by them.
namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }

        public bool SaveToAlbum { get; set; }

        public string Directory { get; set; }

        public string Name { get; set; }

        public int CompressionQuality { get; set; } = 100;
    }
}
