namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar
{
    /// <summary>
    /// One choice of a small selection menu (AnaSayfa.MenuSecimTiklandi reads its tag, e.g.
    /// "barkod_klavye" or "barkod_kamera").
    /// </summary>
    public class MenuSecenek
    {
        public string _Tag { get; set; }
    }
}
