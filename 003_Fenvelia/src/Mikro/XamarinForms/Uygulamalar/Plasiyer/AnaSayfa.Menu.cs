/*
 * Builds the home screen of the sales app. The constructor hides the navigation bar and wires the
 * header's back and update buttons. It then reads the favourites, runs the visit check and draws
 * the menu. EkranGuncelle rebuilds the grid from scratch on every call, so calling it after width
 * and height change redraws with the new column count.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.FenveliaMobil;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    /// <summary>
    /// The main page's state and its main menu: the tiles are the favourites first, then one tile
    /// for each group that holds at least one entry the user's parameters turn on
    /// (GetAltMenuItem). A group tile opens its entries in a MenuSecimi (anamenu_OnClicked).
    /// </summary>
    public partial class AnaSayfa : ContentPage
    {
        /// <summary>
        /// The last known page size. Both are zero until set, so 0 &gt; 0 is false and the first
        /// drawing uses two columns.
        /// </summary>
        double width = 0;
        double height = 0;

        /// <summary>
        /// Keys of the favourite entries, whose tiles come first in this order; filled by
        /// MenuFavorilerDosyayadanOku in the constructor.
        /// </summary>
        List<string> AnaMenuFavoriler = new List<string>();

        string GuncellemeSonrasiIslem;
        string GuncellemeSonrasiHangiRapor;
        enum_GenelEvrakTipleri GuncellemeSonrasiEvrakTipi;
        bool GuncellemeSonrasiVerilenTeklifMi;

        public AnaSayfa()
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            v_navigasyon.AltBaslikText = AppBase._KullaniciAdi;
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;
            v_navigasyon.OnGuncelleClicked += Navigasyon_OnGuncelleClicked;

            // The favourites must be loaded before EkranGuncelle, which places them first.
            MenuFavorilerDosyayadanOku();
            ZiyaretKontrolu();
            EkranGuncelle();
        }

        void EkranGuncelle()
        {
            List<AnaMenuItem> AnaMenu = new List<AnaMenuItem>();

            // A favourite key for which GetAltMenuItem returns null adds no tile. An entry that is
            // a favourite also still appears inside its group.
            foreach (string Tag in AnaMenuFavoriler)
            {
                AnaMenuItem favori = GetAltMenuItem(Tag);

                if (favori != null)
                    AnaMenu.Add(favori);
            }

            // Groups follow the favourites in this fixed order. For each group, the first string
            // is its title and the second its key, and the remaining strings are its entries.
            AnaMenuGrubuEkle(AnaMenu, AnaMenuItem.MenuTipi.Anaekran, AppResource.anamenu_cari, "cari",
                "cari_detayi", "cari_yeni_cari_olustur", "hareket_gormeyen_cariler");
            AnaMenuGrubuEkle(AnaMenu, AnaMenuItem.MenuTipi.Anaekran, "Stok", "stok",
                "stok_detayi", "stok_fiyat_gor_kamera", "stok_envanter_analizi");
            AnaMenuGrubuEkle(AnaMenu, AnaMenuItem.MenuTipi.Anaekran, AppResource.anamenu_temsilci, "temsilci",
                "temsilci_gune_basla", "temsilci_gunu_bitir", "temsilci_ziyarete_basla", "temsilci_ziyareti_bitir", "temsilci_raporu");
            AnaMenuGrubuEkle(AnaMenu, AnaMenuItem.MenuTipi.Kayit, "Evrak Girişi", "evrak_girisi",
                "alinan_siparis", "verilen_teklif", "proforma_siparis", "verilen_siparis", "satis_faturasi", "satis_irsaliyesi",
                "alis_faturasi", "alis_irsaliyesi", "satis_kontrollu_iade_alis_faturasi", "alis_iade_talep", "satis_iade_talep",
                "alis_iade_talep_faturalastirma", "alinan_siparis_karsilama", "verilen_siparis_karsilama", "siparis_onaylama",
                "verilen_siparis_onaylama", "proforma_siparis_onaylama", "verilen_proforma_siparis_onaylama", "satin_alma_talebi",
                "muhur_ve_palet_ile_mal_kabulu", "depolar_arasi_siparis", "depolar_arasi_sevk", "depolar_arasi_nakliye",
                "depolar_arasi_nakliye_onaylama", "raf_transferi", "stok_virman_fisi", "sarf_cikisi_depo_fisi", "sayim_girisi_depo_fisi",
                "sayim_sonuclari_giris_fisi", "barkod_kontrollu_fatura_onaylama", "stok_etiketi_yazdirma", "stok_etiket_basimi",
                "tahsilat_makbuzu", "tediye_makbuzu", "masraf_fisi");
            AnaMenuGrubuEkle(AnaMenu, AnaMenuItem.MenuTipi.Rapor, AppResource.genel_rapor, "raporlar",
                "satis_analizi", "siparis_analizi", "yapilacak_tahsilatlar_analizi", "kasa_durum_analizi", "banka_durum_analizi");
            AnaMenuGrubuEkle(AnaMenu, AnaMenuItem.MenuTipi.Anaekran, "Diğer İşlemler", "guncelle",
                "bilgi_guncelle", "stok_fotograf_guncelle", "form_dosyasi_guncelle", "kayit_hikayesi", "veritabani_kontrolu");

            // Two columns upright, three on a wide screen; tiles fill row by row.
            int kolonsayisi = width > height ? 3 : 2;

            // The children and both definition collections are replaced, so repeated calls do not
            // pile up old tiles or columns.
            grid_anamenu.Children.Clear();
            grid_anamenu.ColumnDefinitions = new ColumnDefinitionCollection();
            grid_anamenu.RowDefinitions = new RowDefinitionCollection();

            for (int i = 0; i < kolonsayisi; i++)
                grid_anamenu.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            for (int i = 0; i < AnaMenu.Count; i++)
            {
                AnaMenuGorunum item_view = new AnaMenuGorunum(AnaMenu[i]);
                item_view.OnClicked += anamenu_OnClicked;
                item_view.OnFavoriClicked += anamenu_OnFavoriClicked;

                // Tile i goes to column i % kolonsayisi and row i / kolonsayisi. With three
                // columns, the seventh tile (i = 6) lands at column 0, row 2.
                grid_anamenu.Children.Add(item_view, i % kolonsayisi, i / kolonsayisi);
            }
        }

        /// <summary>
        /// Adds a group tile holding the entries of the given keys that GetAltMenuItem builds; a
        /// group with none of them turned on is left out.
        /// </summary>
        void AnaMenuGrubuEkle(List<AnaMenuItem> AnaMenu, AnaMenuItem.MenuTipi Tipi, string Baslik, string Tag, params string[] AltMenuler)
        {
            // The group tile gets an empty second argument and the fixed colour 1d3a4f; its
            // entries are collected into _Items below.
            AnaMenuItem grup = new AnaMenuItem(Tipi, "", Baslik, Tag, Color.FromHex("1d3a4f"), true, false);

            foreach (string AltMenu in AltMenuler)
            {
                AnaMenuItem item = GetAltMenuItem(AltMenu);

                if (item != null)
                    grup._Items.Add(item);
            }

            // A group with no entries built is dropped, so the user sees no tile for it.
            if (grup._Items.Count > 0)
                AnaMenu.Add(grup);
        }

        void BarkodFocus()
        {
            e_barkod.Focus();
        }
    }
}
