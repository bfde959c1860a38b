/*
 * Builds a statement snapshot from an account's detail data and asks a remote service to turn it
 * into a file. Baslat stores the inputs and runs Main synchronously. Main regroups the flat entry
 * list, checks the service, calls the REST client and raises the finish event with the format, a
 * message and the result stream. Failures inside Main are caught and reported as a "Hata : "
 * message rather than thrown.
 */
namespace Fenvelia.Mikro.CariHesaplar.CariEkstresi
{
    using System.Collections.Generic;
    using System.IO;
    using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
    public class CariEkstrePaylasTask
    {
        /// <summary>
        /// Inputs captured by Baslat for Main to read.
        /// </summary>
        private CariDetayBilgileri _caridetaybilgileri;
        private string _format;
        private string _dosyaismi;

        /// <summary>
        /// cevap stays empty unless a failure is recorded; SonucMS is the service's stream on
        /// success, otherwise the empty stream Main created at its start.
        /// </summary>
        public delegate void CariEkstrePaylasTaskBittiHandler(
            object sender,
            string Format,
            string cevap,
            MemoryStream SonucMS
            );
        public event CariEkstrePaylasTaskBittiHandler OnCariEkstrePaylasTaskBitti;


        // BU KISIMDA SADECE BAŞLAT YAPILIR
        public void Baslat(CariDetayBilgileri caridetaybilgileri, string format, string dosyaismi)
        {
            _caridetaybilgileri = caridetaybilgileri;
            _format = format;
            _dosyaismi = dosyaismi;
            _Cevap = "";
            // Main runs on the caller's thread, so the finish event fires before Baslat returns.
            Main();
        }

        private MemoryStream _SonucMS;
        private string _Cevap;
        private Senkronizasyon.ServisKontrolu servis_kontrolu;
        public void Main()
        {
            // A fresh empty stream is set first, so the event gets a non-null stream even when the
            // service call never succeeds.
            _SonucMS = new MemoryStream();
            try
            {
                _Cevap = "";
                servis_kontrolu = new Senkronizasyon.ServisKontrolu(31016);

                CariEkstreButun gonderilecek_veri = new CariEkstreButun();

                // _Cevap was cleared just above, so this branch always runs.
                if (_Cevap == "")
                {
                    gonderilecek_veri.cari = this._caridetaybilgileri.cari;
                    gonderilecek_veri.tarih = System.DateTime.Now;
                    List<CariEkstreGrup> gruplar = new List<CariEkstreGrup>();
                    // Header entries open a new group, and other entries go into the latest one;
                    // for example, header A, row, row, header B, row gives group A with two rows
                    // and group B with one.
                    foreach(CariEkstre Ekstre in _caridetaybilgileri.cari_ekstre)
                    {
                        if (Ekstre.BaslikMi)
                        {
                            //ekstrede başlık varsa.
                            CariEkstreGrup yenigrup = new CariEkstreGrup();
                            yenigrup.GrupBaslik = Ekstre.BaslikMesaji;
                            yenigrup.Satirlar = new List<CariEkstreString>();
                            gruplar.Add(yenigrup);
                        }
                        else
                        {
                            //ekstre başlık yoksa
                            CariEkstreString satir = new CariEkstreString();
                            
                            satir.Tarih = Ekstre.cha_tarihi;

                            satir.VadeTarihi = Ekstre.VadeTarihi;
                            // Series "A" with number 12 gives "A-12".
                            satir.EvrakSeriSira = Ekstre.cha_evrakno_seri + "-" + Ekstre.cha_evrakno_sira.ToString();
                            satir.EvrakTipi = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(Ekstre.cha_tip);
                            satir.EvrakCinsi = Fenvelia.Mikro.Enumler.EnumUtility.EnumToLocalizedString(Ekstre.cha_evrak_tip);
                            satir.Meblag = Ekstre.cha_meblag;
                            satir.Bakiye = Ekstre.Bakiye;
                            
                            // A sequence number of -1 marks a carry-forward row: it gets "-" as
                            // its number, the carry-forward label in both text fields, and its
                            // entry date as its due date.
                            if (Ekstre.cha_evrakno_sira == -1)
                            {//devir satırı
                                satir.EvrakSeriSira = "-";
                                satir.VadeTarihi = satir.Tarih;
                                satir.EvrakTipi = AppResource.cariekstre_devir;
                                satir.EvrakCinsi = AppResource.cariekstre_devir;
                            }
                            // An entry list that starts with a non-header makes this index -1,
                            // which throws and is reported through the outer catch.
                            gruplar[gruplar.Count - 1].Satirlar.Add(satir);

                        }
                    }
                    gonderilecek_veri.gruplar = gruplar;
                }
                

                //Aşağıda servise bağlanıyoruz
                if (servis_kontrolu.Sonuc == Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.ServisCalisiyor)
                {
                    try
                    {
                        _SonucMS = CariRestclient.GetCariEkstreFile(
                            servis_kontrolu.ServisAdresi,
                            AppBase._FirmaID,
                            AppBase._KullaniciAdi,
                            AppBase._Sifre,
                            _format,
                            _dosyaismi,
                            gonderilecek_veri);
                    }
                    catch (System.Exception ex)
                    {
                        // The initial empty stream is kept, so the handler sees the error text
                        // with no file data.
                        _Cevap = "Hata : " + AppResource.genel_bilgiler_cekilemedi + " : " + ex.ToString();
                    }

                }
                #region case
                else
                {
                    // A result not listed here leaves _Cevap empty, so the event reports no
                    // message together with an empty stream.
                    switch (servis_kontrolu.Sonuc)
                    {
                        case Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.AgBaglantisiYok:
                            _Cevap = "Hata : " + AppResource.guncelleme_internete_baglanilamadi;
                            break;
                        case Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.ServiseErisilemedi:
                            _Cevap = "Hata : " + AppResource.guncelleme_servise_erisilemedi;
                            break;
                        case Fenvelia.Mikro.Enumler.enum_servis_kontrol_sonuc.ServisVersiyonuEski:
                            _Cevap = "Hata : " + AppResource.guncelleme_servis_guncelleme_gerekmekte;
                            break;
                    }
                }
                #endregion case
            }
            catch (System.Exception ex)
            {
                _Cevap = "Hata : " + ex.ToString();
            }
            // The service check is dropped after each run, and the next Main creates a new one.
            servis_kontrolu = null;
            OnCariEkstrePaylasTaskBitti(this, _format, _Cevap, _SonucMS);
        }
    }
}
