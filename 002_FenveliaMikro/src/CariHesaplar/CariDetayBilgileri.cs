/*
 * Holds everything the cari detail page shows: the cari itself, its statement and collection
 * lists, related definitions, and the totals that CariDetayOlusturTask computes. The constructor
 * gives every reference member a non-null empty default, so sections that are never filled stay
 * safe to read. GetDovizCinsi picks the display currency from the selected group number. The risk
 * properties weight the stored totals by the Parametreler percentages into a total risk, and
 * GetKalanKrediTutari subtracts that total from the defined guarantee total.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar.CariBolgeleri;
using Fenvelia.Mikro.CariHesaplar.CariEkstresi;
using Fenvelia.Mikro.CariHesaplar.CariGruplari;
using Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri;
using Fenvelia.Mikro.Dovizler;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;

namespace Fenvelia.Mikro.CariHesaplar
{
    /// <summary>
    /// Cari detay sayfasinin butun bilgileri; CariDetayOlusturTask doldurur.
    /// </summary>
    public class CariDetayBilgileri
    {
        /// <summary>
        /// Used only to look up the currency symbol; a null passed to the constructor is replaced
        /// with an empty definition set.
        /// </summary>
        private DovizCinsiTanimlari _doviz_cinsi_tanimlari;
        /// <summary>
        /// Currency to fall back on when no cari is loaded and no alternative group is selected.
        /// </summary>
        private int _ana_doviz_cinsi;

        public CariDetayParametreleri Parametreler { get; set; }

        public Cari cari { get; set; }
        public List<CariEkstre> cari_ekstre { get; set; }
        public List<CariEkstre> yapilacak_tahsilatlar { get; set; }
        public List<Siparis.SIPARISLER> onceki_siparisler { get; set; }
        public CariTeminatlari cari_teminatlari { get; set; }
        public OdemePlanlari.OdemePlani odeme_plani { get; set; }
        public FiyatListesi fiyat_listesi { get; set; }
        public CariGrup cari_grup { get; set; }
        public CariBolge cari_bolge { get; set; }

        public double bakiye { get; set; }
        public DateTime adat_vadesi { get; set; }
        public double bu_yil_cirosu { get; set; }
        public double gecen_yil_cirosu { get; set; }
        public double faturalasmamis_irsaliye_tutari { get; set; }
        public double karsilanmamis_siparis_tutari { get; set; }
        public double odenmemis_cek_tutari_kendisi { get; set; }
        public double odenmemis_cek_tutari_musterisi { get; set; }
        public DateTime son_borc_hareketi_tarihi { get; set; }
        public double son_borc_hareketi_tutari { get; set; }
        public enum_cha_evrak_tip son_borc_hareketi_evrak_tipi { get; set; }
        public DateTime son_alacak_hareketi_tarihi { get; set; }
        public double son_alacak_hareketi_tutari { get; set; }
        public enum_cha_evrak_tip son_alacak_hareketi_evrak_tipi { get; set; }
        public string temsilci_adi { get; set; }
        public string yaz_boz_tahtasi { get; set; }

        public CariDetayBilgileri(DovizCinsiTanimlari doviz_cinsi_tanimlari, int ana_doviz_cinsi)
        {
            _doviz_cinsi_tanimlari = doviz_cinsi_tanimlari ?? new DovizCinsiTanimlari();
            _ana_doviz_cinsi = ana_doviz_cinsi;
            Parametreler = new CariDetayParametreleri();
            cari = new Cari();
            cari_ekstre = new List<CariEkstre>();
            yapilacak_tahsilatlar = new List<CariEkstre>();
            onceki_siparisler = new List<Siparis.SIPARISLER>();
            cari_teminatlari = new CariTeminatlari();
            odeme_plani = new OdemePlanlari.OdemePlani();
            fiyat_listesi = new FiyatListesi();
            cari_grup = new CariGrup();
            cari_bolge = new CariBolge();
            temsilci_adi = "";
            yaz_boz_tahtasi = "";
        }

        /// <summary>
        /// Gosterilen tutarlarin doviz cinsi: secili grup 1 ve 2 carinin alternatif dovizleri, digerleri ana dovizi.
        /// Carinin dovizi tanimsizsa programin ana dovizi.
        /// </summary>
        public int GetDovizCinsi()
        {
            switch (Parametreler.CariGrupNo)
            {
                case 1: return cari.cari_doviz_cinsi1;
                case 2: return cari.cari_doviz_cinsi2;
                // Any group number other than 1 or 2, including the default -1, lands here; an
                // empty cari code means no cari is loaded.
                default: return cari.cari_kod == "" ? _ana_doviz_cinsi : cari.cari_doviz_cinsi;
            }
        }

        public string GetDovizCinsiSembol()
        {
            // Returns the symbol of the currency chosen above; for example, with group 2 selected
            // it is the symbol of cari_doviz_cinsi2.
            return _doviz_cinsi_tanimlari.GetDovizCinsiTanimi(GetDovizCinsi()).Kur_sembol;
        }

        // Risk terms: each amount weighted by its percentage (0-100). Cheque terms count only when the
        // cheque risk is shown.
        public double GetRiskTutariBakiye { get { return bakiye / 100 * Parametreler.risk_hesabi_bakiye_yuzdesi; } }
        /// <summary>
        /// Example: an unbilled dispatch total of 2000 with a 50 percent weight adds 2000 / 100 *
        /// 50 = 1000 to the risk.
        /// </summary>
        public double GetRiskTutariIrsaliye { get { return faturalasmamis_irsaliye_tutari / 100 * Parametreler.risk_hesabi_irsaliye_yuzdesi; } }
        public double GetRiskTutariSiparis { get { return karsilanmamis_siparis_tutari / 100 * Parametreler.risk_hesabi_siparis_yuzdesi; } }
        /// <summary>
        /// With the cheque risk hidden, both cheque terms are 0, even if cheque amounts happen to
        /// be stored.
        /// </summary>
        public double GetRiskTutariCekKendisi { get { return Parametreler.cek_riski_tutari_goster ? odenmemis_cek_tutari_kendisi / 100 * Parametreler.risk_hesabi_kendi_ceki_yuzdesi : 0; } }
        public double GetRiskTutariCekMusterisi { get { return Parametreler.cek_riski_tutari_goster ? odenmemis_cek_tutari_musterisi / 100 * Parametreler.risk_hesabi_musteri_ceki_yuzdesi : 0; } }

        public double GetRiskTutariToplam
        {
            // A term whose source total was never loaded stays 0 and adds nothing, so the total
            // covers only the loaded amounts.
            get { return GetRiskTutariBakiye + GetRiskTutariIrsaliye + GetRiskTutariSiparis + GetRiskTutariCekKendisi + GetRiskTutariCekMusterisi; }
        }

        /// <summary>
        /// Tanimli teminat (kredi) toplamindan toplam risk dusulur; risk teminati asarsa eksidir.
        /// </summary>
        public double GetKalanKrediTutari
        {
            // Example: guarantees totalling 10000 against a total risk of 12500 give -2500.
            get { return cari_teminatlari.GetToplamTeminat() - GetRiskTutariToplam; }
        }
    }
}
