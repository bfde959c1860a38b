/*
 * Fills a TemsilciGunlukRapor's rows, one per representative in Temsilciler, from TemsilciSqlite
 * for the report's date range, then raises OnTemsilciGunlukRaporBitti on the calling thread.
 */
using Fenvelia.Mikro.CariHesaplar.CariPersoneller;
using Fenvelia.Mikro.Temsilciler;

namespace Fenvelia.Mikro.Rapor.TemsilciGunluk
{
    /// <summary>
    /// Raporun satirlarini her temsilci icin yerel veritabanindan hesaplar; bittiginde ayni rapor nesnesiyle
    /// OnTemsilciGunlukRaporBitti cagrilir.
    /// </summary>
    public class TemsilciGunlukRaporTask
    {
        public delegate void TemsilciGunlukRaporBittiHandler(object sender, TemsilciGunlukRapor rapor);
        public event TemsilciGunlukRaporBittiHandler OnTemsilciGunlukRaporBitti;

        public void Baslat(TemsilciGunlukRapor rapor)
        {
            // A new list on each run, so rerunning replaces the earlier rows.
            rapor.Satirlar = new System.Collections.Generic.List<TemsilciGunlukRaporSatir>();
            try
            {
                foreach (CariPersonel temsilci in rapor.Temsilciler)
                {
                    TemsilciGunlukRaporSatir satir = TemsilciSqlite.GetGunlukRaporSatiri(temsilci.cari_per_kod, rapor.Baslangic_tarihi, rapor.Bitis_tarihi);
                    // The names come from the representative record and overwrite whatever the
                    // query row holds.
                    satir.Temsilci_adi = temsilci.cari_per_adi;
                    satir.Temsilci_soyadi = temsilci.cari_per_soyadi;
                    rapor.Satirlar.Add(satir);
                }
            }
            catch { }
            // An exception in the loop is swallowed, so the event is raised even then, with the
            // rows built before it.
            if (OnTemsilciGunlukRaporBitti != null) OnTemsilciGunlukRaporBitti(this, rapor);
        }
    }
}
