namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// Settings of the single-value entry popup (VeriGirisi): its title, size, the kind of value and
    /// the value it starts with. DefaultDeger holds a double, an int or a string as VeriTipi says;
    /// Tag comes back with the entered value so one handler can serve several fields.
    /// </summary>
    public class VeriGirisiSettings
    {
        /// <summary>
        /// The kind of value entered. The other names are the same three kinds as the pages spell them.
        /// </summary>
        public enum enum_VeriTipi
        {
            VT_Double, VT_Int, VT_String,
            Double = VT_Double, _Double = VT_Double, Kur = VT_Double,
            Int = VT_Int, VeriTipiInt = VT_Int,
            String = VT_String, vGT_String = VT_String, Normal = VT_String, YaziMetni = VT_String, KARAKTER_KUMESI = VT_String
        }

        public string BaslikOzel { get; set; } = "";
        public double GenislikYuzdesi { get; set; } = 90;
        public double YukseklikYuzdesi { get; set; } = 30;
        public double TextSize { get; set; } = 16;
        public enum_VeriTipi VeriTipi { get; set; } = enum_VeriTipi.VT_String;
        public int MaxTextLengt { get; set; } = 0;
        public object DefaultDeger { get; set; } = "";
        public string Tag { get; set; } = "";
    }
}
