// Stand-in for Xamarin.Essentials.DevicePlatform: the name of an operating system.
namespace Xamarin.Essentials
{
    public readonly partial struct DevicePlatform : System.IEquatable<DevicePlatform>
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform) { this.devicePlatform = devicePlatform; }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        /// <summary>
        /// Only Android and iOS are defined in this stub, while Xamarin.Essentials also defines
        /// others such as UWP and Unknown.
        /// </summary>
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public bool Equals(DevicePlatform other) { return devicePlatform == other.devicePlatform; }
        public override bool Equals(object obj) { return obj is DevicePlatform other && Equals(other); }
        public override int GetHashCode() { return devicePlatform == null ? 0 : devicePlatform.GetHashCode(); }
        public override string ToString() { return devicePlatform ?? string.Empty; }

        public static bool operator ==(DevicePlatform left, DevicePlatform right) { return left.Equals(right); }
        public static bool operator !=(DevicePlatform left, DevicePlatform right) { return !left.Equals(right); }
    }
}
