/*
 * Builds the basket panel of the document entry screen: a header, an add row whose picker chooses
 * how items are added, three summary labels, and a ListView of basket rows, all read from the
 * document held by the owning EvrakGirisi. Tapping the plus image picks a path from the document
 * type and the picker index. That path either opens a popup (stock, package, collection, payment,
 * expense, shelf transfer) or copies the customer's last order or waybill into the basket. Tapping
 * a row stores its position in SepetGercekPozisyon and then offers edit or delete, so that field
 * is always set before either action runs.
 */
using Fenvelia.Mikro.Database;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Masraflar;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme;
using Fenvelia.Mikro.Tahsilatlar;
using Fenvelia.Mikro.Kasalar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.BedenHareketleri;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// Panel embedded in the EvrakGirisi page. Every popup it opens is recorded in
    /// EvrakGirisi.Popup. When a popup finishes, its completion handler here removes it from
    /// _anayapi, clears that slot and disposes it.
    /// </summary>
    public class EvrakGirisiSepet : ContentView
    {
        #region *********** Global Değişkenler - Enum - Yapı ***********

        /// <summary>
        /// Helper for the local settings database. It is opened just before each read or write of
        /// the saved add-mode index and closed straight after, so no connection stays open between
        /// calls.
        /// </summary>
        Fenvelia.Mikro.Database.Sqlite.SqliteHelper _dbhelper_Ayarlar;

        /// <summary>
        /// Basket position of the row last tapped, taken from SepetListItem.ListePozisyonu. Delete
        /// and edit both act on this value, which stays -1 until a row is tapped.
        /// </summary>
        public int SepetGercekPozisyon = -1;

        /// <summary>
        /// Owning page. Through it this panel reaches the document (_evrak), the popup slot, error
        /// display and the methods that add stock to the basket.
        /// </summary>
        EvrakGirisi _evrakgirisi;
        /// <summary>
        /// Root layout that popups sit on. Completion handlers remove their sender from its
        /// Children before disposing it.
        /// </summary>
        AbsoluteLayout _anayapi;

        /// <summary>
        /// Add-mode picker. Its item order must match the case numbers in
        /// I_arti_GestureRecognizer_Tapped. It is only created for document types that reach that
        /// switch.
        /// </summary>
        Picker p_ekleme_sekli;
        Image i_arti;
        Label l_satir_sayisi;
        Label l_toplam_miktar;
        Label l_barkod_okutma_sayisi;
        ListView lv_liste;

        #endregion

        #region *********** Constructor - Init - Dispose - Diğer ***********

        public EvrakGirisiSepet(EvrakGirisi evrakgirisi, AbsoluteLayout anayapi)
        {
            _dbhelper_Ayarlar = new SqliteHelper();

            _evrakgirisi = evrakgirisi;
            _anayapi = anayapi;
            InitView();
        }

        public void InitView()
        {
            StackLayout anastack = new StackLayout { Spacing = 0, Padding = new Thickness(0), Margin = new Thickness(0) };

            //Sepet Başlığı
            Label l_sepet = new Label { HorizontalOptions=new LayoutOptions(LayoutAlignment.Fill, true), HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = 20, BackgroundColor = Color.FromRgb(180, 135, 90), TextColor = Color.FromRgb(240, 230, 220), FontAttributes = FontAttributes.Bold, Text = AppResource.evrakgirisi_sepet };
            // Pallet documents (istif) use a different header text. For these documents, tapping a
            // row in Lv_liste_ItemSelected does nothing either.
            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.istif)
            {
                l_sepet.Text = "Paletler";
            }
            anastack.Children.Add(l_sepet);


            ScrollView scrol = new ScrollView();

            // Zebra flag for the summary rows. It starts false and flips after each label, so the
            // row-count label gets the default colours, the total label the zebra colours, and the
            // barcode label the default colours again. The picker is built before any flip and so
            // always gets the default colours. Text colours are the same in both styles; only the
            // background differs.
            bool bl_zebralabel = false;
            TextAlignment txta_horizontal = TextAlignment.End;
            TextAlignment txta_vertical = TextAlignment.Center;
            double dbl_fontsize = 12;
            Thickness th_margin = new Thickness(0, 0, 10, 0);
            FontAttributes fnta_atr = FontAttributes.Bold;

            Color clr_textdefault = Color.FromHex("#005d8d");
            Color clr_textzebra = Color.FromHex("#005d8d");
            Color clr_bckdefault = Color.FromHex("#F0F0F0");
            Color clr_bckzebra = Color.FromHex("#E9E9E9");

            //EKLEME YERİ
            if (_evrakgirisi._evrak.IsElleStokEklenebilir())
            {
                // Add row, shown only when stock may be added by hand. The plus image lives here,
                // so the tap handler can never run for documents that block manual adding.
                StackLayout sl_ekleme = new StackLayout { Spacing = 0, Orientation = StackOrientation.Horizontal };

                // Collections, expense slips, payments and shelf transfers have a single fixed add
                // path. They get no picker, and the tap handler checks these same four cases
                // before it reads the picker.
                if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.tahsilat && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.masraf_fisi &&
                    _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.tediye && !_evrakgirisi._evrak.RafTransferiMi)
                {
                    p_ekleme_sekli = new Picker { Margin = th_margin };
                    if (bl_zebralabel)
                    {
                        p_ekleme_sekli.TextColor = clr_textzebra;
                        p_ekleme_sekli.BackgroundColor = clr_bckzebra;
                    }
                    else
                    {
                        p_ekleme_sekli.TextColor = clr_textdefault;
                        p_ekleme_sekli.BackgroundColor = clr_bckdefault;
                    }
                    p_ekleme_sekli.Items.Clear();
                    // Index 0: standard stock selection. Index 1: package selection. Indexes 2 and
                    // 3: the last normal and proforma order. Indexes 4 and 5: call
                    // OnSepetArtiClickedSonIrsaliye with true and then false.
                    p_ekleme_sekli.Items.Add("Standart görünüm");
                    p_ekleme_sekli.Items.Add("Paket");
                    p_ekleme_sekli.Items.Add("Son normal sipariş");
                    p_ekleme_sekli.Items.Add("Son proforma sipariş");
                    p_ekleme_sekli.Items.Add("Son satış faturası");
                    p_ekleme_sekli.Items.Add("Son satış irsaliyesi");

                    // Restores the add mode chosen last time from the settings database. The read
                    // opens the helper with true; the save in P_ekleme_sekli_SelectedIndexChanged
                    // opens it with false.
                    _dbhelper_Ayarlar.Open(AppBase.GetAyarlarDbPath(), true);

                    int secili = AyarlarSqlite.GetStokEklemeListeSecenek(_dbhelper_Ayarlar.GetConnection());

                    _dbhelper_Ayarlar.Close();

                    // The saved index is applied before the change handler is attached. Restoring
                    // the value therefore does not trigger a write back to the database.
                    p_ekleme_sekli.SelectedIndex = secili;
                    p_ekleme_sekli.SelectedIndexChanged += P_ekleme_sekli_SelectedIndexChanged;

                    sl_ekleme.Children.Add(p_ekleme_sekli);
                }

                // The plus image fills the rest of the add row. Its tap handler sends the user
                // down the add path that matches the document type and the picker choice.
                i_arti = new Image { HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true), BackgroundColor = Color.FromHex("#9aaba6"), HeightRequest = 50, Aspect = Aspect.AspectFit, Source = "v3_arti.png" };
                TapGestureRecognizer gestureButton10 = new TapGestureRecognizer();
                gestureButton10.Tapped += I_arti_GestureRecognizer_Tapped;
                i_arti.GestureRecognizers.Add(gestureButton10);
                sl_ekleme.Children.Add(i_arti);
                anastack.Children.Add(sl_ekleme);
            }

            // The three summary labels share alignment, font and margin. They start without text;
            // EkranGuncelle fills them and hides any whose value is zero.
            l_satir_sayisi = new Label { Margin = th_margin, HorizontalTextAlignment = txta_horizontal, VerticalTextAlignment = txta_vertical, FontSize = dbl_fontsize, FontAttributes = fnta_atr };
            if (bl_zebralabel)
            {
                l_satir_sayisi.TextColor = clr_textzebra;
                l_satir_sayisi.BackgroundColor = clr_bckzebra;
            }
            else
            {
                l_satir_sayisi.TextColor = clr_textdefault;
                l_satir_sayisi.BackgroundColor = clr_bckdefault;
            }
            anastack.Children.Add(l_satir_sayisi);
            if (bl_zebralabel) bl_zebralabel = false; else bl_zebralabel = true;

            l_toplam_miktar = new Label { Margin = th_margin, HorizontalTextAlignment = txta_horizontal, VerticalTextAlignment = txta_vertical, FontSize = dbl_fontsize, FontAttributes = fnta_atr };
            if (bl_zebralabel)
            {
                l_toplam_miktar.TextColor = clr_textzebra;
                l_toplam_miktar.BackgroundColor = clr_bckzebra;
            }
            else
            {
                l_toplam_miktar.TextColor = clr_textdefault;
                l_toplam_miktar.BackgroundColor = clr_bckdefault;
            }
            anastack.Children.Add(l_toplam_miktar);
            if (bl_zebralabel) bl_zebralabel = false; else bl_zebralabel = true;

            l_barkod_okutma_sayisi = new Label { Margin = th_margin, HorizontalTextAlignment = txta_horizontal, VerticalTextAlignment = txta_vertical, FontSize = dbl_fontsize, FontAttributes = fnta_atr };
            if (bl_zebralabel)
            {
                l_barkod_okutma_sayisi.TextColor = clr_textzebra;
                l_barkod_okutma_sayisi.BackgroundColor = clr_bckzebra;
            }
            else
            {
                l_barkod_okutma_sayisi.TextColor = clr_textdefault;
                l_barkod_okutma_sayisi.BackgroundColor = clr_bckdefault;
            }
            anastack.Children.Add(l_barkod_okutma_sayisi);
            if (bl_zebralabel) bl_zebralabel = false; else bl_zebralabel = true;

            // Basket list. Rows have uneven heights because each EvrakGirisiSepetCell shows or
            // hides fields according to the settings gathered below.
            lv_liste = new ListView { VerticalOptions=new LayoutOptions(LayoutAlignment.Fill, true) };
            lv_liste.ItemSelected += Lv_liste_ItemSelected;

            // Display settings are read once here from user parameters and the document. One
            // instance is shared by every cell the template creates, so a parameter changed later
            // only takes effect once InitView runs again.
            SepetListelemeSettings sepetsettings = new SepetListelemeSettings();
            sepetsettings.EvrakTipi = _evrakgirisi._evrak.evraktipi;
            sepetsettings.YeniKayit = _evrakgirisi._evrak.yenikayit;
            sepetsettings.KdvDahilGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVDahilGoster")._GetBoolean;
            sepetsettings.SepetKodGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKodGoster")._GetBoolean;
            sepetsettings.SepetIsimGoster = AppBase.KullaniciParametreleri._GetParametre("SepetIsimGoster")._GetBoolean;
            sepetsettings.SepetFotoGoster = AppBase.KullaniciParametreleri._GetParametre("SepetFotoGoster")._GetBoolean;
            sepetsettings.SepetBrutFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("SepetBrutFiyatGoster")._GetBoolean;
            sepetsettings.SepetIskontoBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("SepetIskontoBilgisiGoster")._GetBoolean;
            sepetsettings.SepetNetFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("SepetNetFiyatGoster")._GetBoolean;
            sepetsettings.SepetMiktarGoster  = AppBase.KullaniciParametreleri._GetParametre("SepetMiktarGoster")._GetBoolean;
            sepetsettings.SepetKiloGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKiloGoster")._GetBoolean;
            sepetsettings.SepetToplamTutarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetToplamTutarGoster")._GetBoolean;
            sepetsettings.SepetTeslimMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetTeslimMiktarGoster")._GetBoolean;
            sepetsettings.SepetKalanMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKalanMiktarGoster")._GetBoolean;
            sepetsettings.SepetCekDetayGoster = AppBase.KullaniciParametreleri._GetParametre("SepetCekDetayGoster")._GetBoolean;
            sepetsettings.SepetKdvBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("SepetKdvBilgisiGoster")._GetBoolean;
            sepetsettings.RafSecimineUygun = _evrakgirisi._evrak.IsRafSecimineUygun();
            sepetsettings.RafTakibiAktif = AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean;

            lv_liste.HasUnevenRows = true;
            // The template builds a new EvrakGirisiSepetCell for each row. Every cell gets the
            // same sepetsettings object captured by this lambda.
            lv_liste.ItemTemplate = new DataTemplate(() =>
            {
                return new EvrakGirisiSepetCell(sepetsettings);
            });

            anastack.Children.Add(lv_liste);

            Content = anastack;

            // InitView ends by filling the labels and list, so the panel shows the current basket
            // as soon as it is built.
            EkranGuncelle();
        }

        /// <summary>
        /// Refreshes the summary labels and the row list from the document. Call it after anything
        /// that changes the basket, so the display matches the document.
        /// </summary>
        public void EkranGuncelle()
        {
            // Clearing ItemsSource first makes the assignment at the end count as a change, even
            // when GetSepetListItems returns the same collection object as before.
            lv_liste.ItemsSource = null;

            int kalemsayisi = _evrakgirisi._evrak.GetKalemSayisi();
            // Row count: the label is hidden when the basket is empty. For example, 4 lines show
            // the resource text followed by " : 4".
            if (kalemsayisi > 0)
            {
                l_satir_sayisi.IsVisible = true;
                l_satir_sayisi.Text = AppResource.evrakgirisi_satir_sayisi + " : " + kalemsayisi.ToString();
            }
            else
                l_satir_sayisi.IsVisible = false;

            double toplammiktar = _evrakgirisi._evrak.GetToplamMiktar();
            // Total quantity: the label is hidden for zero and for any negative total, because
            // only values above zero are shown.
            if (toplammiktar > 0)
            {
                l_toplam_miktar.IsVisible = true;
                l_toplam_miktar.Text = AppResource.evrakgirisi_toplam_miktar + " : " + toplammiktar.ToString();
            }
            else
                l_toplam_miktar.IsVisible = false;

            //Barkod okuma sayısını yaz
            int basarilismiktar = _evrakgirisi._evrak.Parametreler.BarkodOkumaSayisiBasarili;
            // The barcode label appears when either counter is non-zero. For example, 12
            // successful and 3 failed reads give "<text> : 12 (3 <failed>)". With no failures, the
            // bracket part is left off.
            int basarisizmiktar = _evrakgirisi._evrak.Parametreler.BarkodOkumaSayisiBasarisiz;
            if (basarilismiktar != 0 || basarisizmiktar != 0)
            {
                l_barkod_okutma_sayisi.IsVisible = true;
                l_barkod_okutma_sayisi.Text = AppResource.evrakgirisi_barkod_okuma_sayisi + " : " + basarilismiktar.ToString();
                if (basarisizmiktar != 0) l_barkod_okutma_sayisi.Text = l_barkod_okutma_sayisi.Text + " (" + basarisizmiktar.ToString() + " " + AppResource.genel_basarisiz + ")";
            }
            else
                l_barkod_okutma_sayisi.IsVisible = false;

            // The list is bound last, after the labels are set, so both show the same state of the
            // document.
            lv_liste.ItemsSource = _evrakgirisi._evrak.GetSepetListItems();
        }

        #endregion

        #region *********** Events ***********

        /// <summary>
        /// Saves the picker index to the settings database each time the user changes it. InitView
        /// reads it back the next time the panel is built.
        /// </summary>
        private void P_ekleme_sekli_SelectedIndexChanged(object sender, EventArgs e)
        {
            _dbhelper_Ayarlar.Open(AppBase.GetAyarlarDbPath(), false);
            AyarlarSqlite.SetStokEklemeListeSecenek(_dbhelper_Ayarlar.GetConnection(), p_ekleme_sekli.SelectedIndex);
            _dbhelper_Ayarlar.Close();
        }

        /// <summary>
        /// Opens the edit or delete menu for a tapped basket row, after the document-level checks
        /// below pass.
        /// </summary>
        private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null at the end of this handler fires ItemSelected again
            // with a null item. This return ends that second call.
            if (e.SelectedItem == null) return;

            if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.istif)
            {
                return; //Palet ürünlerine müdahale edilmeyecek
            }

            // A document with a promotion applied cannot be changed until the promotion is
            // cancelled. The plus image makes the same check.
            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                return;
            }

            if (!_evrakgirisi._evrak.IsEvrakDuzenlenebilir())
            {
                _evrakgirisi.HataGoster(AppResource.genel_hata, AppResource.evrakgirisi_evrak_kilitli_degistirilemez);
                return;
            }

            // The tapped row's basket position is saved here. The menu callback and SepetDuzenle
            // run later and read it from this field, not from the event.
            SepetGercekPozisyon = ((SepetListItem)e.SelectedItem).ListePozisyonu;

            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_islem_seciniz;
            // Editing is offered only for stock-type documents and not for sales-checked purchase
            // return invoices. Delete is always offered.
            if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.masraf_fisi && _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.tahsilat &&
                _evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.tediye && !_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi)
            {
                settings.liste.Add(new GenelList("duzenle", AppResource.genel_duzenle));
            }
            settings.liste.Add(new GenelList("sil", AppResource.genel_sil));
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = false;
            settings.KodGoster = false;
            settings.TextSize = 20;

            // Single-choice menu popup. Its selection goes to SepetActionSelected_OnItemSelected,
            // and cancel goes to the page's shared cancel handler.
            Gorunumler.Secim.GenelListSecimi popup = new Gorunumler.Secim.GenelListSecimi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = popup;
            popup.OnItemSelected += SepetActionSelected_OnItemSelected;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            popup.Show();

            // Clearing the selection lets the same row be tapped again to reopen the menu.
            lv_liste.SelectedItem = null;
        }

        #endregion

        #region *********** Sepet Action Selected ***********

        /// <summary>
        /// Handles the edit/delete menu. The popup is taken off the layout and out of the page's
        /// popup slot before the action runs, because editing opens a new popup into the same slot.
        /// </summary>
        private void SepetActionSelected_OnItemSelected(GenelListSecimi sender, String Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // MultiSelect is false, so the first selected item is the chosen action. Only "sil"
            // and "duzenle" can come from this menu.
            switch (SelectedItem[0].Kod)
            {
                case "sil":
                    // The user parameter decides whether deleting a line that came from a package
                    // also removes the rest of that package. A false return only shows a toast.
                    if (_evrakgirisi._evrak.DeleteSatir(SepetGercekPozisyon, AppBase.KullaniciParametreleri._GetParametre("PaketIleEklenenUrunSilinincePaketiSil")._GetBoolean, true) == false)
                    {
                        Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.evrakgirisi_ana_alt_ambar_yeterli_degil_islem_yapilamadi, TimeSpan.FromSeconds(2));
                    }
                    break;
                case "duzenle":
                    SepetDuzenle();
                    break;
            }

            // The menu popup is disposed once the action has been dispatched. The same disposal
            // pattern ends every completion handler in this class.
            sender.Dispose(); sender = null;
            GC.Collect();
        }

        #endregion

        #region *********** Stok Düzenleme ***********

        /// <summary>
        /// Opens the stock add popup pre-filled with the tapped row so the row can be edited. The
        /// row is taken out of the document first and added back through
        /// Stokekleme_OnStokSepeteEkle when the user saves.
        /// </summary>
        public void SepetDuzenle()
        {
            //Paketten eklenen ürün ise düzenlenemez!
            if (_evrakgirisi._evrak.GetStokEklemeBilgileri(SepetGercekPozisyon).paket_kodu != "" && AppBase.KullaniciParametreleri._GetParametre("PaketIleEklenenStokDuzenlenebilir")._GetBoolean == false)
            {
                // Lines added through a package (non-empty paket_kodu) can only be edited when the
                // PaketIleEklenenStokDuzenlenebilir parameter allows it.
                Acr.UserDialogs.UserDialogs.Instance.Toast("Paket ile eklenen ürünü düzenleyemezsiniz!", TimeSpan.FromSeconds(2));
                return;
            }

            if (_evrakgirisi._evrak.IsElleStokEklenebilir())
            {
                // Unit factors of 1 are the fallback for a row with no stock code. Such a row
                // keeps this blank Stok, and every unit converts one to one.
                Stok stk = new Stok();
                stk.sto_birim1_katsayi = 1;
                stk.sto_birim2_katsayi = 1;
                stk.sto_birim3_katsayi = 1;
                stk.sto_birim4_katsayi = 1;

                #region *** Dispose hatasından dolayı eski yerine aldım ***

                // The stock code and the add details are read while SepetGercekPozisyon still
                // points at this row. They must be read before DeleteSatir below removes it.
                string stokkodu = _evrakgirisi._evrak.GetStokKodu(SepetGercekPozisyon);
                if (stokkodu != "")
                {
                    stk = StokSqlite.GetStok(stokkodu, _evrakgirisi._evrak.GetToptanPerakende());
                }

                stk.ekleme_bilgileri = _evrakgirisi._evrak.GetStokEklemeBilgileri(SepetGercekPozisyon); //Bu bilgilerden yararlanıp güncelleme yap

                //Burada büyük bir sorunumuz var!!! Verileri alır almaz ekleme bilgilerini içeren satırı silmemiz lazım yoksa o satır silinmediği halde çıkan ürün zaten eklendi diyor çünkü aynı ürünü birden fazla alamazsınız!!!
                //Bu sorunu çözmek için şöyle bir şey düşündüm;
                //Stok ekleme sayfasına gelen verileri yedekleyip ekleme bilgilerini silip sayfadaki verileri gösterip daha sonra iptal tuşuna basarsa verileri yedekle ve ekleme bilgilerine ekle, kaydet tuşuna basarsa verileri yedekten silip sadece ekleme bilgileri içinden ekleme yapsın
                _evrakgirisi.evrak_yedek = Evrak.ReadFromByteArray(Evrak.WriteToByteArray(_evrakgirisi._evrak, 999));
                // The backup is taken before the delete, so it still holds the row. The row is
                // then removed without the package cascade, and the edit popup can add the product
                // again as new. Stokduzenleme_OnCancel hands the rollback to
                // EvrakGirisi.StokDuzenlemeGeriAl.
                _evrakgirisi._evrak.DeleteSatir(SepetGercekPozisyon, false, false);

                #endregion

                StokSepeteEklemeSettings settings = new StokSepeteEklemeSettings();

                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 95;
                settings.BaslikOzel = AppResource.evrakgirisi_stok_ekleme;

                // The final false argument and the pre-filled Stok set this popup up for editing.
                // Saving goes through the same handler used for new stock lines.
                StokSepeteEkleme popup = new StokSepeteEkleme(_evrakgirisi, _anayapi, settings, _evrakgirisi._evrak, stk, false);
                _evrakgirisi.Popup = popup;
                popup.OnCancel += Stokduzenleme_OnCancel;
                popup.OnStokSepeteEkle += Stokekleme_OnStokSepeteEkle;
                popup.Show();
            }
            else
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.genel_bu_islem_icin_yetkiniz_bulunmamakta, TimeSpan.FromSeconds(2));
        }

        //İptal tuşu
        private void Stokduzenleme_OnCancel()
        {
            // The page slot is cleared first. StokDuzenlemeGeriAl then undoes the edit, which
            // works from the evrak_yedek snapshot saved in SepetDuzenle.
            _evrakgirisi.Popup = null;
            _evrakgirisi.StokDuzenlemeGeriAl();
        }
        #endregion

        #region *********** Sepet Artı ***********

        /// <summary>
        /// Chooses the add path when the plus image is tapped. Promotion check first, then the
        /// fixed paths by document type, then the picker choice.
        /// </summary>
        private void I_arti_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
            if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
            {
                _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
                return;
            }

            // Collections, payments and expense slips always use their own entry popups, whatever
            // the picker shows. These types never create the picker.
            if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.tahsilat || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.masraf_fisi || _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.tediye))
            {
                OnSepetArtiClickedStandartGorunum();
                return;
            }

            // Shelf transfers also never create the picker, so they are routed out before
            // p_ekleme_sekli is read below.
            if (_evrakgirisi._evrak.RafTransferiMi)
            {
                OnSepetArtiClickedRafTransferi();
                return;
            }
            
            // At this point the document type was not excluded in InitView, so the picker exists.
            // Case numbers follow the order of the items added to it.
            switch (p_ekleme_sekli.SelectedIndex)
            {
                case 0:
                    OnSepetArtiClickedStandartGorunum();
                    break;
                case 1:
                    OnSepetArtiClickedPaket();
                    break;
                case 2:
                    OnSepetArtiClickedSonSiparis(enum_sip_tip.Normal_Siparis, enum_sip_cins.Satirlar);
                    break;
                case 3:
                    OnSepetArtiClickedSonSiparis(enum_sip_tip.Normal_Siparis, enum_sip_cins.Proforma);
                    break;
                case 4:
                    OnSepetArtiClickedSonIrsaliye(true);
                    break;
                case 5:
                    OnSepetArtiClickedSonIrsaliye(false);
                    break;
            }
        }

        /// <summary>
        /// Opens the entry popup that fits the document type: collection, payment, expense or stock
        /// selection. Adding is blocked while the document is fulfilling an order.
        /// </summary>
        public void OnSepetArtiClickedStandartGorunum()
        {
            if (_evrakgirisi._evrak.sipariskarsilamami == true)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.evrakgirisi_siparis_karsilanirken_sepete_urun_ekleyemezsiniz, TimeSpan.FromMilliseconds(200));
                return;
            }

            switch (_evrakgirisi._evrak.evraktipi)
            {
                case enum_GenelEvrakTipleri.tahsilat:
                    Tahsilat toplamtahsilat = new Tahsilat();
                    toplamtahsilat.evrak_dovizcinsi = _evrakgirisi._evrak.dovizcinsi;
                    // The cash box code depends on Getchagrupno. Groups 0, 1 and 2 map to three
                    // default cash box parameters. Any other value leaves the code as the new
                    // Tahsilat has it. The box's currency and the rate for DovizFiyatNo are then
                    // looked up from that code.
                    switch (_evrakgirisi._evrak.Getchagrupno())
                    {
                        case 0: //Chaalar tabındaki dövizler
                            toplamtahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKodu")._GetString;
                            break;
                        case 1:
                            toplamtahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKoduDoviz2")._GetString;
                            break;
                        case 2:
                            toplamtahsilat.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKoduDoviz3")._GetString;
                            break;
                    }
                    Fenvelia.Mikro.Kasalar.Kasa kasa_kt = KasaSqlite.GetKasa(toplamtahsilat.kasa_banka_kodu);
                    toplamtahsilat.kasabanka_dovizcinsi = kasa_kt.kas_doviz_cinsi;
                    toplamtahsilat.kasabanka_dovizcinsi_kur = KurSqlite.GetKur(toplamtahsilat.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

                    // The collection popup gets the prepared Tahsilat and the document. Its result
                    // goes to Tahsilatekleme_OnTahsilatEkleEkle, which adds it to the document.
                    TahsilatEkleme tahsilatekleme = new TahsilatEkleme(_evrakgirisi, _anayapi, AppResource.evrakgirisi_tahsilat_girisi, _evrakgirisi._evrak, toplamtahsilat);
                    _evrakgirisi.Popup = tahsilatekleme;
                    tahsilatekleme.OnTahsilatEkleEkle += Tahsilatekleme_OnTahsilatEkleEkle;
                    tahsilatekleme.OnCancel += _evrakgirisi.Popup_OnCancel;
                    tahsilatekleme.Show();
                    break;
                case enum_GenelEvrakTipleri.tediye:
                    // Payment entry repeats the collection setup with the same cash box choice. It
                    // uses the same TahsilatEkleme popup with its own title and a separate
                    // completion handler.
                    Tahsilat toplamtediye = new Tahsilat();
                    toplamtediye.evrak_dovizcinsi = _evrakgirisi._evrak.dovizcinsi;
                    switch (_evrakgirisi._evrak.Getchagrupno())
                    {
                        case 0: //Chaalar tabındaki dövizler
                            toplamtediye.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKodu")._GetString;
                            break;
                        case 1:
                            toplamtediye.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKoduDoviz2")._GetString;
                            break;
                        case 2:
                            toplamtediye.kasa_banka_kodu = AppBase.KullaniciParametreleri._GetParametre("DefaultNakitKasaKoduDoviz3")._GetString;
                            break;
                    }
                    Fenvelia.Mikro.Kasalar.Kasa kasa_td = KasaSqlite.GetKasa(toplamtediye.kasa_banka_kodu);
                    toplamtediye.kasabanka_dovizcinsi = kasa_td.kas_doviz_cinsi;
                    toplamtediye.kasabanka_dovizcinsi_kur = KurSqlite.GetKur(toplamtediye.kasabanka_dovizcinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

                    TahsilatEkleme tediyeekleme = new TahsilatEkleme(_evrakgirisi, _anayapi, "Tediye girişi", _evrakgirisi._evrak, toplamtediye);
                    _evrakgirisi.Popup = tediyeekleme;
                    tediyeekleme.OnTahsilatEkleEkle += Tediyeekleme_OnTahsilatEkleEkle;
                    tediyeekleme.OnCancel += _evrakgirisi.Popup_OnCancel;
                    tediyeekleme.Show();
                    break;
                case enum_GenelEvrakTipleri.masraf_fisi:
                    // Expense entry starts from an empty Masraf. The popup fills it and passes it
                    // to Masrafekleme_OnMasrafEkle.
                    Masraf masraf = new Masraf();
                    MasrafEkleme masrafekleme = new MasrafEkleme(_evrakgirisi, _anayapi, AppResource.evrakgirisi_masraf_girisi, masraf);
                    _evrakgirisi.Popup = masrafekleme;
                    masrafekleme.OnMasrafEkle += Masrafekleme_OnMasrafEkle;
                    masrafekleme.OnCancel += _evrakgirisi.Popup_OnCancel;
                    masrafekleme.Show();
                    break;
                default:
                    // Resets the app-wide stock listing state (option, group, sub-group) to the
                    // user defaults before each selection. Enum.Parse throws if the stored option
                    // name does not match enum_StokListelemeSecenekleri.
                    AppBase.StokListelemeSecenek = (enum_StokListelemeSecenekleri)Enum.Parse(typeof(enum_StokListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultSecenek")._GetString);
                    AppBase.StokListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifGrup")._GetString;
                    AppBase.StokListelemeAktifAltGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifAltGrup")._GetString;
                    // Stock quantities are shown for the document's source depot. When
                    // EvrakIcindeStokDepoFarkliOlsun is on, the fixed depot number from the
                    // parameters is used instead.
                    int depono = _evrakgirisi._evrak.KaynakDepo.dep_no;
                    if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
                    {
                        depono = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
                    }

                    StokSecimiSettings settings = new StokSecimiSettings();

                    settings.GenislikYuzdesi = 95;
                    settings.YukseklikYuzdesi = 95;
                    settings.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
                    settings.SiralamaSekli = (enum_StokSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("StokAramaVarsayilanSiralamaSekli")._GetInt;
                    settings.AlisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                    settings.SatisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                    settings.DigerFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                    settings.StokListelemeDepoMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoMiktarGoster")._GetBoolean;
                    settings.StokListelemeIskontoBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIskontoBilgisiGoster")._GetBoolean;
                    settings.StokListelemeAcikSiparisMiktariGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeAcikSiparisMiktariGoster")._GetBoolean;
                    settings.ListelemeStokKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKoduGoster")._GetBoolean;
                    settings.ListelemeStokIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokIsmiGoster")._GetBoolean;
                    settings.StokListelemeIkinciFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatGoster")._GetBoolean;
                    settings.StokListelemeUcuncuFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatGoster")._GetBoolean;
                    settings.ListelemeStokYabanciIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokYabanciIsmiGoster")._GetBoolean;
                    settings.ListelemeStokKisaIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKisaIsmiGoster")._GetBoolean;
                    settings.StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
                    settings.ToplamDepoMiktarindanCikartilacakDepolar = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
                    settings.DepoMiktarEksileriSifirGoster = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean;
                    settings.DepoMiktarGosterimSekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;
                    settings.StokListelemeOlmayanStokKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOlmayanStokKirmiziGoster")._GetBoolean;
                    settings.StokListelemeFiyatCins = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatCins")._GetString;
                    settings.StokListelemeFiyatKDVBilgiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVBilgiGoster")._GetBoolean;
                    settings.StokListelemeFiyatKDVDahilGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVDahilGoster")._GetBoolean;
                    settings.StokListelemeIkinciFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatListeNo")._GetInt;
                    settings.StokListelemeIkinciFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatIsim")._GetString;
                    settings.StokListelemeUcuncuFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatListeNo")._GetInt;
                    settings.StokListelemeUcuncuFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatIsim")._GetString;
                    settings.FullTextKullan = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFullTextKullan")._GetBoolean;
                    settings.BarkodlardaAra = AppBase.KullaniciParametreleri._GetParametre("StokAramaBarkodlardaAra")._GetBoolean;
                    settings.WebSayfasinagonderileceklermi = (enum_StokListelemeWebSayfasinaGonderilecek)AppBase.KullaniciParametreleri._GetParametre("StokListelemeWebSayfasinaGonderilecek")._GetInt;
                    settings.depono = depono;
                    // Price list, customer, date, sales/purchase direction, payment plan and
                    // retail mode come from the document. This lets the selection popup show the
                    // prices the document will use.
                    settings.fiyatlistesi = _evrakgirisi._evrak.FiyatListesi;
                    settings.cari = _evrakgirisi._evrak.cari;
                    settings.fiyattarih = _evrakgirisi._evrak.EvrakTarihi;
                    settings.evraksatisalis = _evrakgirisi._evrak.GetSatisAlis;
                    settings.odeme_plani = _evrakgirisi._evrak.odemeplani;
                    settings.evraktipi = _evrakgirisi._evrak.evraktipi;
                    settings.toptan_perakende = _evrakgirisi._evrak.GetToptanPerakende();

                    StokSecimi stoksecim = new StokSecimi(_evrakgirisi, _anayapi, settings);
                    _evrakgirisi.Popup = stoksecim;
                    stoksecim.OnStokSelected += stoksecimi_OnStokSelected;
                    stoksecim.OnCancel += _evrakgirisi.Popup_OnCancel;
                    stoksecim.Show();
                    break;
            }
        }

        /// <summary>
        /// Adds the entered expense to the document after the popup has been removed and the page's
        /// popup slot cleared.
        /// </summary>
        private void Masrafekleme_OnMasrafEkle(MasrafEkleme sender, Masraf masraf)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            _evrakgirisi._evrak.AddMasraf(masraf);

            sender.Dispose(); sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Payment and collection both end in AddTahsilat. Only the handler wired to the popup
        /// differs.
        /// </summary>
        private void Tediyeekleme_OnTahsilatEkleEkle(TahsilatEkleme sender, Tahsilat tahsilat)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            _evrakgirisi._evrak.AddTahsilat(tahsilat);

            sender.Dispose(); sender = null;
            GC.Collect();
        }

        private void Tahsilatekleme_OnTahsilatEkleEkle(TahsilatEkleme sender, Tahsilat tahsilat)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            _evrakgirisi._evrak.AddTahsilat(tahsilat);

            sender.Dispose(); sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Handles a product chosen in stock selection. A MalFazlasiSecimi of 0 opens the normal
        /// add popup. Any other value adds a paid line and a free-goods line directly, without a
        /// popup.
        /// </summary>
        private void stoksecimi_OnStokSelected(StokSecimi sender, String Tag, StokListItem SelectedItem)
        {
            if (SelectedItem.MalFazlasiSecimi == 0)
            {
                StokSepeteEklemeSettings settings = new StokSepeteEklemeSettings();

                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 95;
                settings.BaslikOzel = AppResource.evrakgirisi_stok_ekleme;

                // New line: the stock code and order unit come from the chosen item. Size
                // movements and serial numbers start as empty lists. The numbers passed here are
                // starting values for the popup.
                StokSepeteEkleme popup = new StokSepeteEkleme(_evrakgirisi, _anayapi, settings, _evrakgirisi._evrak, SelectedItem.sto_kod, SelectedItem.sto_al_sip_birim, new List<BEDEN_HAREKETLERI>(), "", 1, new List<Fenvelia.Mikro.Stoklar.StokSerino.STOK_SERINO_TANIMLARI>(), 1, "");
                _evrakgirisi.Popup = popup;
                popup.OnCancel += _evrakgirisi.Popup_OnCancel;
                popup.OnStokSepeteEkle += Stokekleme_OnStokSepeteEkle;
                popup.Show();
            }
            else
            {
                try
                {
                    string sAciklama = "";
                    // The free-goods terms are read from the short name when
                    // OtomatikMalFazlasiAlani is 1 and from the foreign name otherwise.
                    if (AppBase.KullaniciParametreleri._GetParametre("OtomatikMalFazlasiAlani")._GetInt == 1)
                    {
                        sAciklama = SelectedItem.sto_kisa_ismi;
                    }
                    else
                    {
                        sAciklama = SelectedItem.sto_yabanci_isim;
                    }
                    // The first two characters are skipped. The rest is split on commas, and
                    // MalFazlasiSecimi picks one entry (1-based). For example, if the rest is
                    // "10+1,20+3" and the choice is 2, "20+3" gives a paid quantity of 20 and a
                    // free quantity of 3.
                    var serisecimi = sAciklama.Substring(2).Split(',');
                    var serisecimistr = serisecimi[SelectedItem.MalFazlasiSecimi - 1];
                    var miktar = serisecimistr.Split('+');
                    // If the text is too short, has too few entries or has no '+', then Substring,
                    // the index or double.Parse throws. The catch below then ends the handler
                    // before anything is added. double.Parse uses the current culture.
                    double miktar1 = double.Parse(miktar[0]);
                    double miktar2 = double.Parse(miktar[1]);

                    var sepeteeklenecekstoklistesi = new List<Stok>();

                    // Price sources depend on whether the document is a purchase, a sale or other.
                    // The string "0" stays in use if GetSatisAlis matches none of the three.
                    string fiyatkaynaklari = "0";
                    switch (_evrakgirisi._evrak.GetSatisAlis)
                    {
                        case enum_SatisAlis.Alis:
                            fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                            break;
                        case enum_SatisAlis.Satis:
                            fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                            break;
                        case enum_SatisAlis.Diger:
                            fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                            break;
                    }
                    var stokFiyatKaynaklariList = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatUtility.GetFiyatKaynaklariList(fiyatkaynaklari);

                    // Paid line: a fresh Stok is priced for the document's customer, depot, date
                    // and payment plan, with a unit pointer of 1. SatirBirlestir is false, so it
                    // is kept apart from the free-goods line.
                    sepeteeklenecekstoklistesi.Add(StokSqlite.GetStok(SelectedItem.sto_kod, _evrakgirisi._evrak.GetToptanPerakende()));
                    sepeteeklenecekstoklistesi[0].ekleme_bilgileri.SatirBirlestir = false;
                    sepeteeklenecekstoklistesi[0].ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(StokSqlite.GetStok(SelectedItem.sto_kod, _evrakgirisi._evrak.GetToptanPerakende()), SelectedItem.vergi_pntr,
                        _evrakgirisi._evrak.FiyatListesi.sfl_sirano, _evrakgirisi._evrak.FiyatListesi.sfl_kdvdahil, _evrakgirisi._evrak.cari.cari_kod, 1,
                        _evrakgirisi._evrak.cari.cari_Ana_cari_kodu, _evrakgirisi._evrak.cari.cari_satis_isk_kod, _evrakgirisi._evrak.KaynakDepo.dep_no,
                        _evrakgirisi._evrak.EvrakTarihi, stokFiyatKaynaklariList, AppBase._vergitanimlari, _evrakgirisi._evrak.odemeplani);
                    sepeteeklenecekstoklistesi[0].ekleme_bilgileri.Miktar = miktar1;

                    // The free-goods line is a deep copy made by serialising and reading back, so
                    // changing its discounts and quantity leaves the paid line in sepeteeklenecekstoklistesi[0]
                    // untouched.
                    var secilistoklar = Stok.ReadFromByteArray(Stok.WriteToByteArray(sepeteeklenecekstoklistesi[0], 999));
                    secilistoklar.ekleme_bilgileri.SatirBirlestir = false;
                    secilistoklar.ekleme_bilgileri.SepetteMevcutMuKontroluYap = false;
                    // Mode 0 makes the copy free with a 100 percent first discount. Any other mode
                    // sets the gross price to the MalFazlasiBedelsizOzelFiyat parameter and clears
                    // all six discounts.
                    if (AppBase.KullaniciParametreleri._GetParametre("MalFazlasiBedelsizYapmaSekli")._GetInt == 0)
                    {
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 0; secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 100;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;
                    }
                    else
                    {
                        secilistoklar.ekleme_bilgileri.BirimFiyat.FiyatBrut = AppBase.KullaniciParametreleri._GetParametre("MalFazlasiBedelsizOzelFiyat")._GetDouble;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 0; secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;
                        secilistoklar.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;
                    }
                    secilistoklar.ekleme_bilgileri.Miktar = miktar2;
                    sepeteeklenecekstoklistesi.Add(secilistoklar);

                    // Both lines carry the document's project and responsibility centre codes, as
                    // every bulk add in this class does.
                    foreach (Stok secilistok in sepeteeklenecekstoklistesi)
                    {
                        secilistok.ekleme_bilgileri.proje_kodu = _evrakgirisi._evrak.proje.pro_kodu;
                        secilistok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrakgirisi._evrak.sorumlulukmerkezi.som_kod;
                    }

                    // The pair goes through the page's stock-quantity check, not through
                    // SepeteUrunEkle. The same message is used as both title and text of the
                    // confirmation.
                    _evrakgirisi.SepetMevcutMiktarKontroluYap(sepeteeklenecekstoklistesi, false);

                    _evrakgirisi.HataGoster(AppResource.evrakgirisi_urunler_sepete_eklendi, AppResource.evrakgirisi_urunler_sepete_eklendi);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Shelf transfer version of stock selection. It always opens the shelf transfer add popup,
        /// with the same start values used for a normal line.
        /// </summary>
        private void stoksecimi_OnStokSelectedRafTransferi(StokSecimi sender, String Tag, StokListItem SelectedItem)
        {
            StokSepeteEklemeSettings settings = new StokSepeteEklemeSettings();

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.BaslikOzel = AppResource.evrakgirisi_stok_ekleme;

            StokSepeteEklemeRafTransfer popup = new StokSepeteEklemeRafTransfer(_evrakgirisi, _anayapi, settings, _evrakgirisi._evrak, SelectedItem.sto_kod, SelectedItem.sto_al_sip_birim, new List<BEDEN_HAREKETLERI>(), "", 1, new List<Fenvelia.Mikro.Stoklar.StokSerino.STOK_SERINO_TANIMLARI>(), 1, "");

            _evrakgirisi.Popup = popup;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            // On save, the popup returns the stock together with the outgoing and incoming shelf
            // codes, which Stokekleme_OnStokSepeteEkleRafTransfer turns into two lines.
            popup.OnStokSepeteEkle += Stokekleme_OnStokSepeteEkleRafTransfer;
            popup.Show();
        }

        #region *** Fonksiyonlar ***

        public void OnSepetArtiClickedListeGorunum()
        {
        }

        /// <summary>
        /// Opens package selection. Like the standard path, it is blocked while the document is
        /// fulfilling an order.
        /// </summary>
        public void OnSepetArtiClickedPaket()
        {
            if (_evrakgirisi._evrak.sipariskarsilamami == true)
            {
                Acr.UserDialogs.UserDialogs.Instance.Toast(AppResource.evrakgirisi_siparis_karsilanirken_sepete_urun_ekleyemezsiniz, TimeSpan.FromMilliseconds(200));
                return;
            }

            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = "Paket seçimi";
            // The list comes from the package table. Search and code display are on, because
            // package codes are what the user chooses by.
            settings.liste = Fenvelia.Mikro.Stoklar.StokPaketleri.StokPaketSqlite.GetPaketGenelList();
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = true;

            StokPaketSecimi popup = new StokPaketSecimi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = popup;
            popup.OnPaketSelected += Secimview_OnPaketSelected;
            popup.OnCancel += _evrakgirisi.Popup_OnCancel;
            popup.Show();
        }

        /// <summary>
        /// Handles a chosen package. Depending on PaketFiyatiDegistirilebilir, it either opens a
        /// quantity/price popup or adds the package at once at its stored price.
        /// </summary>
        private void Secimview_OnPaketSelected(StokPaketSecimi sender, String Tag, List<GenelList> SelectedItem, int PaketMiktar)
        {
            _anayapi.Children.Remove(sender); ;
            _evrakgirisi.Popup = null;

            if (AppBase.KullaniciParametreleri._GetParametre("PaketFiyatiDegistirilebilir")._GetBoolean == true)
            {
                GenelListSecimiSettings settings = new GenelListSecimiSettings();
                settings.secili_kodlar = "";
                settings.MultiSelect = false;
                settings.BaslikOzel = "Paket ekleme seçenekleri";                
                settings.GenislikYuzdesi = 95;
                settings.YukseklikYuzdesi = 95;
                settings.AramaGoster = false;
                settings.KodGoster = false;

                // The quantity popup's result goes straight to
                // EvrakGirisi.Secimview_OnPaketMiktarSelected, so this class never sees the final
                // amount or price.
                StokPaketMiktarSecimi secimmiktar = new StokPaketMiktarSecimi(_evrakgirisi, _anayapi, settings, SelectedItem[0].Kod, PaketMiktar);
                _evrakgirisi.Popup = secimmiktar;
                secimmiktar.OnPaketMiktarSelected += _evrakgirisi.Secimview_OnPaketMiktarSelected;
                secimmiktar.OnCancel += _evrakgirisi.Popup_OnCancel;
                secimmiktar.Show();
            }
            else
            {
                // Without the price-change option, the price of the package's first definition row
                // is used. The package is added in the chosen quantity through
                // EvrakGirisi.PaketEkle.
                List<Fenvelia.Mikro.Stoklar.StokPaketleri.STOK_PAKET_TANIMLARI> stokpaketler = Fenvelia.Mikro.Stoklar.StokPaketleri.StokPaketSqlite.GetStokPaket(SelectedItem[0].Kod);
                _evrakgirisi.PaketEkle(SelectedItem[0].Kod, PaketMiktar, stokpaketler[0].pak_fiyat, false, -1);
            }

            sender.Dispose(); sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Copies the lines of the customer's last order into the basket. Each line is priced fresh
        /// from the current price sources but keeps the old quantity and unit. The lines are added
        /// in one batch.
        /// </summary>
        public void OnSepetArtiClickedSonSiparis(enum_sip_tip SiparisTipi, enum_sip_cins SiparisCinsi)
        {
            List<Stok> sepeteeklenecekstoklistesi = new List<Stok>();
            List<StokListItemFiyatveMiktarli> _stok_ListItemFiyatveMiktars = new List<StokListItemFiyatveMiktarli>();

            // The source query is chosen by SiparisCinsi alone: Satirlar reads normal orders and
            // every other value reads proforma orders. SiparisTipi is passed to both.
            if (SiparisCinsi == enum_sip_cins.Satirlar)
            {
                _stok_ListItemFiyatveMiktars = SiparislerSqlite.GetSonSiparisUrunler(SiparisTipi, SiparisCinsi, _evrakgirisi._evrak.cari.cari_kod);
            }
            else
            {
                _stok_ListItemFiyatveMiktars = SiparislerSqlite.GetSonProformaSiparisUrunler(SiparisTipi, SiparisCinsi, _evrakgirisi._evrak.cari.cari_kod);
            }

            foreach (StokListItemFiyatveMiktarli _stok_ListItemFiyatveMiktar in _stok_ListItemFiyatveMiktars)
            {
                Stok stk = StokSqlite.GetStok(_stok_ListItemFiyatveMiktar.sto_kod, _evrakgirisi._evrak.GetToptanPerakende());


                string fiyatkaynaklari = "0";
                switch (_evrakgirisi._evrak.GetSatisAlis)
                {
                    case enum_SatisAlis.Alis:
                        fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                        break;
                    case enum_SatisAlis.Satis:
                        fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                        break;
                    case enum_SatisAlis.Diger:
                        fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                        break;
                }
                var stokFiyatKaynaklariList = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatUtility.GetFiyatKaynaklariList(fiyatkaynaklari);

                // The price is looked up with the unit pointer the fresh Stok already carries. The
                // historical unit is copied in only after this, a few lines below.
                stk.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(stk, stk.ekleme_bilgileri.vergi_pntr, _evrakgirisi._evrak.FiyatListesi.sfl_sirano, _evrakgirisi._evrak.FiyatListesi.sfl_kdvdahil, _evrakgirisi._evrak.cari.cari_kod, stk.ekleme_bilgileri.sth_birim_pntr, _evrakgirisi._evrak.cari.cari_Ana_cari_kodu, _evrakgirisi._evrak.cari.cari_satis_isk_kod, _evrakgirisi._evrak.KaynakDepo.dep_no, _evrakgirisi._evrak.EvrakTarihi, stokFiyatKaynaklariList, AppBase._vergitanimlari, _evrakgirisi._evrak.odemeplani);
                // On sales documents, customer and special price sources are raised by the
                // StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle percentage. For example, 200 with
                // 10 percent becomes 200 + (200 / 100) × 10 = 220.
                if (_evrakgirisi._evrak.GetSatisAlis == enum_SatisAlis.Satis)
                {
                    if (stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.CariFiyat || stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OzelFiyat || stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OzelFiyat2 || stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OzelFiyatIskontolu)
                    {
                        double yuzde = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
                        if (yuzde != 0)
                        {
                            stk.ekleme_bilgileri.BirimFiyat.FiyatBrut = stk.ekleme_bilgileri.BirimFiyat.FiyatBrut + ((stk.ekleme_bilgileri.BirimFiyat.FiyatBrut / 100) * yuzde);
                        }
                    }
                }
                stk.ekleme_bilgileri.Miktar = _stok_ListItemFiyatveMiktar.ekleme_bilgileri.Miktar;
                stk.ekleme_bilgileri.sth_birim_pntr = _stok_ListItemFiyatveMiktar.ekleme_bilgileri.sth_birim_pntr;
                stk.ekleme_bilgileri.parti_kodu = "";
                // The batch code is cleared and the lot number set to 1, so copied lines never
                // carry over a batch from the source.
                stk.ekleme_bilgileri.lot_no = 1;

                // Unless this is a multi-currency customer order or proforma, a price in another
                // currency is converted to the document currency. For example, 10 at a rate of 30
                // in a document at rate 15 becomes 10 × 30 / 15 = 20. For a TRL price, the newly
                // constructed Kur is used as is.
                if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.alinansiparis || _evrakgirisi._evrak.VerilenTeklifMi || AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == false)
                {
                    if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.proformasiparis || AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == false)
                    {
                        if (stk.ekleme_bilgileri.BirimFiyat.DovizCinsi != _evrakgirisi._evrak.dovizcinsi)
                        {
                            Fenvelia.Mikro.Kurlar.Kur kur = new Fenvelia.Mikro.Kurlar.Kur();
                            if (stk.ekleme_bilgileri.BirimFiyat.DovizCinsi != enum_Doviz_Cinsi.TRL)
                            {
                                kur = KurSqlite.GetKur(stk.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                            }
                            stk.ekleme_bilgileri.BirimFiyat.FiyatBrut = (stk.ekleme_bilgileri.BirimFiyat.FiyatBrut * kur.dov_fiyat) / _evrakgirisi._evrak.kur.dov_fiyat;
                            stk.ekleme_bilgileri.BirimFiyat.DovizCinsi = _evrakgirisi._evrak.dovizcinsi;
                        }
                    }
                }
                // This condition is the exact opposite of the two above. Each line is therefore
                // either converted to the document currency or keeps its own currency with its
                // current rate attached, never both.
                if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.alinansiparis && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                    (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.proformasiparis && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
                {
                    stk.ekleme_bilgileri.BirimFiyat.Kur = KurSqlite.GetKur(stk.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                }
                // Merging is off, so lines copied from the history stay separate even when the
                // basket already has the same product.
                stk.ekleme_bilgileri.SatirBirlestir = false;

                sepeteeklenecekstoklistesi.Add(stk);
            }
            foreach (Stok secilistok in sepeteeklenecekstoklistesi)
            {
                secilistok.ekleme_bilgileri.proje_kodu = _evrakgirisi._evrak.proje.pro_kodu;
                secilistok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrakgirisi._evrak.sorumlulukmerkezi.som_kod;
            }
            // Project and responsibility centre are set on every line before the batch is added.
            // An empty history passes an empty list.
            _evrakgirisi.SepeteUrunEkle(sepeteeklenecekstoklistesi, false);
        }

        /// <summary>
        /// Same pricing, currency and batch rules as the last-order copy. The lines come from the
        /// customer's last waybill, filtered by the Faturalasmis flag (picker index 4 passes true,
        /// index 5 false).
        /// </summary>
        public void OnSepetArtiClickedSonIrsaliye(bool Faturalasmis)
        {
            List<Stok> sepeteeklenecekstoklistesi = new List<Stok>();
            List<StokListItemFiyatveMiktarli> _stok_ListItemFiyatveMiktars = new List<StokListItemFiyatveMiktarli>();

            _stok_ListItemFiyatveMiktars = StokHareketleriSqlite.GetSonIrsaliyeUrunler(Faturalasmis, _evrakgirisi._evrak.cari.cari_kod);

            foreach (StokListItemFiyatveMiktarli _stok_ListItemFiyatveMiktar in _stok_ListItemFiyatveMiktars)
            {
                Stok stk = StokSqlite.GetStok(_stok_ListItemFiyatveMiktar.sto_kod, _evrakgirisi._evrak.GetToptanPerakende());

                string fiyatkaynaklari = "0";
                switch (_evrakgirisi._evrak.GetSatisAlis)
                {
                    case enum_SatisAlis.Alis:
                        fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
                        break;
                    case enum_SatisAlis.Satis:
                        fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
                        break;
                    case enum_SatisAlis.Diger:
                        fiyatkaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
                        break;
                }
                var stokFiyatKaynaklariList = Fenvelia.Mikro.Stoklar.FiyatListeleri.FiyatUtility.GetFiyatKaynaklariList(fiyatkaynaklari);

                stk.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(stk, stk.ekleme_bilgileri.vergi_pntr, _evrakgirisi._evrak.FiyatListesi.sfl_sirano, _evrakgirisi._evrak.FiyatListesi.sfl_kdvdahil, _evrakgirisi._evrak.cari.cari_kod, stk.ekleme_bilgileri.sth_birim_pntr, _evrakgirisi._evrak.cari.cari_Ana_cari_kodu, _evrakgirisi._evrak.cari.cari_satis_isk_kod, _evrakgirisi._evrak.KaynakDepo.dep_no, _evrakgirisi._evrak.EvrakTarihi, stokFiyatKaynaklariList, AppBase._vergitanimlari, _evrakgirisi._evrak.odemeplani);
                if (_evrakgirisi._evrak.GetSatisAlis == enum_SatisAlis.Satis)
                {
                    if (stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.CariFiyat || stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OzelFiyat || stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OzelFiyat2 || stk.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.OzelFiyatIskontolu)
                    {
                        double yuzde = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
                        if (yuzde != 0)
                        {
                            stk.ekleme_bilgileri.BirimFiyat.FiyatBrut = stk.ekleme_bilgileri.BirimFiyat.FiyatBrut + ((stk.ekleme_bilgileri.BirimFiyat.FiyatBrut / 100) * yuzde);
                        }
                    }
                }
                stk.ekleme_bilgileri.Miktar = _stok_ListItemFiyatveMiktar.ekleme_bilgileri.Miktar;
                stk.ekleme_bilgileri.sth_birim_pntr = _stok_ListItemFiyatveMiktar.ekleme_bilgileri.sth_birim_pntr;
                stk.ekleme_bilgileri.parti_kodu = "";
                stk.ekleme_bilgileri.lot_no = 1;

                if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.alinansiparis || _evrakgirisi._evrak.VerilenTeklifMi || AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == false)
                {
                    if (_evrakgirisi._evrak.evraktipi != enum_GenelEvrakTipleri.proformasiparis || AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == false)
                    {
                        if (stk.ekleme_bilgileri.BirimFiyat.DovizCinsi != _evrakgirisi._evrak.dovizcinsi)
                        {
                            Fenvelia.Mikro.Kurlar.Kur kur = new Fenvelia.Mikro.Kurlar.Kur();
                            if (stk.ekleme_bilgileri.BirimFiyat.DovizCinsi != enum_Doviz_Cinsi.TRL)
                            {
                                kur = KurSqlite.GetKur(stk.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                            }
                            stk.ekleme_bilgileri.BirimFiyat.FiyatBrut = (stk.ekleme_bilgileri.BirimFiyat.FiyatBrut * kur.dov_fiyat) / _evrakgirisi._evrak.kur.dov_fiyat;
                            stk.ekleme_bilgileri.BirimFiyat.DovizCinsi = _evrakgirisi._evrak.dovizcinsi;
                        }
                    }
                }
                if ((_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.alinansiparis && _evrakgirisi._evrak.VerilenTeklifMi == false && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean == true) ||
                    (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.proformasiparis && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean == true))
                {
                    stk.ekleme_bilgileri.BirimFiyat.Kur = KurSqlite.GetKur(stk.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
                }
                stk.ekleme_bilgileri.SatirBirlestir = false;

                sepeteeklenecekstoklistesi.Add(stk);
            }
            foreach (Stok secilistok in sepeteeklenecekstoklistesi)
            {
                secilistok.ekleme_bilgileri.proje_kodu = _evrakgirisi._evrak.proje.pro_kodu;
                secilistok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrakgirisi._evrak.sorumlulukmerkezi.som_kod;
            }
            _evrakgirisi.SepeteUrunEkle(sepeteeklenecekstoklistesi, false);
        }

        //Raf Transferi
        public void OnSepetArtiClickedRafTransferi()
        {
            AppBase.StokListelemeSecenek = (enum_StokListelemeSecenekleri)Enum.Parse(typeof(enum_StokListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultSecenek")._GetString);
            AppBase.StokListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifGrup")._GetString;
            AppBase.StokListelemeAktifAltGrup = AppBase.KullaniciParametreleri._GetParametre("StokSecimiDefaultAktifAltGrup")._GetString;
            int depono = _evrakgirisi._evrak.KaynakDepo.dep_no;
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoFarkliOlsun")._GetBoolean)
            {
                depono = AppBase.KullaniciParametreleri._GetParametre("EvrakIcindeStokDepoNo")._GetInt;
            }

            StokSecimiSettings settings = new StokSecimiSettings();

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.BaslikOzel = AppResource.evrakgirisi_stok_secimi;
            settings.SiralamaSekli = (enum_StokSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("StokAramaVarsayilanSiralamaSekli")._GetInt;
            settings.AlisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
            settings.SatisFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
            settings.DigerFiyatKaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
            settings.StokListelemeDepoMiktarGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeDepoMiktarGoster")._GetBoolean;
            settings.StokListelemeIskontoBilgisiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIskontoBilgisiGoster")._GetBoolean;
            settings.StokListelemeAcikSiparisMiktariGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeAcikSiparisMiktariGoster")._GetBoolean;
            settings.ListelemeStokKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKoduGoster")._GetBoolean;
            settings.ListelemeStokIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokIsmiGoster")._GetBoolean;
            settings.StokListelemeIkinciFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatGoster")._GetBoolean;
            settings.StokListelemeUcuncuFiyatGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatGoster")._GetBoolean;
            settings.ListelemeStokYabanciIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokYabanciIsmiGoster")._GetBoolean;
            settings.ListelemeStokKisaIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeStokKisaIsmiGoster")._GetBoolean;
            settings.StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
            settings.ToplamDepoMiktarindanCikartilacakDepolar = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
            settings.DepoMiktarEksileriSifirGoster = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean;
            settings.DepoMiktarGosterimSekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;
            settings.StokListelemeOlmayanStokKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeOlmayanStokKirmiziGoster")._GetBoolean;
            settings.StokListelemeFiyatCins = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatCins")._GetString;
            settings.StokListelemeFiyatKDVBilgiGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVBilgiGoster")._GetBoolean;
            settings.StokListelemeFiyatKDVDahilGoster = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFiyatKDVDahilGoster")._GetBoolean;
            settings.StokListelemeIkinciFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatListeNo")._GetInt;
            settings.StokListelemeIkinciFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeIkinciFiyatIsim")._GetString;
            settings.StokListelemeUcuncuFiyatListeNo = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatListeNo")._GetInt;
            settings.StokListelemeUcuncuFiyatIsim = AppBase.KullaniciParametreleri._GetParametre("StokListelemeUcuncuFiyatIsim")._GetString;
            settings.FullTextKullan = AppBase.KullaniciParametreleri._GetParametre("StokListelemeFullTextKullan")._GetBoolean;
            settings.BarkodlardaAra = AppBase.KullaniciParametreleri._GetParametre("StokAramaBarkodlardaAra")._GetBoolean;
            settings.WebSayfasinagonderileceklermi = (enum_StokListelemeWebSayfasinaGonderilecek)AppBase.KullaniciParametreleri._GetParametre("StokListelemeWebSayfasinaGonderilecek")._GetInt;
            settings.depono = depono;
            settings.fiyatlistesi = _evrakgirisi._evrak.FiyatListesi;
            settings.cari = _evrakgirisi._evrak.cari;
            settings.fiyattarih = _evrakgirisi._evrak.EvrakTarihi;
            settings.evraksatisalis = _evrakgirisi._evrak.GetSatisAlis;
            settings.odeme_plani = _evrakgirisi._evrak.odemeplani;
            settings.evraktipi = _evrakgirisi._evrak.evraktipi;
            settings.toptan_perakende = _evrakgirisi._evrak.GetToptanPerakende();

            StokSecimi stoksecim = new StokSecimi(_evrakgirisi, _anayapi, settings);
            _evrakgirisi.Popup = stoksecim;
            stoksecim.OnStokSelected += stoksecimi_OnStokSelectedRafTransferi;
            stoksecim.OnCancel += _evrakgirisi.Popup_OnCancel;
            stoksecim.Show();
        }

        #endregion

        /// <summary>
        /// Shared save handler for new stock lines and for edited rows from SepetDuzenle. It passes
        /// the finished Stok to EvrakGirisi.StokSepeteEkle once the popup has been removed.
        /// </summary>
        private void Stokekleme_OnStokSepeteEkle(StokSepeteEkleme sender, Stok stok)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            _evrakgirisi.StokSepeteEkle(stok);

            sender.Dispose(); sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Turns one shelf transfer entry into two basket lines: the same stock leaves CikanRafKodu
        /// (GirisCikis 1) and enters GirenRafKodu (GirisCikis 0).
        /// </summary>
        private void Stokekleme_OnStokSepeteEkleRafTransfer(StokSepeteEklemeRafTransfer sender, Stok stok, string CikanRafKodu, string GirenRafKodu)
        {
            _anayapi.Children.Remove(sender);
            _evrakgirisi.Popup = null;

            // These flags are set before the copy below is made, so both lines keep merging and
            // the basket-presence check off.
            stok.ekleme_bilgileri.SatirBirlestir = false;
            stok.ekleme_bilgileri.SepetteMevcutMuKontroluYap = false;
            stok.ekleme_bilgileri.Raf = CikanRafKodu;
            stok.ekleme_bilgileri.GirisCikis = 1;

            var sepeteeklenecekstoklistesi = new List<Stok>();

            // The incoming line is a deep copy made by serialising and reading back. Changing its
            // shelf and direction leaves the outgoing line untouched.
            var _stok = Stok.ReadFromByteArray(Stok.WriteToByteArray(stok, 999));
            _stok.ekleme_bilgileri.Raf = GirenRafKodu;
            _stok.ekleme_bilgileri.GirisCikis = 0;

            sepeteeklenecekstoklistesi.Add(stok);
            sepeteeklenecekstoklistesi.Add(_stok);
            // Both lines go through the page's stock-quantity check together, outgoing line first.
            _evrakgirisi.SepetMevcutMiktarKontroluYap(sepeteeklenecekstoklistesi, false);

            sender.Dispose(); sender = null;
            GC.Collect();
        }
        #endregion
    }
}
