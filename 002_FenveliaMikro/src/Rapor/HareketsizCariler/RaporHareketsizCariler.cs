namespace Fenvelia.Mikro.Rapor.HareketsizCariler
{
    /// <summary>A customer with no account movement, with its sales rep.</summary>
    public class RaporHareketsizCariler
    {
        public string cari_kodu { get; set; } = "";
        public string cari_unvan1 { get; set; } = "";
        public string cari_unvan2 { get; set; } = "";
        public string cari_plasiyer_kodu { get; set; } = "";
        public string cari_plasiyer_adi_soyadi { get; set; } = "";
    }
}
