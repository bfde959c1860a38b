/*
 * Shows the header fields of a document being entered as a scrollable list of caption and value
 * rows. Each tap on a value opens an editor for that field. The constructor stores the owning
 * EvrakGirisi and a layout, then builds the whole grid at once. Which rows exist depends on the
 * document held in the owner's _evrak field. Each value label is kept in a field so the rest of
 * the class can write into it. The caption labels are not kept.
 */
using System;
using Fenvelia.Mikro;
using Fenvelia.Mikro.Evraklar;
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
        /// InitView reads this owner's _evrak to decide which rows to build, so the field must be
        /// set before InitView runs.
        /// </summary>
        EvrakGirisi _evrakgirisi;
        /// <summary>
        /// The caller's layout is kept for the class's other members. InitView itself does not use
        /// it.
        /// </summary>
        AbsoluteLayout _anayapi;
        GetNakliyedekiUrunlerTask task_nakliyedeki_urunler;
        /// <summary>
        /// The two assignments must come before InitView. Otherwise the first line of InitView
        /// dereferences a null _evrakgirisi and throws.
        /// </summary>
        public EvrakGirisiDetay(EvrakGirisi evrakgirisi, AbsoluteLayout anayapi)
        {
            _evrakgirisi = evrakgirisi;
            _anayapi = anayapi;
            InitView();
        }

        /// <summary>
        /// These are the right-hand value labels, each returned by Satir. The caption next to each
        /// one lives only inside the grid.
        /// </summary>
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
        /// The ten description rows are built for every document type. Each has its own tap
        /// handler.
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

        /// <summary>
        /// l_ihracatkodu is one field used for two captions. It holds the import code row for
        /// purchases and the export code row for everything else.
        /// </summary>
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
        DatePicker dp_matbubelgetarihi, dp_bitiszamani, dp_baslamazamani, dp_asilteslimtarihi, dp_belgetarihi, dp_evraktarihi, dp_teslimtarihi, dp_odemeplani;

        /// <summary>
        /// Builds the header as one two-column grid: a caption and, beside it, the value label that
        /// EkranGuncelle fills and whose tap opens the field's editor (each handler checks its own
        /// right). Rows that do not belong to the document type are not built, so their labels stay
        /// null and their updaters skip them: the target and transit warehouses for transfers, the
        /// label rows for label printing, the e-waybill rows for a sales waybill with e-waybill on.
        /// </summary>
        void InitView()
        {
            // The document is read once. Its GetSatisAlis and evraktipi decide every optional
            // block below.
            Evrak evrak = _evrakgirisi._evrak;
            // With no column spacing, the caption and value sit flush and their shared background
            // reads as one band. The 1-unit row spacing leaves a thin line between bands.
            Grid grid = new Grid { ColumnSpacing = 0, RowSpacing = 1 };
            // The caption column is fixed at 150 units, so long captions wrap inside it. The value
            // column takes all remaining width.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150, GridUnitType.Absolute) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // The local function captures this counter. It counts only rows actually built, and it
            // drives both the row index and the shading.
            int row = 0;

            // Satir adds an Auto-height row and places a caption in column 0 and a value label in
            // column 1. It attaches the given handler to the value label and returns that label
            // for the caller to store.
            Label Satir(string baslik, EventHandler tapped)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                // Shading alternates by built-row index: even rows get #F0F0F0, odd rows #E9E9E9.
                // Skipping an optional row shifts the shading of every row after it.
                Color arka = row % 2 == 0 ? Color.FromHex("#F0F0F0") : Color.FromHex("#E9E9E9");
                // InputTransparent lets taps on the caption pass through. Only the value label
                // carries a recognizer, so only it opens the editor. The caption is right-aligned
                // against the value, with " : " appended.
                Label l_baslik = new Label { InputTransparent = true, Margin = new Thickness(3, 0, 0, 0), Text = baslik + " : ", FontSize = 14, FontAttributes = FontAttributes.Italic, TextColor = Color.FromHex("#101010"), BackgroundColor = arka, HorizontalTextAlignment = TextAlignment.End, VerticalTextAlignment = TextAlignment.Center, MinimumHeightRequest = 40 };
                Label l_deger = new Label { Margin = new Thickness(0, 0, 3, 0), FontSize = 14, FontAttributes = FontAttributes.Bold, TextColor = Color.FromHex("#005d8d"), BackgroundColor = arka, VerticalTextAlignment = TextAlignment.Center, MinimumHeightRequest = 40 };
                // Each row gets its own recognizer, but the handler can be shared. The cari code
                // and cari title rows both attach Detayview_carikod_OnTapped.
                TapGestureRecognizer tap = new TapGestureRecognizer();
                tap.Tapped += tapped;
                l_deger.GestureRecognizers.Add(tap);
                Grid.SetRow(l_baslik, row);
                Grid.SetRow(l_deger, row);
                // The caption needs no SetColumn because a grid child defaults to column 0.
                Grid.SetColumn(l_deger, 1);
                grid.Children.Add(l_baslik);
                grid.Children.Add(l_deger);
                // The counter is advanced only after both labels are placed. This keeps row equal
                // to RowDefinitions.Count, so the next call lands on the newly added row.
                row++;
                return l_deger;
            }

            // The order of the Satir calls is the on-screen order from top to bottom.
            l_cari_kod = Satir(AppResource.evrakgirisi_cari_kodu, Detayview_carikod_OnTapped);
            // Tapping the title opens the same editor as tapping the code, since both refer to the
            // same current account.
            l_cari_unvan = Satir(AppResource.evrakgirisi_cari_unvani, Detayview_carikod_OnTapped);
            l_cari_adres = Satir("Adres", Detayview_cariadres_OnTapped);
            l_tarih = Satir("Tarih", Detayview_tarih_OnTapped);
            l_evrakseri = Satir(AppResource.evrakgirisi_evrak_seri, Detayview_evrakseri_OnTapped);
            l_evraksira = Satir(AppResource.evrakgirisi_evrak_sira, Detayview_evraksira_OnTapped);
            l_belgeno = Satir(AppResource.evrakgirisi_belge_no, Detayview_belgeno_OnTapped);
            l_belgetarihi = Satir("Belge tarihi", Detayview_belgetarihi_OnTapped);
            l_teslimtarihi = Satir(AppResource.evrakgirisi_teslim_tarihi, Detayview_teslimtarihi_OnTapped);
            l_firma = Satir(AppResource.evrakgirisi_firma_no, Detayview_firma_OnTapped);
            l_sube = Satir("Şube", Detayview_sube_OnTapped);
            l_kaynakdepo = Satir(AppResource.evrakgirisi_kaynak_depo, Detayview_kaynakdepo_OnTapped);
            // Only documents that are neither a sale nor a purchase get a target warehouse row.
            // The transit row is added only for the two warehouse-transfer types. For a transfer
            // fiche, the source, transit and target rows end up at indices 11, 12 and 13.
            if (evrak.GetSatisAlis == enum_SatisAlis.Diger)
            {
                if (evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi || evrak.evraktipi == enum_GenelEvrakTipleri.DepolarArasiNakliyeOnaylama)
                    l_nakliyedepo = Satir("Nakliye depo", Detayview_nakliyedepo_OnTapped);
                l_hedefdepo = Satir(AppResource.evrakgirisi_hedef_depo, Detayview_hedefdepo_OnTapped);
            }
            // The three label-printing rows come after the warehouse rows. They appear only for
            // stock label printing.
            if (evrak.evraktipi == enum_GenelEvrakTipleri.StokEtiketBasimi)
            {
                l_etiket_basimi_etiket_tipi = Satir("Etiket tipi", Detayview_etiket_tipi_OnTapped);
                l_etiket_basimi_basim_tipi = Satir("Basım tipi", Detayview_basim_tipi_OnTapped);
                l_etiket_basimi_etiket_adeti = Satir("Etiket adedi", Detayview_etiket_adedi_OnTapped);
            }
            l_fiyatlistesi = Satir(AppResource.evrakgirisi_fiyat_listesi, Detayview_fiyatlistesi_OnTapped);
            l_dovizcinsi = Satir(AppResource.evrakgirisi_doviz_cinsi, Detayview_dovizcinsi_OnTapped);
            l_kur = Satir("Kur", Detayview_kur_OnTapped);
            l_odemeplani = Satir("Ödeme planı", Detayview_odemeplani_OnTapped);
            l_kapamasekli = Satir("Kapama şekli", Detayview_kapamasekli_OnTapped);
            l_kapamahesapkodu = Satir(AppResource.evrakgirisi_kasa_banka_kodu, Detayview_kapamahesapkodu_OnTapped);
            l_normaliade = Satir("Normal / iade", Detayview_normaliade_OnTapped);
            l_ticaretturu = Satir("Ticaret türü", Detayview_ticaretturu_OnTapped);
            // Purchases get the import caption and handler. Every other kind, including Diger,
            // gets the export caption and handler, and both are stored in the same field.
            if (evrak.GetSatisAlis == enum_SatisAlis.Alis)
                l_ihracatkodu = Satir("İthalat kodu", Detayview_ithalatkodu_OnTapped);
            else
                l_ihracatkodu = Satir("İhracat kodu", Detayview_ihracatkodu_OnTapped);
            l_temsilci = Satir("Temsilci", Detayview_temsilci_OnTapped);
            l_teslimturu = Satir("Teslim türü", Detayview_teslimturu_OnTapped);
            l_proje = Satir(AppResource.evrakgirisi_proje, Detayview_proje_OnTapped);
            l_sorumlulukmerkezi = Satir(AppResource.evrakgirisi_sorumluluk_merkezi, Detayview_sorumlulukmerkezi_OnTapped);
            l_aciklama1 = Satir("Açıklama 1", Detayview_aciklama1_OnTapped);
            l_aciklama2 = Satir("Açıklama 2", Detayview_aciklama2_OnTapped);
            l_aciklama3 = Satir("Açıklama 3", Detayview_aciklama3_OnTapped);
            l_aciklama4 = Satir("Açıklama 4", Detayview_aciklama4_OnTapped);
            l_aciklama5 = Satir("Açıklama 5", Detayview_aciklama5_OnTapped);
            l_aciklama6 = Satir("Açıklama 6", Detayview_aciklama6_OnTapped);
            l_aciklama7 = Satir("Açıklama 7", Detayview_aciklama7_OnTapped);
            l_aciklama8 = Satir("Açıklama 8", Detayview_aciklama8_OnTapped);
            l_aciklama9 = Satir("Açıklama 9", Detayview_aciklama9_OnTapped);
            l_aciklama10 = Satir("Açıklama 10", Detayview_aciklama10_OnTapped);

            // The e-waybill block needs both conditions: a sales waybill and the user parameter
            // EIrsaliyeAktif read as true. The parameter is checked when InitView runs, so
            // changing it afterwards does not add or remove these rows in an already built view.
            if (evrak.evraktipi == enum_GenelEvrakTipleri.SatisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeAktif")._GetBoolean)
            {
                // These handlers follow the On…_Tapped naming, not Detayview_…. Their rows come
                // after the ten descriptions, so they always appear at the bottom of the list.
                l_eirsaliyesenaryo = Satir("E-irsaliye senaryo", OnEIrsaliyeSenaryo_Tapped);
                l_eirsaliyetipi = Satir("E-irsaliye tipi", OnEIrsaliyeTipi_Tapped);
                l_matbuevrakmi = Satir("Matbu evrak mı", OnMatbuEvrakMi_Tapped);
                l_matbubelgeno = Satir("Matbu belge no", OnMatbuBelgeNo_Tapped);
                l_matbutarihi = Satir("Matbu tarihi", OnMatbuBelgeTarihi_Tapped);
                l_sevkyetkilisi = Satir("Sevk yetkilisi", OnSevkyetkilisi_Tapped);
                l_asilteslimtarihi = Satir("Asıl teslim tarihi", OnAsilTeslimTarihi_Tapped);
                l_tasiyicifirmakodu = Satir("Taşıyıcı firma", OnTasiyiciFirmaKodu_Tapped);
                l_kargonumarasi = Satir("Kargo numarası", OnKargoNumarasi_Tapped);
                l_zincirtoptanci = Satir("Zincir toptancı", OnZincirToptanci_Tapped);
                l_zincirbayi = Satir("Zincir bayi", OnZincirBayi_Tapped);
                l_asamabilgisinumarasi = Satir("Aşama bilgisi no", OnAsamaBilgisiNumarasi_Tapped);
                l_tasimayontemi = Satir("Taşıma yöntemi", OnTasimaYontemi_Tapped);
                l_aractipi = Satir("Araç tipi", OnAracTipi_Tapped);
                l_guzergahkodu = Satir("Güzergah kodu", OnGuzergahKodu_Tapped);
                l_detaybilgi = Satir("Detay bilgi", OnDetayBilgi_Tapped);
                l_baslamazamani = Satir("Başlama zamanı", OnBaslamaZamani_Tapped);
                l_bitiszamani = Satir("Bitiş zamanı", OnBitisZamani_Tapped);
                l_sofor1adi = Satir("Şoför 1 adı", OnSofor1Adi_Tapped);
                l_sofor1soyadi = Satir("Şoför 1 soyadı", OnSofor1Soyadi_Tapped);
                l_sofor1tckn = Satir("Şoför 1 TCKN", OnSofor1TCKN_Tapped);
                l_sofor2adi = Satir("Şoför 2 adı", OnSofor2Adi_Tapped);
                l_sofor2soyadi = Satir("Şoför 2 soyadı", OnSofor2Soyadi_Tapped);
                l_sofor2tckn = Satir("Şoför 2 TCKN", OnSofor2TCKN_Tapped);
                l_aracplakasi = Satir("Araç plakası", OnAracPlakasi_Tapped);
                l_dorseplakasi1 = Satir("Dorse plakası 1", OnDorsePlakasi1_Tapped);
                l_dorseplakasi2 = Satir("Dorse plakası 2", OnDorsePlakasi2_Tapped);
            }

            // The page fills the rows (EkranHepsiniGuncelle) once every tab is built.
            Content = new ScrollView { Content = grid };
        }
    }
}
