/*
 * Renders one row of a stock selection list. The constructor builds the layout once from
 * StokSecimiSettings and user parameters, and OnBindingContextChanged fills it for each
 * StokListItem it is bound to. Labels switched off by the settings are never created and stay
 * null, so the binding code tests each one before writing to it. Depot quantity, open and incoming
 * order quantities, the unit price and the second and third list prices are loaded from the Sqlite
 * helpers on first binding. Each is stored on the item together with a matching ...Bulundu flag,
 * so a reused cell that binds the same item again skips those queries. Items without stock can be
 * collapsed when only in-stock products are wanted, and the optional extra-goods picker writes its
 * selection back to the bound item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Xamarin.Forms;
using FFImageLoading.Forms;
using System.Globalization;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    /// <summary>
    /// Because the list reuses cells, every value that can differ between items, such as IsVisible,
    /// TextColor and Text, is set again on each binding rather than only when it changes.
    /// </summary>
    public class StokSecimiCell : ViewCell
    {
        /// <summary>
        /// Settings given to the constructor; read again on each binding for the depot, customer,
        /// price list, date, payment plan and display switches.
        /// </summary>
        StokSecimiSettings _settings;
        /// <summary>
        /// Price sources for the document direction chosen in the constructor, passed to
        /// GetFiyatFromMultiSource when the main unit price is computed.
        /// </summary>
        List<enum_Fiyat_Kaynagi> _fiyatkaynaklari;
        /// <summary>
        /// Decimal digit count kept as text, because it is only appended to "N" to build the price
        /// format. A parameter value of 2 gives "N2", so 1234.5 shows as 1.234,50 under tr-TR.
        /// </summary>
        string KurusHaneSayisi;

        StackLayout s_butun;
        Label l_kod;
        Label l_isim;
        Label l_sto_yabanci_isim;
        Label l_sto_kisa_ismi;
        Label l_fiyat;
        Label l_fiyat_tl;
        Label l_iskonto;
        Label l_fiyat_ikinci;
        Label l_fiyat_ucuncu;
        Label l_depomiktar;
        Label l_aciksiparismiktari;
        Label l_verilensiparismiktari;
        Label l_sto_marka_kodu;
        Label l_raf_bilgisi;
        Picker p_otomatik_mal_fazlasi_secimi;
        /// <summary>
        /// Delegate attached to the picker for the current item; kept so the next binding can
        /// detach exactly this instance before attaching a new one.
        /// </summary>
        EventHandler _malFazlasiHandler;
        CachedImage i_stok_foto;

        /// <summary>
        /// Which labels and controls exist is fixed here from the settings and parameters read at
        /// construction. The binding code never creates or removes them, it only fills, shows or
        /// hides them.
        /// </summary>
        public StokSecimiCell(StokSecimiSettings settings)
        {
            _settings = settings;

            KurusHaneSayisi = AppBase.KullaniciParametreleri._GetParametre("StokListelemeKurusHaneSayisi")._GetInt.ToString();

            // Stays "0" when evraksatisalis matches none of the three cases, and
            // GetFiyatKaynaklariList then receives that text.
            string fiyat_kaynaklari = "0";
            switch (settings.evraksatisalis)
            {
                case enum_SatisAlis.Alis:
                    fiyat_kaynaklari = _settings.AlisFiyatKaynaklari;
                    break;
                case enum_SatisAlis.Satis:
                    fiyat_kaynaklari = _settings.SatisFiyatKaynaklari;
                    break;
                case enum_SatisAlis.Diger:
                    fiyat_kaynaklari = _settings.DigerFiyatKaynaklari;
                    break;
            }
            _fiyatkaynaklari = FiyatUtility.GetFiyatKaynaklariList(fiyat_kaynaklari);

            #region Temel Yapi Olustu
            // Root vertical stack, top to bottom: the optional code, name, foreign name, short
            // name and brand labels, then the optional picker, then a horizontal row holding the
            // photo and the right-hand column. The order of the Children.Add calls is the
            // on-screen order.
            s_butun = new StackLayout
            {
                Spacing = 3,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(4, 6, 4, 6),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
            };

            if (_settings.ListelemeStokKoduGoster)
            {
                l_kod = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 10,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                s_butun.Children.Add(l_kod);
            }
            if (_settings.ListelemeStokIsmiGoster)
            {
                l_isim = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#007dac"),
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                s_butun.Children.Add(l_isim);
            }
            if (_settings.ListelemeStokYabanciIsmiGoster)
            {
                l_sto_yabanci_isim = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                s_butun.Children.Add(l_sto_yabanci_isim);
            }
            if (_settings.ListelemeStokKisaIsmiGoster)
            {
                l_sto_kisa_ismi = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                s_butun.Children.Add(l_sto_kisa_ismi);
            }
            // Unlike the settings switches above, the brand label, the picker and the incoming
            // order label depend on user parameters read directly from AppBase.
            if (AppBase.KullaniciParametreleri._GetParametre("ListelemeStokMarkaKoduGoster")._GetBoolean)
            {
                l_sto_marka_kodu = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                s_butun.Children.Add(l_sto_marka_kodu);
            }
            // The picker exists only when OtomatikMalFazlasiAlani is non-zero and the settings
            // carry a non-empty customer code. Step 11 reads the same parameter to choose the
            // source field.
            if (AppBase.KullaniciParametreleri._GetParametre("OtomatikMalFazlasiAlani")._GetInt != 0 && _settings.cari.cari_kod != "")
            {
                p_otomatik_mal_fazlasi_secimi = new Picker() { HorizontalOptions = LayoutOptions.Start, WidthRequest = 200 };
                s_butun.Children.Add(p_otomatik_mal_fazlasi_secimi);
            }

            var s_altlayout = new StackLayout
            {
                Spacing = 3,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
            };

            // Fixed 70 by 70 thumbnail. DownsampleToViewSize decodes images at the view size, and
            // CacheDuration sets how long FFImageLoading keeps them cached.
            i_stok_foto = new CachedImage()
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 70,
                WidthRequest = 70,
                CacheDuration = TimeSpan.FromMinutes(30),
                DownsampleToViewSize = true,
                Aspect = Aspect.AspectFit
            };
            s_altlayout.Children.Add(i_stok_foto);

            // The right-hand column fills the width left beside the photo. Its labels are end
            // aligned except the shelf label.
            var s_sag_taraf = new StackLayout
            {
                Spacing = 3,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // The main price and TL price labels are created unconditionally, so unlike the
            // optional labels they are never null.
            l_fiyat = new Xamarin.Forms.Label()
            {
                TextColor = Color.FromHex("#ff7800"),
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.End,
                FontAttributes = FontAttributes.Bold
            };
            s_sag_taraf.Children.Add(l_fiyat);

            l_fiyat_tl = new Xamarin.Forms.Label()
            {
                TextColor = Color.FromHex("#202020"),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.End,
                FontAttributes = FontAttributes.None
            };
            s_sag_taraf.Children.Add(l_fiyat_tl);

            if (_settings.StokListelemeIskontoBilgisiGoster)
            {
                l_iskonto = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_iskonto);
            }

            if (_settings.StokListelemeIkinciFiyatGoster)
            {
                l_fiyat_ikinci = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#ff7800"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_fiyat_ikinci);
            }

            if (_settings.StokListelemeUcuncuFiyatGoster)
            {
                l_fiyat_ucuncu = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#ff7800"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_fiyat_ucuncu);
            }

            if (_settings.StokListelemeDepoMiktarGoster)
            {
                l_depomiktar = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#438f00"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_depomiktar);
            }

            // Created under the same RafTakibiAktif condition that step 16 checks, which is why
            // that step writes to this label without a null test.
            if (_settings.RafTakibiAktif)
            {
                l_raf_bilgisi = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_raf_bilgisi);
            }

            if (_settings.StokListelemeAcikSiparisMiktariGoster)
            {
                l_aciksiparismiktari = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_aciksiparismiktari);
            }
            
            // This parameter is not read again at binding; step 6 runs only if this label was
            // created.
            if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiVerilenSiparisMiktariGoster")._GetBoolean)
            {
                l_verilensiparismiktari = new Xamarin.Forms.Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_sag_taraf.Children.Add(l_verilensiparismiktari);
            }

            s_altlayout.Children.Add(s_sag_taraf);

            s_butun.Children.Add(s_altlayout);


            // The root stack is the cell's view, and step 2 hides or shrinks this same stack.
            View = s_butun;

            #endregion
        }

        /// <summary>
        /// Runs when the cell is first bound and each time the list reuses it for another item. A
        /// binding context that is not a StokListItem leaves the cell as it was. The numbered
        /// regions run in order, and later ones read values loaded by earlier ones, such as Miktar,
        /// AcikSiparisMiktari and BirimFiyat.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged(); // This call is required
            var data = BindingContext as StokListItem;
            if (data != null)
            {

                #region 1.Miktari Bul Gerekliyse
                // The depot quantity is loaded once per item. MiktarBulundu keeps later bindings
                // from querying again and from subtracting the excluded depots a second time.
                if (!data.MiktarBulundu)
                {
                    data.Miktar = StokSqlite.GetDepoMiktar(data.sto_kod, _settings.depono, _settings.MiktariOzetTablodanOku);

                    // The listed depots are subtracted only when depono is 0. Example: a quantity
                    // of 100 with the list "3,5", depot 3 holding 20 and depot 5 holding 5, leaves
                    // 75.
                    if (_settings.depono == 0)
                    {
                        string toplamdepomiktarindanCikartilacaklarDepolar = _settings.ToplamDepoMiktarindanCikartilacakDepolar;
                        if (toplamdepomiktarindanCikartilacaklarDepolar != "")
                        {
                            foreach (string ilgilidepo in toplamdepomiktarindanCikartilacaklarDepolar.Split(','))
                            {
                                // Each comma-separated entry must be integer text. Convert.ToInt32
                                // throws FormatException otherwise, and the exception leaves this
                                // handler.
                                data.Miktar -= StokSqlite.GetDepoMiktar(data.sto_kod, Convert.ToInt32(ilgilidepo), _settings.MiktariOzetTablodanOku);
                            }
                        }
                    }
                    // The clamp runs after the subtraction, so a result of -4 shows as 0 when
                    // DepoMiktarEksileriSifirGoster is on.
                    if (data.Miktar < 0 && _settings.DepoMiktarEksileriSifirGoster == true)
                    {
                        data.Miktar = 0;
                    }
                    // Set before the in-stock check, so a collapsed item still keeps its cached
                    // quantity for later bindings.
                    data.MiktarBulundu = true;
                }
                #endregion

                #region 2. Sadece Stoktaki Urunler

                // An item with zero or negative stock is collapsed instead of removed: it is
                // hidden, not expanded and one unit high. Returning here skips every later step,
                // so the labels of a hidden cell keep whatever the previous item wrote.
                if (data.Miktar <= 0 && _settings.SadeceStoktakiUrunler)
                {
                    s_butun.IsVisible = false;
                    s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Start, false);
                    s_butun.HeightRequest = 1;

                    return;
                }
                else
                {
                    // The visible state has to be restored here, because a reused cell may have
                    // been collapsed for an earlier item. Its HeightRequest of 1 is reset too.
                    s_butun.IsVisible = true;
                    s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
                    // -1 clears the height request, so the row sizes to its content again.
                    s_butun.HeightRequest = -1;
                }
                #endregion

                #region 3. Secilebilir Stoklari Goster
                // Each label is written only if the constructor created it.
                if (l_kod != null)
                {
                    l_kod.Text = data.sto_kod;
                }

                if (l_isim != null)
                {
                    l_isim.Text = data.sto_isim;
                }
                if (l_sto_yabanci_isim != null)
                {
                    // The foreign name, short name and brand labels are hidden when their field is
                    // empty and made visible otherwise, since a reused cell may have hidden them
                    // for an earlier item.
                    if (data.sto_yabanci_isim != "")
                    {
                        l_sto_yabanci_isim.IsVisible = true;
                        l_sto_yabanci_isim.Text = data.sto_yabanci_isim;
                    }
                    else
                    {
                        l_sto_yabanci_isim.IsVisible = false;
                    }
                }
                if (l_sto_kisa_ismi != null)
                {
                    if (data.sto_kisa_ismi != "")
                    {
                        l_sto_kisa_ismi.IsVisible = true;
                        l_sto_kisa_ismi.Text = data.sto_kisa_ismi;
                    }
                    else
                    {
                        l_sto_kisa_ismi.IsVisible = false;
                    }
                }
                if (l_sto_marka_kodu != null)
                {
                    if (data.sto_marka_kodu != "")
                    {
                        l_sto_marka_kodu.IsVisible = true;
                        l_sto_marka_kodu.Text = data.sto_marka_kodu;
                    }
                    else
                    {
                        l_sto_marka_kodu.IsVisible = false;
                    }
                }
                #endregion

                #region  DEPO MIKTARI HAZIRLAMA
                string DepoMiktarYazisi = "";
                // Rounded to two decimals and formatted with the current culture, unlike the
                // prices, which use tr-TR. For example 12.3456 rounds to 12.35 before formatting.
                DepoMiktarYazisi = Math.Round(data.Miktar, 2).ToString();

                string depomiktargosterimsekli = _settings.DepoMiktarGosterimSekli;
                // Any value other than "0" or empty passes the unrounded quantity and this setting
                // to MiktariArtiliSekildeGoster, and its text replaces the rounded one.
                if (depomiktargosterimsekli != "0" && depomiktargosterimsekli != "")
                {
                    DepoMiktarYazisi = GenelUtility.MiktariArtiliSekildeGoster(data.Miktar, depomiktargosterimsekli);
                }
                #endregion

                #region 4. FIYAT ALANLARINI HAZIRLA
                // The unit price is computed once per item from the stock record, tax pointer,
                // price list, customer and parent customer, discount code, depot, date, payment
                // plan and the constructor's source list. The result is stored in data.BirimFiyat.
                if (!data.BirimFiyatBulundu)
                {
                    data.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(StokSqlite.GetStok(data.sto_kod, 0), data.vergi_pntr, _settings.fiyatlistesi.sfl_sirano, _settings.fiyatlistesi.sfl_kdvdahil, _settings.cari.cari_kod, data.sto_al_sip_birim, _settings.cari.cari_Ana_cari_kodu, _settings.cari.cari_satis_isk_kod, _settings.depono, _settings.fiyattarih, _fiyatkaynaklari, AppBase._vergitanimlari, _settings.odeme_plani);

                    #region Stok Listesinde Alis Fiyatindan Ilgilendiricse Isten Oku
                    // For a sales document whose price came from one of the four Aydan_Alis
                    // sources, the gross price is raised by
                    // StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle percent. Example: gross 80 with
                    // 25 gives 80 + 80/100*25 = 100. The markup sits inside the BirimFiyatBulundu
                    // check, so it is applied only once per item.
                    if (_settings.evraksatisalis == enum_SatisAlis.Satis && (data.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.Aydan_Alis_Fiyat_1 || data.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.Aydan_Alis_FIyat_3 || data.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.Aydan_Alis_FIyat_2 || data.BirimFiyat.FiyatKaynagi == enum_Fiyat_Kaynagi.Aydan_Alis_Fiyat_4))
                    {
                        double StokEklemeSatisFiyatiKaynagiAlisisenidenBrut = _settings.StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle;
                        if (StokEklemeSatisFiyatiKaynagiAlisisenidenBrut != 0)
                        {
                            data.BirimFiyat.FiyatBrut = data.BirimFiyat.FiyatBrut + ((data.BirimFiyat.FiyatBrut / 100) * StokEklemeSatisFiyatiKaynagiAlisisenidenBrut);
                        }
                    }
                    #endregion

                    data.BirimFiyatBulundu = true;
                }
                #endregion

                #region 5. Satis ise ve acik siparis miktari kullaniliyorsa
                // The open order quantity is loaded only when its label exists. Otherwise
                // AcikSiparisMiktari keeps whatever the item already holds, and step 7 reads that
                // value.
                if (l_aciksiparismiktari != null)
                {
                    if (!data.AcikSiparisMiktariBulundu)
                    {
                        data.AcikSiparisMiktari = StokSqlite.GetAcikSiparisMiktari(data.sto_kod, _settings.depono);
                        data.AcikSiparisMiktariBulundu = true;
                    }
                    if (data.AcikSiparisMiktari > 0)
                    {
                        // The quantity, rounded to two decimals, and the unit name are placed into
                        // the resource format text. A quantity of zero or less shows the
                        // no-open-orders text instead.
                        l_aciksiparismiktari.Text = string.Format(AppResource.siparis_miktar_birim_acik_siparis_var, Math.Round(data.AcikSiparisMiktari, 2).ToString(), data.sto_birim1_ad);
                    }
                    else
                    {
                        l_aciksiparismiktari.Text = AppResource.siparis_acik_siparis_yok;
                    }
                }
                #endregion

                #region 6. Satin alma ve Verilen SI var bilgisini goster

                if (l_verilensiparismiktari != null)
                {
                    if (!data.VerilenSiparisMiktariBulundu)
                    {

                        // The incoming quantity comes from GetYoldakiMalMiktari for the same stock
                        // and depot, and is cached with its own flag.
                        data.VerilenSiparisMiktari = StokSqlite.GetYoldakiMalMiktari(data.sto_kod, _settings.depono);
                        data.VerilenSiparisMiktariBulundu = true;
                    }
                    if (data.VerilenSiparisMiktari > 0)
                    {
                        l_verilensiparismiktari.Text = string.Format(AppResource.siparis_miktar_birim_verilen_siparis_var, Math.Round(data.VerilenSiparisMiktari, 2).ToString(), data.sto_birim1_ad);
                    }
                    else
                    {
                        l_verilensiparismiktari.Text = AppResource.siparis_verilen_siparis_yok;
                    }
                }
                #endregion

                #region 7. MIKTAR MESAJI OLUSTURALIM
                // The bracket only appears when there are open orders. Both forms subtract open
                // orders and add incoming orders, for example 100 - 30 + 10 = (80).
                string TMesaj = "";
                if (data.AcikSiparisMiktari > 0)
                {
                    TMesaj = Math.Round(data.Miktar - data.AcikSiparisMiktari + data.VerilenSiparisMiktari, 2).ToString();
                    // Uses the same display setting as the plain depot quantity, so the bracketed
                    // figure is formatted the same way.
                    if (depomiktargosterimsekli != "0" && depomiktargosterimsekli != "")
                    {
                        TMesaj = GenelUtility.MiktariArtiliSekildeGoster(data.Miktar - data.AcikSiparisMiktari + data.VerilenSiparisMiktari, depomiktargosterimsekli);
                    }
                    TMesaj = "(" + TMesaj + ")";
                } 

                #endregion

                #region 8. DEPO MIKTAR ALANINI SET ET
                if (l_depomiktar != null)
                {
                    // Example: depot text 100 and bracket (80) give "100(80) " followed by the
                    // unit name. With no open orders the bracket part is empty.
                    l_depomiktar.Text = DepoMiktarYazisi + TMesaj + " " + data.sto_birim1_ad;
                    // The colour is set on both branches because a reused cell may still carry the
                    // red of an earlier item.
                    if (data.Miktar <= 0 && _settings.StokListelemeOlmayanStokKirmiziGoster)
                    {
                        l_depomiktar.TextColor = Color.FromHex("#FF0000");
                    }
                    else
                    {
                        l_depomiktar.TextColor = Color.FromHex("#438f00");
                    }
                }
                #endregion

                #region 9. Fiyat bilgisi mesajini hazirliyoruz
                string KdvYazisi = "";
                // Suffix added after every price line: either the tax-included text, or a plus-tax
                // text with the short tax name for the item's vergi_pntr. It stays empty when the
                // tax info switch is off, even if tax is added to the prices below.
                if (_settings.StokListelemeFiyatKDVBilgiGoster)
                {
                    if (_settings.StokListelemeFiyatKDVDahilGoster)
                    {
                        KdvYazisi = " (" + AppResource.genel_kdv_dahil + ")";
                    }
                    else
                    {
                        KdvYazisi = " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.vergi_pntr].KisaAdi + ")";
                    }
                }
                string IskontoYazisi = "";
                // Any value of StokListelemeFiyatCins other than "brut" counts as net: the
                // discounted-price text is used here and FiyatNetMasrafli below.
                if (_settings.StokListelemeFiyatCins == "brut")
                {
                    IskontoYazisi = " " + AppResource.stok_iskonto_uygulanacak;
                }
                else
                {
                    IskontoYazisi = " " + AppResource.stok_iskontolu_fiyat;
                }
                #endregion

                #region 10. FIYAT ALANLARINI SET ET

                if (l_fiyat != null)
                {
                    double f1;
                    if (_settings.StokListelemeFiyatCins == "brut")
                    {
                        f1 = data.BirimFiyat.FiyatBrut;
                    }
                    else
                    {
                        f1 = data.BirimFiyat.FiyatNetMasrafli;
                    }
                    // Tax is always computed on FiyatBrut, whichever price is shown. Example:
                    // gross 100, FiyatNetMasrafli 90 and a 20 percent rate show 90 + 20 = 110 in
                    // net mode.
                    if (_settings.StokListelemeFiyatKDVDahilGoster)
                    {
                        double kdv1 = (data.BirimFiyat.FiyatBrut / 100) * AppBase._vergitanimlari[data.vergi_pntr].Yuzde;

                        f1 = f1 + kdv1;
                    }
                    // Formatted with tr-TR, so 1234.5 with two digits shows as 1.234,50. The
                    // currency symbol of the price and the tax suffix follow.
                    l_fiyat.Text = f1.ToString("N" + KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol + KdvYazisi;
                }
                if (l_fiyat_tl != null)
                {
                    // The TL line is shown only for prices not in TRL and hidden otherwise, which
                    // also hides it on a reused cell.
                    if (data.BirimFiyat.DovizCinsi != enum_Doviz_Cinsi.TRL)
                    {
                        l_fiyat_tl.IsVisible = true;

                        double tlaf = 0;
                        if (_settings.StokListelemeFiyatCins == "brut")
                        {
                            tlaf = data.BirimFiyat.FiyatBrut;
                        }
                        else
                        {
                            tlaf = data.BirimFiyat.FiyatNetMasrafli;
                        }
                        if (_settings.StokListelemeFiyatKDVDahilGoster)
                        {
                            double kdv1 = (data.BirimFiyat.FiyatBrut / 100) * AppBase._vergitanimlari[data.vergi_pntr].Yuzde;
                            tlaf = tlaf + kdv1;
                        }
                        string tl_yazi = "";
                        Kur kur_Yeni = new Kur();
                        // The rate is read on every binding for the price's currency and the
                        // DovizFiyatNo parameter; it is not cached on the item. Example: a price
                        // of 10 with dov_fiyat 30 shows 300,00 with two digits.
                        kur_Yeni = KurSqlite.GetKur(data.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

                        tl_yazi = (tlaf * kur_Yeni.dov_fiyat).ToString("N" + KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(enum_Doviz_Cinsi.TRL).Kur_sembol + " " + KdvYazisi;
                        // The rate uses the plain N format, which under tr-TR gives two decimals
                        // regardless of KurusHaneSayisi.
                        tl_yazi += " Kur (1 " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(enum_Doviz_Cinsi.TRL).Kur_sembol + " = " + kur_Yeni.dov_fiyat.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + ")";

                        l_fiyat_tl.Text = tl_yazi;
                    }
                    else
                    {
                        l_fiyat_tl.IsVisible = false;
                    }
                }

                if (l_fiyat_ikinci != null)
                {
                    // The second list definition and the price from it are each loaded once per
                    // item with their own flags. The price comes from GetFiyatFromFiyatListesi
                    // using that list's sira number and kdvdahil value, not from the multi-source
                    // lookup used for the main price.
                    if (!data.FiyatListesiIkinciFiyatBulundu)
                    {
                        data.FiyatListesiIkinciFiyat = FiyatListesiSqlite.GetFiyatListesi(_settings.StokListelemeIkinciFiyatListeNo);
                        data.FiyatListesiIkinciFiyatBulundu = true;
                    }

                    if (!data.BirimFiyatIkinciBulundu)
                    {
                        data.BirimFiyatIkinci = StokSqlite.GetFiyatFromFiyatListesi(StokSqlite.GetStok(data.sto_kod, 0), data.vergi_pntr, data.FiyatListesiIkinciFiyat.sfl_sirano, data.FiyatListesiIkinciFiyat.sfl_kdvdahil, data.sto_al_sip_birim, _settings.cari.cari_satis_isk_kod, _settings.depono, _settings.odeme_plani, AppBase._vergitanimlari);
                        data.BirimFiyatIkinciBulundu = true;
                    }

                    double f2;
                    if (_settings.StokListelemeFiyatCins == "brut")
                    {
                        f2 = data.BirimFiyatIkinci.FiyatBrut;
                    }
                    else
                    {
                        f2 = data.BirimFiyatIkinci.FiyatNetMasrafli;
                    }
                    if (_settings.StokListelemeFiyatKDVDahilGoster)
                    {
                        double kdv2 = (data.BirimFiyatIkinci.FiyatBrut / 100) * AppBase._vergitanimlari[data.vergi_pntr].Yuzde;
                        f2 = f2 + kdv2;
                    }
                    // The configured name is prepended as it is, with no separator added between
                    // it and the amount.
                    l_fiyat_ikinci.Text = _settings.StokListelemeIkinciFiyatIsim + f2.ToString("N" + KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyatIkinci.DovizCinsi).Kur_sembol + KdvYazisi;
                }

                // Same steps as the second price, using the third list number and name.
                if (l_fiyat_ucuncu != null)
                {
                    if (!data.FiyatListesiUcuncuFiyatBulundu)
                    {
                        data.FiyatListesiUcuncuFiyat = FiyatListesiSqlite.GetFiyatListesi(_settings.StokListelemeUcuncuFiyatListeNo);
                        data.FiyatListesiUcuncuFiyatBulundu = true;
                    }

                    if (!data.BirimFiyatUcuncuBulundu)
                    {
                        data.BirimFiyatUcuncu = StokSqlite.GetFiyatFromFiyatListesi(StokSqlite.GetStok(data.sto_kod, 0), data.vergi_pntr, data.FiyatListesiUcuncuFiyat.sfl_sirano, data.FiyatListesiUcuncuFiyat.sfl_kdvdahil, data.sto_al_sip_birim, _settings.cari.cari_satis_isk_kod, _settings.depono, _settings.odeme_plani, AppBase._vergitanimlari);
                        data.BirimFiyatUcuncuBulundu = true;
                    }
                    double f3;
                    if (_settings.StokListelemeFiyatCins == "brut")
                    {
                        f3 = data.BirimFiyatUcuncu.FiyatBrut;
                    }
                    else
                    {
                        f3 = data.BirimFiyatUcuncu.FiyatNetMasrafli;
                    }
                    if (_settings.StokListelemeFiyatKDVDahilGoster)
                    {
                        double kdv3 = (data.BirimFiyatUcuncu.FiyatBrut / 100) * AppBase._vergitanimlari[data.vergi_pntr].Yuzde;
                        f3 = f3 + kdv3;
                    }
                    l_fiyat_ucuncu.Text = _settings.StokListelemeUcuncuFiyatIsim + f3.ToString("N" + KurusHaneSayisi, CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyatUcuncu.DovizCinsi).Kur_sembol + KdvYazisi;
                }

                // Builds a bracketed list of the main price's six discounts and skips those that
                // are zero. Percentage kinds show as % followed by the value, other kinds as the
                // value followed by the currency symbol, and entries are joined by " + ". Example:
                // 10 percent in the first slot and an amount of 5 in the third give "(%10 + 5"
                // plus the symbol, then ") " and IskontoYazisi.
                if (l_iskonto != null)
                {
                    string iskontoprefix = "(";
                    // Records whether an entry was already written, so the separator goes only
                    // between entries.
                    bool ekleme = false;
                    if (data.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar != 0)
                    {
                        ekleme = true;
                        if (data.BirimFiyat.Iskonto_1_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde || data.BirimFiyat.Iskonto_1_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde)
                        {
                            iskontoprefix += "%" + data.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar.ToString();
                        }
                        else
                        {
                            iskontoprefix += data.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar.ToString() + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol;
                        }
                    }
                    if (data.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar != 0)
                    {
                        if (ekleme == true)
                        {
                            iskontoprefix += " + ";
                        }
                        ekleme = true;
                        if (data.BirimFiyat.Iskonto_2_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde || data.BirimFiyat.Iskonto_2_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde)
                        {
                            iskontoprefix += "%" + data.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar.ToString();
                        }
                        else
                        {
                            iskontoprefix += data.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar.ToString() + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol;
                        }
                    }
                    if (data.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar != 0)
                    {
                        if (ekleme == true)
                        {
                            iskontoprefix += " + ";
                        }
                        ekleme = true;
                        if (data.BirimFiyat.Iskonto_3_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde || data.BirimFiyat.Iskonto_3_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde)
                        {
                            iskontoprefix += "%" + data.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar.ToString();
                        }
                        else
                        {
                            iskontoprefix += data.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar.ToString() + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol;
                        }
                    }
                    if (data.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar != 0)
                    {
                        if (ekleme == true)
                        {
                            iskontoprefix += " + ";
                        }
                        ekleme = true;
                        if (data.BirimFiyat.Iskonto_4_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde || data.BirimFiyat.Iskonto_4_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde)
                        {
                            iskontoprefix += "%" + data.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar.ToString();
                        }
                        else
                        {
                            iskontoprefix += data.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar.ToString() + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol;
                        }
                    }
                    if (data.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar != 0)
                    {
                        if (ekleme == true)
                        {
                            iskontoprefix += " + ";
                        }
                        ekleme = true;
                        if (data.BirimFiyat.Iskonto_5_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde || data.BirimFiyat.Iskonto_5_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde)
                        {
                            iskontoprefix += "%" + data.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar.ToString();
                        }
                        else
                        {
                            iskontoprefix += data.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar.ToString() + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol;
                        }
                    }
                    if (data.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar != 0)
                    {
                        if (ekleme == true)
                        {
                            iskontoprefix += " + ";
                        }
                        ekleme = true;
                        if (data.BirimFiyat.Iskonto_6_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.BrutToplamdanYuzde || data.BirimFiyat.Iskonto_6_UygulamaSekli == (int)enum_IskontoMasrafUygulamaSekli.AraToplamdanYuzde)
                        {
                            iskontoprefix += "%" + data.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar.ToString();
                        }
                        else
                        {
                            iskontoprefix += data.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar.ToString() + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(data.BirimFiyat.DovizCinsi).Kur_sembol;
                        }
                    }
                    iskontoprefix += ") ";
                    // When no discount was non-zero, the whole built text, brackets included, is
                    // replaced by the no-discount resource.
                    if (ekleme == true)
                    {
                        iskontoprefix += IskontoYazisi;
                    }
                    else
                    {
                        iskontoprefix = AppResource.stok_tanimli_iskonto_yok;
                    }
                    l_iskonto.Text = iskontoprefix;
                }
                #endregion

                #region 11. OTOMATIK MAL FAZLASI SECIMI VAR MI KONTROL ET
                if (p_otomatik_mal_fazlasi_secimi != null)
                {
                    // Detaching first matters because SelectedIndex is set to 0 below. With no
                    // handler attached, that reset does not write into the new item's
                    // MalFazlasiSecimi.
                    p_otomatik_mal_fazlasi_secimi.SelectedIndexChanged -= _malFazlasiHandler;
                    string muk5_ilgili_alan = "";
                    // Parameter value 1 reads the short name; any other non-zero value reads the
                    // foreign name.
                    if (AppBase.KullaniciParametreleri._GetParametre("OtomatikMalFazlasiAlani")._GetInt == 1)
                    {
                        muk5_ilgili_alan = data.sto_kisa_ismi;
                    }
                    else
                    {
                        muk5_ilgili_alan = data.sto_yabanci_isim;
                    }
                    // Only a field starting with "MF " fills the picker. The first entry is the
                    // none text, then each comma-separated part of the text after the first two
                    // characters. Example: "MF 5,10" gives the none text, " 5" and "10".
                    if (muk5_ilgili_alan.StartsWith("MF "))
                    {
                        try
                        {
                            p_otomatik_mal_fazlasi_secimi.IsVisible = true;
                            List<string> pickeritemsource = new List<string>();
                            pickeritemsource.Add(AppResource.genel_yok);
                            foreach (string muk8 in muk5_ilgili_alan.Substring(2).Split(','))
                            {
                                pickeritemsource.Add(muk8);
                            }

                            p_otomatik_mal_fazlasi_secimi.ItemsSource = pickeritemsource;
                            // The picker starts at the none entry on every binding; an earlier
                            // MalFazlasiSecimi of the item is not restored into it.
                            p_otomatik_mal_fazlasi_secimi.SelectedIndex = 0;
                        }
                        catch
                        {
                            // Any exception while building the list hides the picker.
                            p_otomatik_mal_fazlasi_secimi.IsVisible = false;
                        }
                    }
                    else
                    {
                        p_otomatik_mal_fazlasi_secimi.IsVisible = false;
                    }
                    // A new handler is added on every binding. The handler of the previous binding
                    // is removed first, so only the current item receives the index.
                    _malFazlasiHandler = delegate
                    {
                        // Index 0 is the none entry, and 1 onward are the parsed MF parts in
                        // order.
                        data.MalFazlasiSecimi = p_otomatik_mal_fazlasi_secimi.SelectedIndex;
                    };
                    p_otomatik_mal_fazlasi_secimi.SelectedIndexChanged += _malFazlasiHandler;
                }
                #endregion

                #region 16. Raflari goster
                // Lists every shelf row returned for the stock and depot, each as code, quantity
                // and unit name, separated by commas. An empty shelf code is shown as YOK and is
                // also written back into the returned item. Quantities use the default ToString of
                // the current culture.
                if (_settings.RafTakibiAktif)
                {
                    string mesaj = "BULUNDUĞU RAFLAR : ";
                    string birlestir = "";
                    foreach (var item in StokSqlite.GetDepoMiktarRafli(data.sto_kod, _settings.depono))
                    {
                        if (item.Kod == "")
                        {
                            item.Kod = "YOK";
                        }
                        mesaj += birlestir + " " + item.Kod + " : " + item.Miktar + " " + data.sto_birim1_ad;
                        birlestir = ",";
                    }
                    l_raf_bilgisi.Text = mesaj;
                }
                #endregion

                #region 17. Fotograf Kontrol Et

                try
                {
                    // The photo is looked up as <picture path>/Fenvelia/<firm>/stoklar/<stock code>,
                    // trying .jpg first, then .png, then the bundled placeholder. Any error during
                    // the lookup also falls back to the placeholder.
                    string filepath = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + data.sto_kod + ".jpg";

                    if (File.Exists(filepath))
                    {
                        i_stok_foto.Source = ImageSource.FromFile(filepath);
                    }
                    else
                    {
                        string pngfilepath = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + data.sto_kod + ".png";

                        if (File.Exists(pngfilepath))
                        {
                            i_stok_foto.Source = ImageSource.FromFile(pngfilepath);
                        }
                        else
                        {
                            // The string is converted to an image source that loads the bundled
                            // file.
                            i_stok_foto.Source = "fotoyok.png";
                        }

                    }
                }
                catch
                {
                    i_stok_foto.Source = "fotoyok.png";
                }

                #endregion

            }
        }
    }
}
