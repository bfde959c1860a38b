// Stand-in for Java.Util.UUID: a Bluetooth service id.
namespace Java.Util
{
    public sealed partial class UUID : Java.Lang.Object
    {
        readonly string text;
        UUID(string text) { this.text = text; }

        /// <summary>
        /// Bad text throws FormatException, not Java's IllegalArgumentException.
        /// </summary>
        public static UUID FromString(string name) { return new UUID(System.Guid.Parse(name).ToString()); }

        public override string ToString() { return text; }
    }
}
