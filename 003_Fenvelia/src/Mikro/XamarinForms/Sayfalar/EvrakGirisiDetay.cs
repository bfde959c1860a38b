using Fenvelia.Mikro;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiDetay : ContentView
    {
        /// <summary>
        /// Parent screen whose document header this section displays and edits; set once in the
        /// constructor and never reassigned here.
        /// </summary>
        EvrakGirisi _evrakgirisi;
        /// <summary>
        /// Root layout of the hosting page, kept so this section can place content over the whole
        /// screen rather than only inside itself.
        /// </summary>
        AbsoluteLayout _anayapi;
        /// <summary>
        /// Loads the goods currently in transit; held in a field so the running task stays
        /// reachable after it starts.
        /// </summary>
        GetNakliyedekiUrunlerTask task_nakliyedeki_urunler;
        public EvrakGirisiDetay(EvrakGirisi evrakgirisi, AbsoluteLayout anayapi)
        {
            _evrakgirisi = evrakgirisi;
            _anayapi = anayapi;
            // Runs last, after both fields are assigned, so view building can read the document
            // and the root layout.
            InitView();
        }

        Label l_cari_kod;
        Label l_cari_unvan;
        Label l_cari_adres;
        Label l_firma;
        Label l_sube;
        Label l_belgeno;
        Label l_teslimtarihi;
        Label l_fiyatlistesi;
        Label l_dovizcinsi;
        Label l_odemeplani;
        Label l_kur;
        Label l_kaynakdepo;
        Label l_nakliyedepo;
        Label l_hedefdepo;
        Label l_proje;
        Label l_sorumlulukmerkezi;
        Label l_tarih;
        Label l_etiket_basimi_etiket_tipi;
        Label l_etiket_basimi_basim_tipi;
        Label l_etiket_basimi_etiket_adeti;

        /// <summary>
        /// Ten description lines, numbered one to ten, one label each.
        /// </summary>
        Label l_aciklama1;
        Label l_aciklama2;
        Label l_aciklama3;
        Label l_aciklama4;
        Label l_aciklama5;
        Label l_aciklama6;
        Label l_aciklama7;
        Label l_aciklama8;
        Label l_aciklama9;
        Label l_aciklama10;

        Label l_kapamahesapkodu;
        Label l_belgetarihi;
        Label l_normaliade;
        Label l_ihracatkodu;
        Label l_ticaretturu;
        Label l_evrakseri;
        Label l_temsilci;
        Label l_evraksira;
        Label l_kapamasekli;
        Label l_teslimturu;
        Label l_matbuevrakmi;
        Label l_sevkyetkilisi;
        Label l_asilteslimtarihi;
        Label l_tasiyicifirmakodu;
        Label l_kargonumarasi;
        Label l_zincirtoptanci;
        Label l_zincirbayi;
        Label l_asamabilgisinumarasi;
        Label l_tasimayontemi;
        Label l_aractipi;
        Label l_guzergahkodu;
        Label l_detaybilgi;
        Label l_baslamazamani;
        Label l_bitiszamani;
        Label l_sofor1adi;
        Label l_sofor1soyadi;
        Label l_sofor1tckn;
        Label l_sofor2adi;
        Label l_sofor2soyadi;
        Label l_sofor2tckn;
        Label l_aracplakasi;
        Label l_dorseplakasi1;
        Label l_dorseplakasi2;
        Label l_eirsaliyesenaryo;
        Label l_eirsaliyetipi;
        Label l_matbubelgeno;
        Label l_matbutarihi;
        /// <summary>
        /// Date pickers that pair with the date labels above.
        /// </summary>
        DatePicker dp_matbubelgetarihi, dp_bitiszamani, dp_baslamazamani, dp_asilteslimtarihi, dp_belgetarihi, dp_evraktarihi, dp_teslimtarihi, dp_odemeplani;
    }
}
