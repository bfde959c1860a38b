/*
 * Sends a cari statement by e-mail through the company service and reports the outcome as text
 * through OnCariEkstreMailGonderBitti. Baslat checks the service first, then packs the cari, the
 * current time and the grouped statement rows into a CariEkstreButun and hands it to
 * CariRestclient.SendCariEkstreMail. Gruplar turns the flat statement list, in which title rows
 * separate the groups, into titled groups of formatted rows.
 */
using System.Collections.Generic;

namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    /// <summary>
    /// Cari ekstresini firma servisi uzerinden e-posta ile gonderir; sonucu metin olarak bildirir.
    /// </summary>
    public class CariEkstreMailGonderTask
    {
        public delegate void CariEkstreMailGonderBittiHandler(object sender, string Cevap);
        public event CariEkstreMailGonderBittiHandler OnCariEkstreMailGonderBitti;

        /// <summary>
        /// Raises the event exactly once; failures arrive as text starting with "Hata : " rather
        /// than as exceptions.
        /// </summary>
        public void Baslat(CariDetayBilgileri caridetaybilgileri, string alicilar, string konu, string mesaj, string format)
        {
            string cevap;
            try
            {
                Senkronizasyon.ServisKontrolu servis_kontrolu = new Senkronizasyon.ServisKontrolu(31016);
                if (servis_kontrolu.Sonuc == Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor)
                {
                    CariEkstreButun gonderilecek_veri = new CariEkstreButun();
                    gonderilecek_veri.cari = caridetaybilgileri.cari;
                    gonderilecek_veri.tarih = System.DateTime.Now;
                    gonderilecek_veri.gruplar = Gruplar(caridetaybilgileri.cari_ekstre);
                    cevap = CariRestclient.SendCariEkstreMail(servis_kontrolu.ServisAdresi, AppBase._FirmaID, AppBase._KullaniciAdi, AppBase._Sifre, alicilar, konu, mesaj, format, gonderilecek_veri);
                    // An empty reply means there was no response or the request failed, so it is
                    // turned into an error message.
                    if (cevap == "") cevap = "Hata : " + AppResource.genel_bilgiler_cekilemedi;
                }
                else if (servis_kontrolu.Sonuc == Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.AgBaglantisiYok)
                {
                    cevap = "Hata : " + AppResource.guncelleme_internete_baglanilamadi;
                }
                else if (servis_kontrolu.Sonuc == Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.ServisVersiyonuEski)
                {
                    cevap = "Hata : " + AppResource.guncelleme_servis_guncelleme_gerekmekte;
                }
                else
                {
                    cevap = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from the grouping or from the request, becomes the
                // error text.
                cevap = "Hata : " + ex.Message;
            }
            if (OnCariEkstreMailGonderBitti != null) OnCariEkstreMailGonderBitti(this, cevap);
        }

        /// <summary>
        /// Ekstre satirlarini, CariEkstrePaylasTask'taki gibi basliklara gore gruplanmis metin satirlarina cevirir.
        /// Ilk basliktan onceki satirlar basliksiz bir gruba girer.
        /// </summary>
        public static List<CariEkstreGrup> Gruplar(List<CariEkstre> ekstre)
        {
            List<CariEkstreGrup> gruplar = new List<CariEkstreGrup>();
            foreach (CariEkstre satir in ekstre)
            {
                // A new group opens at each title row, and also at the first row when the list
                // does not start with a title; that group gets an empty title.
                if (satir.BaslikMi || gruplar.Count == 0)
                {
                    gruplar.Add(new CariEkstreGrup() { GrupBaslik = satir.BaslikMi ? satir.BaslikMesaji : "", Satirlar = new List<CariEkstreString>() });
                    // The title row itself is not added as a data row.
                    if (satir.BaslikMi) continue;
                }
                CariEkstreString yazi = new CariEkstreString();
                yazi.Tarih = satir.cha_tarihi;
                yazi.VadeTarihi = satir.VadeTarihi;
                yazi.EvrakSeriSira = satir.cha_evrakno_seri + "-" + satir.cha_evrakno_sira.ToString();
                yazi.EvrakTipi = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(satir.cha_tip);
                yazi.EvrakCinsi = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(satir.cha_evrak_tip);
                yazi.Meblag = satir.cha_meblag;
                yazi.Bakiye = satir.Bakiye;
                // A row with sequence -1 is the carry-forward row: its document number shows "-",
                // its due date is set to its own date, and both type texts become the
                // carry-forward label.
                if (satir.cha_evrakno_sira == -1)
                {
                    yazi.EvrakSeriSira = "-";
                    yazi.VadeTarihi = yazi.Tarih;
                    yazi.EvrakTipi = AppResource.cariekstre_devir;
                    yazi.EvrakCinsi = AppResource.cariekstre_devir;
                }
                // Rows always go into the most recently opened group, which exists because the
                // first row opens one.
                gruplar[gruplar.Count - 1].Satirlar.Add(yazi);
            }
            return gruplar;
        }
    }
}
