namespace Fenvelia.Mikro.Tablolar
{
    /// <summary>
    /// A Mikro V15 table as the database check shows it: name, the record counts of the server and
    /// the device, and whether the sync updates it.
    /// </summary>
    public class Tablo
    {
        public string TabloAdi { get; set; } = "";
        public long OnlineKayitSayisi { get; set; }
        public long OfflineKayitSayisi { get; set; }
        public bool Guncellenecek { get; set; } = true;
    }
}
