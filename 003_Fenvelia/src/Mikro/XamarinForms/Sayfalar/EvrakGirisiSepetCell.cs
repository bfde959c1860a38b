/*
 * Builds one row of a basket list as a Xamarin.Forms ViewCell and fills it from the SepetListItem
 * bound to it. The constructor reads SepetListelemeSettings once and decides which labels, the
 * photo, the cheque block and the two side strips exist for the document type; any label whose
 * rule fails stays null for the cell's life. When the binding context changes,
 * OnBindingContextChanged picks one Ayarla method by the item's Type, and that method writes
 * texts, visibility and the body colour only into the views that exist. Stock-based methods fetch
 * the stock card once per item, cache it on the item, and end by loading the stock photo through
 * StokFotoAyarla.
 */
using System;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Utility;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// A ViewCell whose child tree is fixed when it is constructed: binding a new item only changes
    /// texts, IsVisible flags and background colours, and no binder adds or removes a child view.
    /// Any layout change therefore belongs in the constructor, with a matching null check in each
    /// Ayarla method that writes the new view.
    /// </summary>
    public class EvrakGirisiSepetCell : ViewCell
    {
        /// <summary>
        /// Display options for the whole list, kept for the cell's lifetime. The constructor uses
        /// them to choose views, and the binders read them again for EvrakTipi, KdvDahilGoster,
        /// SepetKdvBilgisiGoster and the shelf flags, so the same settings object drives both
        /// layout and content.
        /// </summary>
        SepetListelemeSettings _settings;
        /// <summary>
        /// Money decimal places as text, read once from the user parameter
        /// StokListelemeKurusHaneSayisi so it can be appended to "N". A value of 2 gives the format
        /// "N2", which under tr-TR turns 1234.5 into "1.234,50"; a value of 0 gives "N0" and
        /// "1.235".
        /// </summary>
        string KurusHaneSayisi;

        /// <summary>
        /// Outer horizontal row. Its children, in add order, are the optional left strip, the body
        /// and the optional right strip.
        /// </summary>
        StackLayout s_butun;
        /// <summary>
        /// Stock photo, 70 by 70 and aspect-fit. It exists only when photos are enabled and the
        /// type is not CekTahsilat, SenetTahsilat or KrediKartiTahsilati; StokFotoAyarla does
        /// nothing while it is null.
        /// </summary>
        Image i_stok_foto;
        /// <summary>
        /// Left strip, 4 units wide and coloured #FF00FF, created only for SatisSiparisi,
        /// DepolarArasiSiparis and AlisSiparisi documents that are not YeniKayit. Its colour is set
        /// at creation, and no binder in this class changes it.
        /// </summary>
        StackLayout s_onaydurumu;
        /// <summary>
        /// Right strip built under the same rule and with the same size and colour as s_onaydurumu,
        /// but added after the body so it sits on the row's right edge.
        /// </summary>
        StackLayout s_teslimdurumu;
        /// <summary>
        /// Vertical container for the cheque detail labels. TahsilatAyarla hides the whole block
        /// when the movement's cha_cinsi is anything other than Cek.
        /// </summary>
        StackLayout s_cekdetaylari;
        /// <summary>
        /// Vertical body holding every text row. Besides layout, its BackgroundColor carries the
        /// scan state in transfer rows and in pallet rows, so binders that colour it must also set
        /// the neutral case, or a reused cell keeps the previous row's colour.
        /// </summary>
        StackLayout s_govde;
        /// <summary>
        /// Each label from here down is created only when its constructor rule holds for the
        /// current settings and otherwise stays null. The binders test most of them for null before
        /// writing, so a label that was never created is silently skipped.
        /// </summary>
        Label l_kod;
        Label l_isim;
        Label l_fiyat_brut;
        Label l_iskonto;
        Label l_fiyat_net;
        Label l_miktar;
        Label l_miktar_aciklama;
        Label l_toplam_tutar;
        /// <summary>
        /// Delivered quantity, with the name of stock unit 1 appended. The constructor creates it
        /// only for saved order documents.
        /// </summary>
        Label l_teslim_miktar;
        /// <summary>
        /// Remaining quantity (ordered minus delivered), shown in dark red with the name of stock
        /// unit 1. It is created under the same rule as l_teslim_miktar.
        /// </summary>
        Label l_kalan_miktar;
        /// <summary>
        /// Line description, hidden whenever the source description is empty. It exists for every
        /// type except SayimSonuclari.
        /// </summary>
        Label l_aciklama;
        /// <summary>
        /// Text from sth_isemri_gider_kodu prefixed with "Gider kodu : ", created only for
        /// UretimEmri and FireFisi documents.
        /// </summary>
        Label l_sth_isemri_gider_kodu;
        /// <summary>
        /// The six cheque labels below belong to s_cekdetaylari and are written only by
        /// TahsilatAyarla, and only for Cek movements.
        /// </summary>
        Label l_cek_borclu;
        Label l_cek_banka;
        Label l_cek_sube;
        Label l_cek_cekno;
        Label l_cek_aciklama;
        Label l_cek_referans;
        /// <summary>
        /// Fixed heading of the cheque block, taken from AppResource.tahsilat_cek_detaylari when
        /// the block is built.
        /// </summary>
        Label l_baslik_cek_detaylari;
        /// <summary>
        /// Colour and size line. It is the one value label created for every document type, so
        /// binders can reach it without relying on a settings rule.
        /// </summary>
        Label l_renkbeden;
        /// <summary>
        /// Serial numbers joined by ", " after "Seri no : ". It is not created for DepoSayimi and
        /// EtiketBasimi.
        /// </summary>
        Label l_serino;
        Label l_partikodu;
        /// <summary>
        /// Shows sth_miktar2 for stock movements when that value is non-zero; the other binders
        /// that touch it hide it.
        /// </summary>
        Label l_bagimsiz_miktar;
        /// <summary>
        /// Up to five formula measures. It is created when the user parameter FormulMiktarAktif is
        /// true, independent of the document type.
        /// </summary>
        Label l_formulle_miktar_bilgisi;
        Label l_etiket_bas_barkod;
        /// <summary>
        /// Shelf of the line. This label and l_raf_bilgisi are created together only when both
        /// RafSecimineUygun and RafTakibiAktif are set, and only StokHareketiAyarla writes them.
        /// </summary>
        Label l_raf;
        /// <summary>
        /// List of shelves holding the stock in the line's output depot, each with its quantity.
        /// </summary>
        Label l_raf_bilgisi;
        /// <summary>
        /// Line weight in Kg, computed from the line quantity, the unit coefficient and the weight
        /// of the line's unit.
        /// </summary>
        Label l_kilo;
        /// <summary>
        /// Profit percentage of the net unit price over cost, created when the user parameter
        /// EvrakGirisiKarlilikGostermeSekli is non-zero.
        /// </summary>
        Label l_karlilik_yuzdesi;
        /// <summary>
        /// Direction text for GirisCikisEvraki rows, set by StokHareketiAyarla to "Giriş" for
        /// sth_tip Giris and to "Çıkış" for any other value.
        /// </summary>
        Label l_giris_cikis_bilgisi;

        /// <summary>
        /// Builds the full view tree once for the given settings. The order of the Children.Add
        /// calls is the order on screen, and each creation rule must stay in step with the binders,
        /// because a binder that writes a label without a null check depends on that label's rule
        /// holding for every row it handles.
        /// </summary>
        public EvrakGirisiSepetCell(SepetListelemeSettings settings )
        {
            _settings = settings;
            // Read once per cell. A change to the parameter after the cell exists only shows in
            // cells built later; rows already on screen keep the old digit count.
            KurusHaneSayisi = AppBase.KullaniciParametreleri._GetParametre("StokListelemeKurusHaneSayisi")._GetInt.ToString();

            // Fill with expansion in both directions so the body can take all the width the 4-unit
            // strips leave free.
            s_butun = new StackLayout()
            {
                Spacing = 3,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
            };

            // Side strips appear only for saved order documents; a YeniKayit document gets neither
            // strip, and the body then starts at the row's left edge.
            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.SatisSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisSiparisi)
            {
                if (!_settings.YeniKayit)
                {
                    s_onaydurumu = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        WidthRequest = 4,
                        BackgroundColor = Color.FromHex("#FF00FF"),
                    };
                    s_butun.Children.Add(s_onaydurumu);
                }
            }



            // Body padding is 5 on the sides and 2 at top and bottom, with 3 units between rows.
            // The transfer and pallet binders recolour this body's background.
            s_govde = new StackLayout()
            {
                Spacing = 3,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(5,2),
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
            };

            // First row: the code on the left and the batch label expanding to the right. With
            // spacing 0 the two labels sit directly side by side.
            StackLayout s_ici_kodisiim = new StackLayout()
            {
                Spacing = 0,
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(0),
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Start, false),
            };

            // The code label exists only with SepetKodGoster; the pallet, CariHesap and collection
            // binders hide it after checking it for null.
            if (_settings.SepetKodGoster)
            {
                l_kod = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 10,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_ici_kodisiim.Children.Add(l_kod);
            }

            if(_settings.EvrakTipi != enum_GenelEvrakTipleri.AlimIadeIrsaliyesi || _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi)
            {
                // Red bold batch label, right-aligned and expanding, so it fills whatever width
                // the code leaves on the first row. The binders hide it whenever the batch code is
                // empty.
                l_partikodu = new Label()
                {
                    TextColor = Color.FromHex("#EE3333"),
                    FontSize = 12,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End
                };
                s_ici_kodisiim.Children.Add(l_partikodu);
            }

            // The first row is added to the body even if it ends up with no visible child.
            s_govde.Children.Add(s_ici_kodisiim);

            // Item name in bold blue under the code row. PaletAyarla reuses this label for the
            // pallet barcode.
            if (_settings.SepetIsimGoster)
            {
                l_isim = new Label()
                {
                    TextColor = Color.FromHex("#007dac"),
                    FontSize = 14,
                    FontAttributes = FontAttributes.Bold,
                    HorizontalTextAlignment = TextAlignment.Start
                };
                s_govde.Children.Add(l_isim);
            }

            // Only GirisCikisEvraki documents get the direction label; StokHareketiAyarla fills it
            // from sth_tip.
            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.GirisCikisEvraki)
            {
                l_giris_cikis_bilgisi = new Label()
                {
                    TextColor = Color.FromHex("#EE3333"),
                    FontSize = 14,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_govde.Children.Add(l_giris_cikis_bilgisi);
            }

            // Second row: the optional photo on the left and the value column filling the rest of
            // the width.
            StackLayout s_ici = new StackLayout()
            {
                Spacing = 3,
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
            };

            // The photo needs SepetFotoGoster and a type other than the three collection types,
            // whose rows carry no stock item.
            if (_settings.SepetFotoGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.CekTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.SenetTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.KrediKartiTahsilati)
            {
                i_stok_foto = new Image()
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 70,
                    WidthRequest = 70,
                    Aspect = Aspect.AspectFit
                };
                s_ici.Children.Add(i_stok_foto);
            }

            // Right-aligned value column. Its labels stack in the order they are added: gross
            // price, discount, net price, quantity, unit note, total, delivered, remaining,
            // weight, profit.
            StackLayout s_ici_degerler = new StackLayout()
            {
                Spacing = 3,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // Gross price needs SepetBrutFiyatGoster and a type outside the eight excluded here;
            // for those types every binder skips the gross price because the label stays null.
            if (_settings.SepetBrutFiyatGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.CekTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.SenetTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.KrediKartiTahsilati && _settings.EvrakTipi != enum_GenelEvrakTipleri.AlimIadeIrsaliyesi && _settings.EvrakTipi != enum_GenelEvrakTipleri.UretimEmri && _settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari)
            {
                l_fiyat_brut = new Label()
                {
                    TextColor = Color.FromHex("#ff7800"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_ici_degerler.Children.Add(l_fiyat_brut);
            }
            // Discount text needs SepetIskontoBilgisiGoster and a type outside six excluded ones.
            // CekTahsilat and SenetTahsilat are not excluded, and TahsilatAyarla writes the
            // payment kind into this label instead of a discount.
            if (_settings.SepetIskontoBilgisiGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.KrediKartiTahsilati && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.AlimIadeIrsaliyesi && _settings.EvrakTipi != enum_GenelEvrakTipleri.UretimEmri && _settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari)
            {
                l_iskonto = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_ici_degerler.Children.Add(l_iskonto);
            }

            // Net price needs SepetNetFiyatGoster and a type outside six excluded ones. UretimEmri
            // is not among them, and StokHareketiAyarla shows a plain net price for it.
            if (_settings.SepetNetFiyatGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.CekTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.SenetTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.KrediKartiTahsilati && _settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari)
            {
                l_fiyat_net = new Label()
                {
                    TextColor = Color.FromHex("#ff7800"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_ici_degerler.Children.Add(l_fiyat_net);
            }

            // Quantity needs SepetMiktarGoster and any type but KrediKartiTahsilati. For
            // CekTahsilat and SenetTahsilat rows, TahsilatAyarla writes the due date into this
            // label.
            if (_settings.SepetMiktarGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.KrediKartiTahsilati)
            {
                l_miktar = new Label()
                {
                    TextColor = Color.FromHex("#438f00"),
                    FontSize = 16,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_ici_degerler.Children.Add(l_miktar);
            }
            // Unit conversion note, for example "(1 KOLI = 12 ADET)". It is skipped wherever there
            // is no multi-unit quantity. PaletAyarla writes to it without a null check, so pallet
            // lists rely on it existing.
            if (_settings.SepetMiktarGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.CekTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.SenetTahsilat && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.KrediKartiTahsilati)
            {
                l_miktar_aciklama = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End
                };
                s_ici_degerler.Children.Add(l_miktar_aciklama);
            }

            // Total needs SepetToplamTutarGoster and a type other than SayimSonuclari, DepoSayimi
            // and EtiketBasimi; collection rows use it for cha_meblag.
            if (_settings.SepetToplamTutarGoster && _settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi)
            {
                l_toplam_tutar = new Label()
                {
                    TextColor = Color.FromHex("#ff7800"),
                    FontSize = 16,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold
                };
                s_ici_degerler.Children.Add(l_toplam_tutar);
            }

            // Delivered quantity needs SepetTeslimMiktarGoster, an order type and a saved
            // document. A new order has no deliveries yet, so it gets no label.
            if (_settings.SepetTeslimMiktarGoster)
            {
                if(_settings.EvrakTipi == enum_GenelEvrakTipleri.SatisSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisSiparisi)
                {
                    if (!_settings.YeniKayit && _settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari && _settings.EvrakTipi != enum_GenelEvrakTipleri.StokTransferFisi && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepolarArasiSevkEmri)
                    {
                        // Green, size 16, so delivered and remaining stand out against the orange
                        // prices.
                        l_teslim_miktar = new Label()
                        {
                            TextColor = Color.FromHex("#438f00"),
                            FontSize = 16,
                            HorizontalTextAlignment = TextAlignment.End,
                            FontAttributes = FontAttributes.Bold
                        };
                        s_ici_degerler.Children.Add(l_teslim_miktar);
                    }
                }
            }
            // Remaining quantity follows the same three-part rule as the delivered quantity, so
            // the two labels are always created together or both left out.
            if (_settings.SepetKalanMiktarGoster)
            {
                if (_settings.EvrakTipi == enum_GenelEvrakTipleri.SatisSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisSiparisi)
                {
                    if (!_settings.YeniKayit && _settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari && _settings.EvrakTipi != enum_GenelEvrakTipleri.StokTransferFisi && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepolarArasiSevkEmri)
                    {
                        l_kalan_miktar = new Label()
                        {
                            TextColor = Color.FromHex("#990000"),
                            FontSize = 16,
                            HorizontalTextAlignment = TextAlignment.End,
                            FontAttributes = FontAttributes.Bold,
                        };
                        s_ici_degerler.Children.Add(l_kalan_miktar);
                    }
                }
            }
            // Weight needs SepetKiloGoster and one of the nineteen document types listed; any
            // other type, such as the collection types, never gets a weight label.
            if (_settings.SepetKiloGoster)
            {
                if (_settings.EvrakTipi == enum_GenelEvrakTipleri.SatisSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.ToptanSatisFaturasi || _settings.EvrakTipi == enum_GenelEvrakTipleri.SatisIadeIrsaliyesi || _settings.EvrakTipi == enum_GenelEvrakTipleri.PerakendeSatisFaturasi || _settings.EvrakTipi == enum_GenelEvrakTipleri.StokFisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.SatisTeklifi || _settings.EvrakTipi == enum_GenelEvrakTipleri.GirisCikisEvraki || _settings.EvrakTipi == enum_GenelEvrakTipleri.FireFisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlimIadeIrsaliyesi || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.UretimEmri || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepoSayimi || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisIrsaliyesi || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisFaturasi || _settings.EvrakTipi == enum_GenelEvrakTipleri.SatisIrsaliyesi || _settings.EvrakTipi == enum_GenelEvrakTipleri.SayimSonuclari || _settings.EvrakTipi == enum_GenelEvrakTipleri.EtiketBasimi || _settings.EvrakTipi == enum_GenelEvrakTipleri.MusteriSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSiparis)
                {
                    l_kilo = new Label()
                    {
                        TextColor = Color.FromHex("#ff7800"),
                        FontSize = 16,
                        HorizontalTextAlignment = TextAlignment.End,
                        FontAttributes = FontAttributes.Bold,
                    };
                    s_ici_degerler.Children.Add(l_kilo);
                }
            }
            // Any non-zero value of this parameter creates the profit label. The binders pass the
            // same parameter value to GetStokMaliyet, so it also selects how cost is taken.
            if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt != 0)
            {
                l_karlilik_yuzdesi = new Label()
                {
                    TextColor = Color.FromHex("#438f00"),
                    FontSize = 16,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold,
                };
                s_ici_degerler.Children.Add(l_karlilik_yuzdesi);
            }
            // The value column joins s_ici only after all its optional labels have been added, and
            // s_ici then joins the body; everything added to the body after this sits below the
            // photo row.
            s_ici.Children.Add(s_ici_degerler);
            s_govde.Children.Add(s_ici);

            // Text for sth_miktar2, left out for order types, EtiketBasimi, DepoSayimi and
            // AlimIadeIrsaliyesi. Binders that do not use it hide it after a null check.
            if (_settings.EvrakTipi != enum_GenelEvrakTipleri.SatisSiparisi && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepolarArasiSiparis && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.AlisSiparisi && _settings.EvrakTipi != enum_GenelEvrakTipleri.AlimIadeIrsaliyesi)
            {
                l_bagimsiz_miktar = new Label()
                {
                    TextColor = Color.FromHex("#EE3333"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.End,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_bagimsiz_miktar);
            }

            // Barcode line only for EtiketBasimi; EtiketBasAyarla hides it when Etkb_Barkodu is
            // empty.
            if(_settings.EvrakTipi == enum_GenelEvrakTipleri.EtiketBasimi)
            {
                l_etiket_bas_barkod = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_etiket_bas_barkod);
            }

            // Both shelf labels are created under this exact pair of flags, and StokHareketiAyarla
            // writes them under the same pair, which is why it can use them without a null check.
            if (_settings.RafSecimineUygun && _settings.RafTakibiAktif)
            {
                l_raf = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                l_raf_bilgisi = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_raf);
                s_govde.Children.Add(l_raf_bilgisi);
            }

            // Description for every type but SayimSonuclari. SayimSonuclariAyarla never writes
            // this label, which matches its absence for that type.
            if (_settings.EvrakTipi != enum_GenelEvrakTipleri.SayimSonuclari)
            {
                l_aciklama = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_aciklama);
            }

            // The cost code line exists for UretimEmri and FireFisi only and is filled from
            // sth_isemri_gider_kodu.
            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.UretimEmri || _settings.EvrakTipi == enum_GenelEvrakTipleri.FireFisi)
            {
                l_sth_isemri_gider_kodu = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_sth_isemri_gider_kodu);
            }

            // Colour and size label, created without any condition. Every binder either fills it
            // or hides it, so a reused cell never keeps another row's colour/size text.
            l_renkbeden = new Label()
            {
                TextColor = Color.FromHex("#555555"),
                FontSize = 14,
                HorizontalTextAlignment = TextAlignment.Start,
                FontAttributes = FontAttributes.Bold,
            };
            s_govde.Children.Add(l_renkbeden);

            // Serial numbers for every type except DepoSayimi and EtiketBasimi.
            if(_settings.EvrakTipi != enum_GenelEvrakTipleri.DepoSayimi && _settings.EvrakTipi != enum_GenelEvrakTipleri.EtiketBasimi)
            {
                l_serino = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_serino);
            }

            // Cheque block: a fixed heading followed by six labels, in the order reference,
            // debtor, bank, branch, cheque number and description. TahsilatAyarla fills them only
            // for Cek movements and hides the block otherwise.
            if(_settings.SepetCekDetayGoster && _settings.EvrakTipi == enum_GenelEvrakTipleri.CekTahsilat || _settings.EvrakTipi == enum_GenelEvrakTipleri.SenetTahsilat)
            {
                // No padding, so the cheque lines line up with the body's other labels.
                s_cekdetaylari = new StackLayout()
                {
                    Spacing = 3,
                    Orientation = StackOrientation.Vertical,
                    Padding = new Thickness(0),
                    HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                    VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                };

                // The heading text is set here once; the binders never change it.
                l_baslik_cek_detaylari = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 16,
                    Text = AppResource.tahsilat_cek_detaylari,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_cekdetaylari.Children.Add(l_baslik_cek_detaylari);

                l_cek_referans = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_cekdetaylari.Children.Add(l_cek_referans);

                l_cek_borclu = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_cekdetaylari.Children.Add(l_cek_borclu);

                l_cek_banka = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_cekdetaylari.Children.Add(l_cek_banka);

                l_cek_sube = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_cekdetaylari.Children.Add(l_cek_sube);

                l_cek_cekno = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_cekdetaylari.Children.Add(l_cek_cekno);

                l_cek_aciklama = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 12,
                    HorizontalTextAlignment = TextAlignment.Start,
                };
                s_cekdetaylari.Children.Add(l_cek_aciklama);

                s_govde.Children.Add(s_cekdetaylari);

            }

            // Formula measures depend only on the user parameter, not on the document type or the
            // list settings.
            if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarAktif")._GetBoolean)
            {
                l_formulle_miktar_bilgisi = new Label()
                {
                    TextColor = Color.FromHex("#555555"),
                    FontSize = 14,
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontAttributes = FontAttributes.Bold,
                };
                s_govde.Children.Add(l_formulle_miktar_bilgisi);
            }
            // The body is added after the left strip and before the right strip, so the strips
            // frame it.
            s_butun.Children.Add(s_govde);
            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.SatisSiparisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSiparis || _settings.EvrakTipi == enum_GenelEvrakTipleri.AlisSiparisi)
            {
                if (!_settings.YeniKayit)
                {
                    s_teslimdurumu = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        WidthRequest = 4,
                        BackgroundColor = Color.FromHex("#FF00FF"),
                    };
                    s_butun.Children.Add(s_teslimdurumu);
                }
            }

                // The cell's View is set last, once the whole tree is complete.
                View = s_butun;
        }

        /// <summary>
        /// Calls the base first so bindings see the new context, then dispatches on the item's
        /// Type. A context that is not a SepetListItem, null included, leaves the previous texts in
        /// place, and so does a Type with no case here. Because each binder overwrites only what it
        /// knows about, a cell reused for a different row type can keep some values from before.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is SepetListItem)
            {
                var data = BindingContext as SepetListItem;
                switch (data.Type)
                {
                    case enum_SepetListItemType.Siparis:
                        SiparisAyarla(data);
                        break;
                    case enum_SepetListItemType.EtiketBasimi:
                        EtiketBasAyarla(data);
                        break;
                    case enum_SepetListItemType.SatinAlmaTalebi:
                        SatinAlmaTalebiAyarla(data);
                        break;
                    case enum_SepetListItemType.IadeTalepleri:
                        iadeTalebiAyarla(data);
                        break;
                    case enum_SepetListItemType.MuhurPalet:
                        PaletAyarla(data);
                        break;
                    // CariHesap items use the collection layout when the document is CekTahsilat,
                    // SenetTahsilat or KrediKartiTahsilati, and the CariHesapHareketiAyarla layout
                    // for every other document type.
                    case enum_SepetListItemType.CariHesap:
                        if (_settings.EvrakTipi == enum_GenelEvrakTipleri.CekTahsilat || _settings.EvrakTipi == enum_GenelEvrakTipleri.SenetTahsilat || _settings.EvrakTipi == enum_GenelEvrakTipleri.KrediKartiTahsilati)
                        {
                            TahsilatAyarla(data);
                        }
                        else
                        {
                            CariHesapHareketiAyarla(data);
                        }
                        break;
                    case enum_SepetListItemType.StokHareketi:
                        StokHareketiAyarla(data);
                        break;
                    case enum_SepetListItemType.DepolarArasiSiparis:
                        DepolarArasiSiparisAyarla(data);
                        break;
                    case enum_SepetListItemType.SayimSonuclari:
                        SayimSonuclariAyarla(data);
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Fills the row from an order line in data.Siparis and its stock card: code, name, batch,
        /// converted quantity and unit note, gross, net and total prices with optional VAT text,
        /// discounts, delivered and remaining, description, colour/size, serials, formula measures,
        /// weight and profit, and finally the photo. Each write depends on its label existing.
        /// </summary>
        public void SiparisAyarla(SepetListItem data)
        {


            // The stock card is read from SQLite once per item and cached on the item with
            // IlgiliStokBulundu, so rebinding the same item skips the query. Every later step
            // reads data.IlgiliStok.
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.Siparis.sip_stok_kod, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            // Currency index of the line; every money text in this method gets the Kur_sembol of
            // this currency definition as its suffix.
            int dovizcinsi = data.Siparis.sip_doviz_cinsi;

            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }

            if (l_partikodu != null)
            {
                // An empty batch code hides the label; otherwise the text is "Parti kodu : "
                // followed by the code.
                if (data.Siparis.sip_parti_kodu != "")
                {
                    l_partikodu.IsVisible = true;
                    l_partikodu.Text = "Parti kodu : " + data.Siparis.sip_parti_kodu;
                }
                else
                {
                    l_partikodu.IsVisible = false;
                }
            }

            // Defaults used when sip_birim_pntr is not 1 to 4: coefficient 1 and no unit name, so
            // the stored quantity is shown unchanged with a trailing space.
            double birimkatsayi = 1;
            string birimismi = "";

            // The unit pointer selects which of the stock card's four units gives the coefficient
            // and name for the displayed quantity.
            switch (data.Siparis.sip_birim_pntr)
            {
                case 1:
                    birimkatsayi = data.IlgiliStok.sto_birim1_katsayi;
                    birimismi = data.IlgiliStok.sto_birim1_ad;
                    break;
                case 2:
                    birimkatsayi = data.IlgiliStok.sto_birim2_katsayi;
                    birimismi = data.IlgiliStok.sto_birim2_ad;
                    break;
                case 3:
                    birimkatsayi = data.IlgiliStok.sto_birim3_katsayi;
                    birimismi = data.IlgiliStok.sto_birim3_ad;
                    break;
                case 4:
                    birimkatsayi = data.IlgiliStok.sto_birim4_katsayi;
                    birimismi = data.IlgiliStok.sto_birim4_ad;
                    break;
                default:
                    break;
            }
            double miktar;

            miktar = data.Siparis.sip_miktar;

            // The coefficient's sign chooses the direction: positive multiplies, negative divides
            // by its magnitude. With sip_miktar 24, a coefficient of 12 gives 288 and a
            // coefficient of -12 gives 2.
            if (birimkatsayi > 0)
            {
                miktar = miktar * Math.Abs(birimkatsayi);
            }
            else
            {
                miktar = miktar / Math.Abs(birimkatsayi);
            }

            if (l_miktar != null)
            {
                // Rounded to two decimals and formatted with the default ToString, so the decimal
                // mark follows the device culture rather than tr-TR, unlike the money labels.
                l_miktar.Text = Math.Round(miktar, 2) + " " + birimismi;
            }
            if (l_miktar_aciklama != null)
            {
                // The unit note appears only for units 2 to 4; for unit 1 the note is hidden,
                // since no conversion exists to explain.
                if (data.Siparis.sip_birim_pntr != 1)
                {
                    string qtyaciklama = "";
                    double carpan = 1;
                    switch (data.Siparis.sip_birim_pntr)
                    {
                        case 2:
                            carpan = data.IlgiliStok.sto_birim2_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim2_ad;
                            break;
                        case 3:
                            carpan = data.IlgiliStok.sto_birim3_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim3_ad;
                            break;
                        case 4:
                            carpan = data.IlgiliStok.sto_birim4_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim4_ad;
                            break;
                    }
                    string aciklama;
                    // A positive coefficient reads from unit 1 to the chosen unit, a negative one
                    // the other way: 12 gives " (1 <unit1> = 12 <unit2>)", and -12 gives " (1
                    // <unit2> = 12 <unit1>)". A pointer above 4 keeps carpan 1 and an empty name.
                    if (carpan > 0)
                    {
                        double qty = data.Siparis.sip_miktar * Math.Abs(carpan);
                        aciklama = " (1 " + data.IlgiliStok.sto_birim1_ad + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + qtyaciklama + ")";
                    }
                    else
                    {
                        double qty = data.Siparis.sip_miktar / Math.Abs(carpan);
                        aciklama = " (1 " + qtyaciklama + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad + ")";
                    }
                    l_miktar_aciklama.Text = aciklama;
                    l_miktar_aciklama.IsVisible = true;
                }
                else
                {
                    l_miktar_aciklama.IsVisible = false;
                }
            }
            // Gross unit price. With KdvDahilGoster the per-unit gross VAT from KdvTutariBirimBrut
            // is added first, so 100 with 18 VAT shows "118,00" with two decimals; the suffix then
            // names the tax as included, or as added on top in the other branch.
            if (l_fiyat_brut != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    var Tutar = data.Siparis.sip_b_fiyat;
                    Tutar = Tutar + data.Siparis.KdvTutariBirimBrut(AppBase._vergitanimlari);
                    // Money is always formatted for tr-TR with KurusHaneSayisi decimals, whatever
                    // the device culture.
                    l_fiyat_brut.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        // The tax's short name comes from indexing _vergitanimlari with
                        // sip_vergi_pntr directly, so the pointer must be a valid index into that
                        // collection.
                        l_fiyat_brut.Text = l_fiyat_brut.Text + " (" + AppBase._vergitanimlari[data.Siparis.sip_vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                    }
                    l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
                }
                else
                {
                    l_fiyat_brut.Text = data.Siparis.sip_b_fiyat.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        l_fiyat_brut.Text = l_fiyat_brut.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.Siparis.sip_vergi_pntr].KisaAdi + ")";
                    }
                    l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
                }
            }

            // Net unit price: KdvHaricNetFiyatBirim, plus KdvTutariBirim when VAT is to be
            // included. For example 100 plus 20 shows "120,00", and without VAT included "100,00 +
            // <VAT> (<name>)".
            if (l_fiyat_net != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    double Tutar = data.Siparis.KdvHaricNetFiyatBirim;
                    Tutar += data.Siparis.KdvTutariBirim;
                    l_fiyat_net.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                        + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        l_fiyat_net.Text = l_fiyat_net.Text + " (" + AppBase._vergitanimlari[data.Siparis.sip_vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                    }
                    l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;
                }
                else
                {
                    l_fiyat_net.Text = data.Siparis.KdvHaricNetFiyatBirim.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                        + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        l_fiyat_net.Text = l_fiyat_net.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.Siparis.sip_vergi_pntr].KisaAdi + ")";
                    }
                    l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;
                }
            }

            // Line total, computed from the stored sip_miktar and not from the unit-converted
            // quantity above. VAT included: (100 + 20) × 3 = 360; without VAT: 100 × 3 = 300,
            // followed by the tax note.
            if (l_toplam_tutar != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    double Tutar = data.Siparis.KdvHaricNetFiyatBirim;
                    Tutar += data.Siparis.KdvTutariBirim;
                    Tutar *= data.Siparis.sip_miktar;
                    l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                        + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        l_toplam_tutar.Text = l_toplam_tutar.Text + " (" + AppBase._vergitanimlari[data.Siparis.sip_vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                    }
                    l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                }
                else
                {
                    double Tutar = data.Siparis.KdvHaricNetFiyatBirim * data.Siparis.sip_miktar;
                    l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                        + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        l_toplam_tutar.Text = l_toplam_tutar.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.Siparis.sip_vergi_pntr].KisaAdi + ")";
                    }
                    l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                }
            }

            // Discount summary: "(" then one part for each non-zero discount, joined by " + ",
            // then ") " and a resource text. If all six discounts are zero, the whole text becomes
            // stok_tanimli_iskonto_yok instead.
            if (l_iskonto != null)
            {
                string aciklama = "(";
                bool iskontovar = false;

                if (data.Siparis.sip_iskonto_1 != 0)
                {
                    iskontovar = true;
                    // sip_iskonto1 selects how the amount sip_iskonto_1 is shown: 0 or 1 as a
                    // percentage of sip_tutar, any other value as an amount per unit. For the
                    // first discount both percentage cases divide by the full sip_tutar because no
                    // earlier discount exists; 100 off 1000 gives "%10".
                    switch (data.Siparis.sip_iskonto1)
                    {
                        case 0:
                            double ftt = data.Siparis.sip_tutar;
                            double iskonto = data.Siparis.sip_iskonto_1;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.Siparis.sip_tutar;
                            double iskontot = data.Siparis.sip_iskonto_1;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            // Per-unit form: the discount amount divided by sip_miktar, with money
                            // format and currency. For example 50 over 10 units gives "5,00"
                            // followed by the symbol.
                            aciklama = aciklama + (data.Siparis.sip_iskonto_1 / data.Siparis.sip_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.Siparis.sip_iskonto_2 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    // Case 0 keeps the base at the full sip_tutar; case 1 subtracts the first
                    // discount, so the rate is relative to the already discounted amount. With
                    // sip_tutar 1000, a first discount of 100 and a second of 90, case 0 shows
                    // "%9" and case 1 shows "%10".
                    switch (data.Siparis.sip_iskonto2)
                    {
                        case 0:
                            double ftt = data.Siparis.sip_tutar;
                            double iskonto = data.Siparis.sip_iskonto_2;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.Siparis.sip_tutar - data.Siparis.sip_iskonto_1;
                            double iskontot = data.Siparis.sip_iskonto_2;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.Siparis.sip_iskonto_2 / data.Siparis.sip_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                // Same scheme for the third discount; under case 1 the base is sip_tutar minus the
                // first two discounts.
                if (data.Siparis.sip_iskonto_3 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    switch (data.Siparis.sip_iskonto3)
                    {
                        case 0:
                            double ftt = data.Siparis.sip_tutar;
                            double iskonto = data.Siparis.sip_iskonto_3;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.Siparis.sip_tutar - data.Siparis.sip_iskonto_1 - data.Siparis.sip_iskonto_2;
                            double iskontot = data.Siparis.sip_iskonto_3;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.Siparis.sip_iskonto_3 / data.Siparis.sip_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                // Fourth discount; under case 1 the base is sip_tutar minus the first three
                // discounts.
                if (data.Siparis.sip_iskonto_4 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;

                    switch (data.Siparis.sip_iskonto4)
                    {
                        case 0:
                            double ftt = data.Siparis.sip_tutar;
                            double iskonto = data.Siparis.sip_iskonto_4;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.Siparis.sip_tutar - data.Siparis.sip_iskonto_1 - data.Siparis.sip_iskonto_2 - data.Siparis.sip_iskonto_3;
                            double iskontot = data.Siparis.sip_iskonto_4;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.Siparis.sip_iskonto_4 / data.Siparis.sip_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                // Fifth discount; under case 1 the base is sip_tutar minus the first four
                // discounts.
                if (data.Siparis.sip_iskonto_5 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;

                    switch (data.Siparis.sip_iskonto5)
                    {
                        case 0:
                            double ftt = data.Siparis.sip_tutar;
                            double iskonto = data.Siparis.sip_iskonto_5;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.Siparis.sip_tutar - data.Siparis.sip_iskonto_1 - data.Siparis.sip_iskonto_2 - data.Siparis.sip_iskonto_3 - data.Siparis.sip_iskonto_4;
                            double iskontot = data.Siparis.sip_iskonto_5;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.Siparis.sip_iskonto_5 / data.Siparis.sip_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                // Sixth discount; under case 1 the base is sip_tutar minus the first five
                // discounts.
                if (data.Siparis.sip_iskonto_6 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;

                    switch (data.Siparis.sip_iskonto6)
                    {
                        case 0:
                            double ftt = data.Siparis.sip_tutar;
                            double iskonto = data.Siparis.sip_iskonto_6;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.Siparis.sip_tutar - data.Siparis.sip_iskonto_1 - data.Siparis.sip_iskonto_2 - data.Siparis.sip_iskonto_3 - data.Siparis.sip_iskonto_4 - data.Siparis.sip_iskonto_5;
                            double iskontot = data.Siparis.sip_iskonto_6;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.Siparis.sip_iskonto_6 / data.Siparis.sip_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                // The closing part is appended before the empty check, which then replaces the
                // whole text when no discount was found, so "()" never reaches the screen.
                aciklama = aciklama + ") " + AppResource.stok_iskonto_uygulanacak;

                if (!iskontovar)
                {
                    aciklama = AppResource.stok_tanimli_iskonto_yok;
                }

                l_iskonto.Text = aciklama;
            }

            // Delivered quantity is shown rounded to two decimals with the unit 1 name, without
            // the unit conversion used for the main quantity.
            if (l_teslim_miktar != null)
            {
                l_teslim_miktar.Text = Math.Round(data.Siparis.sip_teslim_miktar, 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad;
            }

            // Remaining is sip_miktar minus sip_teslim_miktar, so 10 ordered with 4 delivered
            // shows 6; a delivery above the order shows a negative value.
            if (l_kalan_miktar != null)
            {
                l_kalan_miktar.Text = Math.Round((data.Siparis.sip_miktar - data.Siparis.sip_teslim_miktar), 2).ToString()
                    + " " + data.IlgiliStok.sto_birim1_ad;
            }

            if (l_aciklama != null)
            {
                // Empty descriptions hide the label so it takes no vertical space.
                if (data.Siparis.sip_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.Siparis.sip_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (l_renkbeden != null)
            {
                // Each colour/size movement becomes "<BdnHar_HarGor> <size> <colour> ", joined by
                // ", ". The size and colour tables are read from SQLite once per bind using the
                // stock card's codes, then used for every movement.
                if (data.Siparis.renk_beden_hareketleri.Count > 0)
                {
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    foreach (BedenHareketleri.BEDEN_HAREKETLERI hareket in data.Siparis.renk_beden_hareketleri)
                    {
                        string bedenadi = hareket.GetBedenAdi(BedenTanimi);
                        string renkadi = hareket.GetRenkAdi(RenkTanimi);
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama = aciklama + hareket.BdnHar_HarGor.ToString() + " ";
                        aciklama = aciklama + bedenadi + " " + renkadi + " ";
                    }
                    l_renkbeden.IsVisible = true;
                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }
            if (l_serino != null)
            {
                // Serials are joined in list order, so two serials show as "Seri no : <first>,
                // <second>".
                if (data.Siparis.stok_serinolari.Count > 0)
                {
                    string aciklama = "";

                    foreach (Stoklar.StokSerino.STOK_SERINO_TANIMLARI serino in data.Siparis.stok_serinolari)
                    {
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama += serino.chz_serino;
                    }
                    l_serino.IsVisible = true;
                    l_serino.Text = "Seri no : " + aciklama;
                }
                else
                {
                    l_serino.IsVisible = false;
                }
            }
            // Each of the five measures is added only when its FormulMiktarGosterN parameter is
            // true, as "<title> : <value> " with N2 in the device culture. With none enabled the
            // label gets an empty text but stays visible.
            if (l_formulle_miktar_bilgisi != null)
            {
                string aciklama = "";

                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster1")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik1")._GetString + " : " + data.Siparis.sip_Olcu1.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster2")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik2")._GetString + " : " + data.Siparis.sip_Olcu2.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster3")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik3")._GetString + " : " + data.Siparis.sip_Olcu3.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster4")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik4")._GetString + " : " + data.Siparis.sip_Olcu4.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster5")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik5")._GetString + " : " + data.Siparis.sip_Olcu5.ToString("N2") + " ";
                }

                l_formulle_miktar_bilgisi.Text = aciklama;

            }
            // Weight: the stored quantity is converted with the unit coefficient and then
            // multiplied by that unit's weight. Unit 1 keeps coefficient 1 here and does not read
            // sto_birim1_katsayi. For 2 units of unit 2 with coefficient -12, SatirQty is 2 / 12 ≈
            // 0.1667, which is then multiplied by sto_birim2_agirlik.
            if (l_kilo != null)
            {
                double SatirQty = data.Siparis.sip_miktar;
                double kilo = 0;
                double BirimKatsayi = 1;
                switch (data.Siparis.sip_birim_pntr)
                {
                    case 2: BirimKatsayi = data.IlgiliStok.sto_birim2_katsayi; break;
                    case 3: BirimKatsayi = data.IlgiliStok.sto_birim3_katsayi; break;
                    case 4: BirimKatsayi = data.IlgiliStok.sto_birim4_katsayi; break;
                }
                if (BirimKatsayi > 0)
                    SatirQty = SatirQty * Math.Abs(BirimKatsayi);
                else
                    SatirQty = SatirQty / Math.Abs(BirimKatsayi);
                // A unit pointer outside 1 to 4 leaves kilo at 0, shown as "0.00 Kg" or "0,00 Kg"
                // depending on the device culture.
                switch (data.Siparis.sip_birim_pntr)
                {
                    case 1: kilo = SatirQty * data.IlgiliStok.sto_birim1_agirlik; break;
                    case 2: kilo = SatirQty * data.IlgiliStok.sto_birim2_agirlik; break;
                    case 3: kilo = SatirQty * data.IlgiliStok.sto_birim3_agirlik; break;
                    case 4: kilo = SatirQty * data.IlgiliStok.sto_birim4_agirlik; break;
                }
                l_kilo.Text = kilo.ToString("N2") + " Kg ";
            }
            // Profit is (net / cost − 1) × 100: a net price of 120 over a cost of 100 gives 20.00.
            // A cost of zero is replaced by the net price itself, which shows 0.00.
            if (l_karlilik_yuzdesi != null)
            {
                double netfiyat = data.Siparis.KdvHaricNetFiyatBirim;
                double karlilik;
                // The parameter is read again here, and its value tells GetStokMaliyet which cost
                // to use.
                double maliyet = Stoklar.StokSqlite.GetStokMaliyet(data.Siparis.sip_stok_kod, AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt);
                if (maliyet == 0)
                    maliyet = netfiyat;
                karlilik = (netfiyat / maliyet - 1) * 100;
                l_karlilik_yuzdesi.Text = "Karlılık : %" + karlilik.ToString("N2");
            }

            // The photo comes last, using the cached stock card's code.
            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }

        /// <summary>
        /// Fills a label-printing row from data.EtiketBasHareketi: code, name, print quantity,
        /// description, a single size/colour pair, barcode and the photo. Prices, discounts, totals
        /// and serials are not touched by this method.
        /// </summary>
        public void EtiketBasAyarla(SepetListItem data)
        {
            // The stock card is cached on the item after the first lookup, the same way as in the
            // other stock-based binders.
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.EtiketBasHareketi.Etkb_StokKodu, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }


            // Batch codes are not shown for label-printing rows, so the batch label is always
            // hidden here.
            l_partikodu.IsVisible = false;

            if (l_miktar != null)
            {
                // The print quantity is shown with plain ToString, without rounding and without a
                // unit name.
                l_miktar.Text = data.EtiketBasHareketi.Etkb_BasilacakMiktar.ToString();
            }

            if (l_aciklama != null)
            {
                if (data.EtiketBasHareketi.Etkb_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.EtiketBasHareketi.Etkb_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (l_renkbeden != null)
            {
                // Only when a size number or a colour number is set. The text is "<print quantity>
                // <size> <colour> " for one pair, resolved through the static GetBedenAdi and
                // GetRenkAdi overloads that take the number directly rather than a movement.
                if (data.EtiketBasHareketi.Etkb_BedenNo != 0 || data.EtiketBasHareketi.Etkb_RenkNo != 0)
                {
                    l_renkbeden.IsVisible = true;
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    BedenHareketleri.BEDEN_HAREKETLERI hareket = new  BedenHareketleri.BEDEN_HAREKETLERI();
                    string bedenadi = Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI.GetBedenAdi(BedenTanimi, data.EtiketBasHareketi.Etkb_BedenNo);
                    string renkadi = Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI.GetRenkAdi(RenkTanimi, data.EtiketBasHareketi.Etkb_RenkNo);
                    
                    if (aciklama != "")
                    {
                        aciklama += ", ";
                    }
                    aciklama = aciklama + data.EtiketBasHareketi.Etkb_BasilacakMiktar.ToString() + " ";
                    aciklama = aciklama + bedenadi + " " + renkadi + " ";

                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }
            if(l_etiket_bas_barkod!= null)
            {
                // Barcode shown as "Barkod : <code>", or hidden when Etkb_Barkodu is empty.
                if (data.EtiketBasHareketi.Etkb_Barkodu != "")
                {
                    l_etiket_bas_barkod.IsVisible = true;
                    l_etiket_bas_barkod.Text = "Barkod : " + data.EtiketBasHareketi.Etkb_Barkodu;
                }
                else
                {
                    l_etiket_bas_barkod.IsVisible = false;
                }
            }
            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }
        /// <summary>
        /// Fills a row from data.SatinalmaTalepHareketleri: code, name, batch, quantity in stock
        /// unit 1, description, colour/size, weight and photo. Price, discount, serial and formula
        /// labels are left as they were.
        /// </summary>
        public void SatinAlmaTalebiAyarla(SepetListItem data)
        {
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.SatinalmaTalepHareketleri.stl_Stok_kodu, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }

            if (l_partikodu != null)
            {
                if (data.SatinalmaTalepHareketleri.stl_parti_kodu != "")
                {
                    l_partikodu.IsVisible = true;
                    l_partikodu.Text = "Parti kodu : " + data.SatinalmaTalepHareketleri.stl_parti_kodu;
                }
                else
                {
                    l_partikodu.IsVisible = false;
                }
            }

            double birimkatsayi = 1;
            string birimismi = "";

            // Always stock unit 1, whatever unit the request line may carry. A coefficient of 1
            // leaves stl_miktari unchanged, so 5 shows as "5 <unit1>".
            birimkatsayi = data.IlgiliStok.sto_birim1_katsayi;
            birimismi = data.IlgiliStok.sto_birim1_ad;

            double miktar;
            miktar = data.SatinalmaTalepHareketleri.stl_miktari;

            if (birimkatsayi > 0)
            {
                miktar = miktar * Math.Abs(birimkatsayi);
            }
            else
            {
                miktar = miktar / Math.Abs(birimkatsayi);
            }

            if (l_miktar != null)
            {
                l_miktar.Text = Math.Round(miktar, 2) + " " + birimismi;
            }

            if (l_aciklama != null)
            {
                if (data.SatinalmaTalepHareketleri.stl_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.SatinalmaTalepHareketleri.stl_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (l_renkbeden != null)
            {
                // Same colour/size format as the order binder, built from the request line's own
                // movement list.
                if (data.SatinalmaTalepHareketleri.renk_beden_hareketleri.Count > 0)
                {
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    foreach (BedenHareketleri.BEDEN_HAREKETLERI hareket in data.SatinalmaTalepHareketleri.renk_beden_hareketleri)
                    {
                        string bedenadi = hareket.GetBedenAdi(BedenTanimi);
                        string renkadi = hareket.GetRenkAdi(RenkTanimi);
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama = aciklama + hareket.BdnHar_HarGor.ToString() + " ";
                        aciklama = aciklama + bedenadi + " " + renkadi + " ";
                    }
                    l_renkbeden.IsVisible = true;
                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }

            if (l_kilo != null)
            {
                double SatirQty = data.SatinalmaTalepHareketleri.stl_miktari;
                double kilo = 0;
                double BirimKatsayi = 1;
                // Weight is stl_miktari × 1 × the unit 1 weight; 4 units weighing 0.5 each give 2
                // Kg.
                kilo = SatirQty * Math.Abs(BirimKatsayi) * data.IlgiliStok.sto_birim1_agirlik;
                l_kilo.Text = kilo.ToString("N2") + " Kg ";
            }

            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }
        /// <summary>
        /// Fills a row from data.DepolarArasiSiparis: code, name, converted quantity and unit note,
        /// ssip_b_fiyat as the price, a total with no VAT, delivered and remaining, description,
        /// colour/size, serials, weight and photo. The batch, gross price and discount labels are
        /// not written.
        /// </summary>
        public void DepolarArasiSiparisAyarla(SepetListItem data)
        {
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.DepolarArasiSiparis.ssip_stok_kod, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            // The currency suffix always comes from currency definition 0 in this method.
            int dovizcinsi = 0;
            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }

            double birimkatsayi = 1;
            string birimismi = "";
            switch (data.DepolarArasiSiparis.ssip_birim_pntr)
            {
                case 1:
                    birimkatsayi = data.IlgiliStok.sto_birim1_katsayi;
                    birimismi = data.IlgiliStok.sto_birim1_ad;
                    break;
                case 2:
                    birimkatsayi = data.IlgiliStok.sto_birim2_katsayi;
                    birimismi = data.IlgiliStok.sto_birim2_ad;
                    break;
                case 3:
                    birimkatsayi = data.IlgiliStok.sto_birim3_katsayi;
                    birimismi = data.IlgiliStok.sto_birim3_ad;
                    break;
                case 4:
                    birimkatsayi = data.IlgiliStok.sto_birim4_katsayi;
                    birimismi = data.IlgiliStok.sto_birim4_ad;
                    break;
                default:
                    break;
            }
            double miktar;

            miktar = data.DepolarArasiSiparis.ssip_miktar;

            // Same sign rule as in SiparisAyarla: 24 with coefficient 12 shows 288, and with -12
            // shows 2.
            if (birimkatsayi > 0)
            {
                miktar = miktar * Math.Abs(birimkatsayi);
            }
            else
            {
                miktar = miktar / Math.Abs(birimkatsayi);
            }

            if (l_miktar != null)
            {
                l_miktar.Text = Math.Round(miktar, 2) + " " + birimismi;
            }
            if (l_miktar_aciklama != null)
            {
                // The unit note follows the same rule and format as in SiparisAyarla, using
                // ssip_birim_pntr.
                if (data.DepolarArasiSiparis.ssip_birim_pntr != 1)
                {
                    string qtyaciklama = "";
                    double carpan = 1;
                    switch (data.DepolarArasiSiparis.ssip_birim_pntr)
                    {
                        case 2:
                            carpan = data.IlgiliStok.sto_birim2_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim2_ad;
                            break;
                        case 3:
                            carpan = data.IlgiliStok.sto_birim3_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim3_ad;
                            break;
                        case 4:
                            carpan = data.IlgiliStok.sto_birim4_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim4_ad;
                            break;
                    }
                    string aciklama;
                    if (carpan > 0)
                    {
                        double qty = data.DepolarArasiSiparis.ssip_miktar * Math.Abs(carpan);
                        aciklama = " (1 " + data.IlgiliStok.sto_birim1_ad + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + qtyaciklama + ")";
                    }
                    else
                    {
                        double qty = data.DepolarArasiSiparis.ssip_miktar / Math.Abs(carpan);
                        aciklama = " (1 " + qtyaciklama + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad + ")";
                    }
                    l_miktar_aciklama.Text = aciklama;
                    l_miktar_aciklama.IsVisible = true;
                }
                else
                {
                    l_miktar_aciklama.IsVisible = false;
                }
            }

            // The net label shows ssip_b_fiyat without VAT and without the net suffix text.
            if (l_fiyat_net != null)
            {
                l_fiyat_net.Text = data.DepolarArasiSiparis.ssip_b_fiyat.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
            }

            if (l_toplam_tutar != null)
            {
                // The total is price × quantity with no VAT step, for example 25 × 4 = "100,00"
                // with currency definition 0's symbol.
                double Tutar = data.DepolarArasiSiparis.ssip_b_fiyat * data.DepolarArasiSiparis.ssip_miktar;
                l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
            }

            // Delivered and remaining quantities use ssip_teslim_miktar, rounded to two decimals
            // with the unit 1 name.
            if (l_teslim_miktar != null)
            {
                l_teslim_miktar.Text = Math.Round(data.DepolarArasiSiparis.ssip_teslim_miktar, 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad;
            }

            if (l_kalan_miktar != null)
            {
                l_kalan_miktar.Text = Math.Round((data.DepolarArasiSiparis.ssip_miktar - data.DepolarArasiSiparis.ssip_teslim_miktar), 2).ToString()
                    + " " + data.IlgiliStok.sto_birim1_ad;
            }

            if (l_aciklama != null)
            {
                if (data.DepolarArasiSiparis.ssip_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.DepolarArasiSiparis.ssip_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (l_renkbeden != null)
            {
                if (data.DepolarArasiSiparis.renk_beden_hareketleri.Count > 0)
                {
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    foreach (BedenHareketleri.BEDEN_HAREKETLERI hareket in data.DepolarArasiSiparis.renk_beden_hareketleri)
                    {
                        string bedenadi = hareket.GetBedenAdi(BedenTanimi);
                        string renkadi = hareket.GetRenkAdi(RenkTanimi);
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama = aciklama + hareket.BdnHar_HarGor.ToString() + " ";
                        aciklama = aciklama + bedenadi + " " + renkadi + " ";
                    }
                    l_renkbeden.IsVisible = true;
                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }
            if (l_serino != null)
            {
                if (data.DepolarArasiSiparis.stok_serinolari.Count > 0)
                {
                    string aciklama = "";

                    foreach (Stoklar.StokSerino.STOK_SERINO_TANIMLARI serino in data.DepolarArasiSiparis.stok_serinolari)
                    {
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama += serino.chz_serino;
                    }
                    l_serino.IsVisible = true;
                    l_serino.Text = "Seri no : " + aciklama;
                }
                else
                {
                    l_serino.IsVisible = false;
                }
            }

            // Weight follows the same conversion as in SiparisAyarla, keyed on ssip_birim_pntr.
            if (l_kilo != null)
            {
                double SatirQty = data.DepolarArasiSiparis.ssip_miktar;
                double kilo = 0;
                double BirimKatsayi = 1;
                switch (data.DepolarArasiSiparis.ssip_birim_pntr)
                {
                    case 2: BirimKatsayi = data.IlgiliStok.sto_birim2_katsayi; break;
                    case 3: BirimKatsayi = data.IlgiliStok.sto_birim3_katsayi; break;
                    case 4: BirimKatsayi = data.IlgiliStok.sto_birim4_katsayi; break;
                }
                if (BirimKatsayi > 0)
                    SatirQty = SatirQty * Math.Abs(BirimKatsayi);
                else
                    SatirQty = SatirQty / Math.Abs(BirimKatsayi);

                switch (data.DepolarArasiSiparis.ssip_birim_pntr)
                {
                    case 1: kilo = SatirQty * data.IlgiliStok.sto_birim1_agirlik; break;
                    case 2: kilo = SatirQty * data.IlgiliStok.sto_birim2_agirlik; break;
                    case 3: kilo = SatirQty * data.IlgiliStok.sto_birim3_agirlik; break;
                    case 4: kilo = SatirQty * data.IlgiliStok.sto_birim4_agirlik; break;
                }
                l_kilo.Text = kilo.ToString("N2") + " Kg ";
            }

            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }

        /// <summary>
        /// Fills a row from a stock movement in data.StokHareketi. Beyond the order-style fields it
        /// handles sth_miktar2, the Giriş/Çıkış text, the sign flip for ItriyatIrsaliyesi lines in
        /// AlisIrsaliyesi documents, a plain-price layout for UretimEmri, cost codes, scan progress
        /// for transfer documents, and the shelf lines behind a licence check.
        /// </summary>
        public void StokHareketiAyarla(SepetListItem data)
        {
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.StokHareketi.sth_stok_kod, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            // Currency index of the movement, used for every money suffix below.
            int dovizcinsi = data.StokHareketi.sth_har_doviz_cinsi;

            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }
            if (l_partikodu != null)
            {
                if (data.StokHareketi.sth_parti_kodu != "")
                {
                    l_partikodu.IsVisible = true;
                    l_partikodu.Text = "Parti kodu : " + data.StokHareketi.sth_parti_kodu;
                }
                else
                {
                    l_partikodu.IsVisible = false;
                }
            }
            if (l_bagimsiz_miktar != null)
            {
                // Shown as "Bağımsız birim : <value>" only when sth_miktar2 is non-zero; a zero
                // hides the label.
                if (data.StokHareketi.sth_miktar2 != 0)
                {
                    l_bagimsiz_miktar.IsVisible = true;
                    l_bagimsiz_miktar.Text = "Bağımsız birim : " + data.StokHareketi.sth_miktar2.ToString();
                }
                else
                {
                    l_bagimsiz_miktar.IsVisible = false;
                }
            }

            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.GirisCikisEvraki)
            {
                // Giris gives "Giriş"; any other sth_tip value gives "Çıkış".
                if (data.StokHareketi.sth_tip == StokHareket.enum_sth_tip.Giris)
                {
                    if (l_giris_cikis_bilgisi != null)
                    {
                        l_giris_cikis_bilgisi.Text = "Giriş";
                    }
                }
                else
                {
                    if (l_giris_cikis_bilgisi != null)
                    {
                        l_giris_cikis_bilgisi.Text = "Çıkış";
                    }
                }
            }

            double birimkatsayi = 1;
            string birimismi = "";

            switch (data.StokHareketi.sth_birim_pntr)
            {
                case 1:
                    birimkatsayi = data.IlgiliStok.sto_birim1_katsayi;
                    birimismi = data.IlgiliStok.sto_birim1_ad;
                    break;
                case 2:
                    birimkatsayi = data.IlgiliStok.sto_birim2_katsayi;
                    birimismi = data.IlgiliStok.sto_birim2_ad;
                    break;
                case 3:
                    birimkatsayi = data.IlgiliStok.sto_birim3_katsayi;
                    birimismi = data.IlgiliStok.sto_birim3_ad;
                    break;
                case 4:
                    birimkatsayi = data.IlgiliStok.sto_birim4_katsayi;
                    birimismi = data.IlgiliStok.sto_birim4_ad;
                    break;
                default:
                    break;
            }
            double miktar;

            miktar = data.StokHareketi.sth_miktar;

            // Same coefficient sign rule as the order binder, applied to sth_miktar.
            if (birimkatsayi > 0)
            {
                miktar = miktar * Math.Abs(birimkatsayi);
            }
            else
            {
                miktar = miktar / Math.Abs(birimkatsayi);
            }

            if (l_miktar != null)
            {
                // In AlisIrsaliyesi documents an ItriyatIrsaliyesi line is shown with its sign
                // flipped, so 5 becomes -5. The flip changes only the local miktar inside this
                // block; later code reads sth_miktar itself and flips the totals separately.
                if (_settings.EvrakTipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && data.StokHareketi.sth_evraktip == StokHareket.enum_sth_evraktip.ItriyatIrsaliyesi)
                {
                    miktar *= -1;
                }
                l_miktar.Text = Math.Round(miktar, 2) + " " + birimismi;
            }

            // The note is built whatever the unit, and only written when l_miktar_aciklama
            // exists.
            if (data.StokHareketi.sth_birim_pntr != 1)
            {
                string qtyaciklama = "";
                double carpan = 1;
                switch (data.StokHareketi.sth_birim_pntr)
                {
                    case 2:
                        carpan = data.IlgiliStok.sto_birim2_katsayi;
                        qtyaciklama = data.IlgiliStok.sto_birim2_ad;
                        break;
                    case 3:
                        carpan = data.IlgiliStok.sto_birim3_katsayi;
                        qtyaciklama = data.IlgiliStok.sto_birim3_ad;
                        break;
                    case 4:
                        carpan = data.IlgiliStok.sto_birim4_katsayi;
                        qtyaciklama = data.IlgiliStok.sto_birim4_ad;
                        break;
                }
                string aciklama;
                if (carpan > 0)
                {
                    double qty = data.StokHareketi.sth_miktar * Math.Abs(carpan);
                    aciklama = " (1 " + data.IlgiliStok.sto_birim1_ad + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + qtyaciklama + ")";
                }
                else
                {
                    double qty = data.StokHareketi.sth_miktar / Math.Abs(carpan);
                    aciklama = " (1 " + qtyaciklama + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad + ")";
                }
                if (l_miktar_aciklama != null)
                {
                    l_miktar_aciklama.IsVisible = true;
                    l_miktar_aciklama.Text = aciklama;
                }
            }
            else if (l_miktar_aciklama != null)
            {
                l_miktar_aciklama.IsVisible = false;
            }

            // Gross unit price from KdvHaricBrutFiyatBirim, with KdvTutariBirimBrut added when VAT
            // is included; the suffix and tax name follow the order binder's pattern.
            if (l_fiyat_brut != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    var Tutar = data.StokHareketi.KdvHaricBrutFiyatBirim;
                    Tutar = Tutar + data.StokHareketi.KdvTutariBirimBrut(AppBase._vergitanimlari);
                    l_fiyat_brut.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    if (_settings.SepetKdvBilgisiGoster)
                    {
                        l_fiyat_brut.Text = l_fiyat_brut.Text + " (" + AppBase._vergitanimlari[data.StokHareketi.sth_vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                    }

                    l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
                }
                else
                {
                    l_fiyat_brut.Text = data.StokHareketi.KdvHaricBrutFiyatBirim.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) 
                        + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                    if (_settings.SepetKdvBilgisiGoster) {
                        l_fiyat_brut.Text = l_fiyat_brut.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.StokHareketi.sth_vergi_pntr].KisaAdi + ")";
                    }
                    l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
                }
            }

            if (l_fiyat_net != null)
            {
                // UretimEmri rows show only the plain net unit price with currency, without VAT,
                // tax name or the net suffix; other types follow the order binder's pattern.
                if (_settings.EvrakTipi != enum_GenelEvrakTipleri.UretimEmri)
                {
                    if (_settings.KdvDahilGoster)
                    {
                        var Tutar = data.StokHareketi.KdvHaricNetFiyatBirim;
                        Tutar = Tutar + data.StokHareketi.KdvTutariBirim;
                        l_fiyat_net.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                        if (_settings.SepetKdvBilgisiGoster)
                        {
                            l_fiyat_net.Text = l_fiyat_net.Text + " (" + AppBase._vergitanimlari[data.StokHareketi.sth_vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                        }
                        l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;
                    }
                    else
                    {
                        l_fiyat_net.Text = data.StokHareketi.KdvHaricNetFiyatBirim.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                        if (_settings.SepetKdvBilgisiGoster)
                        {
                            l_fiyat_net.Text = l_fiyat_net.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.StokHareketi.sth_vergi_pntr].KisaAdi + ")";
                        }
                        l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;
                    }
                }
                else
                {
                    l_fiyat_net.Text = data.StokHareketi.KdvHaricNetFiyatBirim.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) 
                        +" "+AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }
            }

            if (l_toplam_tutar != null)
            {
                // Totals for types other than UretimEmri: (net + VAT) × sth_miktar or net ×
                // sth_miktar, negated for ItriyatIrsaliyesi lines in AlisIrsaliyesi documents. For
                // example (100 + 20) × 5 = 600 is shown as -600 there.
                if (_settings.EvrakTipi != enum_GenelEvrakTipleri.UretimEmri)
                {
                    if (_settings.KdvDahilGoster)
                    {
                        double Tutar = data.StokHareketi.KdvHaricNetFiyatBirim;
                        Tutar += data.StokHareketi.KdvTutariBirim;
                        Tutar *= data.StokHareketi.sth_miktar;

                        if (_settings.EvrakTipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && data.StokHareketi.sth_evraktip == StokHareket.enum_sth_evraktip.ItriyatIrsaliyesi)
                        {
                            Tutar *= -1;
                        }
                        l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;


                        if (_settings.SepetKdvBilgisiGoster)
                        {
                            l_toplam_tutar.Text = l_toplam_tutar.Text + " (" + AppBase._vergitanimlari[data.StokHareketi.sth_vergi_pntr].KisaAdi + " " + AppResource.genel_kdv_dahil + ")";
                        }
                        l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                    }
                    else
                    {
                        double Tutar = data.StokHareketi.KdvHaricNetFiyatBirim * data.StokHareketi.sth_miktar;

                        if (_settings.EvrakTipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && data.StokHareketi.sth_evraktip == StokHareket.enum_sth_evraktip.ItriyatIrsaliyesi)
                        {
                            Tutar *= -1;
                        }
                        l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                        if (_settings.SepetKdvBilgisiGoster)
                        {
                            l_toplam_tutar.Text = l_toplam_tutar.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.StokHareketi.sth_vergi_pntr].KisaAdi + ")";
                        }
                        l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                    }
                }
                else
                {
                    // UretimEmri total: net × sth_miktar, followed only by the total suffix, with
                    // neither VAT nor the tax name.
                    double Tutar = data.StokHareketi.KdvHaricNetFiyatBirim * data.StokHareketi.sth_miktar;
                    if (_settings.EvrakTipi == enum_GenelEvrakTipleri.AlisIrsaliyesi && data.StokHareketi.sth_evraktip == StokHareket.enum_sth_evraktip.ItriyatIrsaliyesi)
                    {
                        Tutar *= -1;
                    }
                    l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                        + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                }
            }

            // Discount summary built the same way as for orders, from sth_iskonto1..6 with
            // sth_isk_mas1..6 as the mode; the closing text and the no-discount text come from
            // genel_iskonto and genel_iskonto_yok.
            if (l_iskonto != null)
            {
                string aciklama = "(";
                bool iskontovar = false;

                if (data.StokHareketi.sth_iskonto1 != 0)
                {
                    iskontovar = true;
                    // Mode 0 or 1 gives a percentage of sth_tutar; with nothing before the first
                    // discount, both divide by the full amount, so 100 off 1000 gives "%10".
                    switch (data.StokHareketi.sth_isk_mas1)
                    {
                        case 0:
                            double ftt = data.StokHareketi.sth_tutar;
                            double iskonto = data.StokHareketi.sth_iskonto1;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.StokHareketi.sth_tutar;
                            double iskontot = data.StokHareketi.sth_iskonto1;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.StokHareketi.sth_iskonto1 / data.StokHareketi.sth_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.StokHareketi.sth_iskonto2 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    // Mode 1 divides by sth_tutar minus the first discount; mode 0 keeps the full
                    // sth_tutar as base.
                    switch (data.StokHareketi.sth_isk_mas2)
                    {
                        case 0:
                            double ftt = data.StokHareketi.sth_tutar;
                            double iskonto = data.StokHareketi.sth_iskonto2;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.StokHareketi.sth_tutar - data.StokHareketi.sth_iskonto1;
                            double iskontot = data.StokHareketi.sth_iskonto2;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.StokHareketi.sth_iskonto2 / data.StokHareketi.sth_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.StokHareketi.sth_iskonto3 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama += " + ";
                    }
                    iskontovar = true;
                    // Third discount; under mode 1 the base is sth_tutar minus the first two
                    // discounts.
                    switch (data.StokHareketi.sth_isk_mas3)
                    {
                        case 0:
                            double ftt = data.StokHareketi.sth_tutar;
                            double iskonto = data.StokHareketi.sth_iskonto3;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.StokHareketi.sth_tutar - data.StokHareketi.sth_iskonto1 - data.StokHareketi.sth_iskonto2;
                            double iskontot = data.StokHareketi.sth_iskonto3;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.StokHareketi.sth_iskonto3 / data.StokHareketi.sth_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.StokHareketi.sth_iskonto4 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama += " + ";
                    }
                    iskontovar = true;

                    // Fourth discount; under mode 1 the base is sth_tutar minus the first three
                    // discounts.
                    switch (data.StokHareketi.sth_isk_mas4)
                    {
                        case 0:
                            double ftt = data.StokHareketi.sth_tutar;
                            double iskonto = data.StokHareketi.sth_iskonto4;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.StokHareketi.sth_tutar - data.StokHareketi.sth_iskonto1 - data.StokHareketi.sth_iskonto2 - data.StokHareketi.sth_iskonto3;
                            double iskontot = data.StokHareketi.sth_iskonto4;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.StokHareketi.sth_iskonto4 / data.StokHareketi.sth_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.StokHareketi.sth_iskonto5 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama += " + ";
                    }
                    iskontovar = true;

                    // Fifth discount; under mode 1 the base is sth_tutar minus the first four
                    // discounts.
                    switch (data.StokHareketi.sth_isk_mas5)
                    {
                        case 0:
                            double ftt = data.StokHareketi.sth_tutar;
                            double iskonto = data.StokHareketi.sth_iskonto5;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.StokHareketi.sth_tutar - data.StokHareketi.sth_iskonto1 - data.StokHareketi.sth_iskonto2 - data.StokHareketi.sth_iskonto3 - data.StokHareketi.sth_iskonto4;
                            double iskontot = data.StokHareketi.sth_iskonto5;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.StokHareketi.sth_iskonto5 / data.StokHareketi.sth_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.StokHareketi.sth_iskonto6 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama += " + ";
                    }
                    iskontovar = true;

                    // Sixth discount; under mode 1 the base is sth_tutar minus the first five
                    // discounts.
                    switch (data.StokHareketi.sth_isk_mas6)
                    {
                        case 0:
                            double ftt = data.StokHareketi.sth_tutar;
                            double iskonto = data.StokHareketi.sth_iskonto6;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.StokHareketi.sth_tutar - data.StokHareketi.sth_iskonto1 - data.StokHareketi.sth_iskonto2 - data.StokHareketi.sth_iskonto3 - data.StokHareketi.sth_iskonto4 - data.StokHareketi.sth_iskonto5;
                            double iskontot = data.StokHareketi.sth_iskonto6;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.StokHareketi.sth_iskonto6 / data.StokHareketi.sth_miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                // As with orders, the closing part is replaced entirely when no discount was
                // non-zero.
                aciklama = aciklama + ") " + AppResource.genel_iskonto;

                if (!iskontovar)
                {
                    aciklama = AppResource.genel_iskonto_yok;
                }

                l_iskonto.Text = aciklama;
            }

            if (l_aciklama != null)
            {
                if (data.StokHareketi.sth_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.StokHareketi.sth_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (l_sth_isemri_gider_kodu != null)
            {
                // Cost code shown as "Gider kodu : <code>", or hidden when empty.
                if (data.StokHareketi.sth_isemri_gider_kodu != "")
                {
                    l_sth_isemri_gider_kodu.IsVisible = true;
                    l_sth_isemri_gider_kodu.Text = "Gider kodu : " + data.StokHareketi.sth_isemri_gider_kodu;
                }
                else
                {
                    l_sth_isemri_gider_kodu.IsVisible = false;
                }
            }

            // For StokTransferFisi and DepolarArasiSevkEmri the delivered and remaining labels are
            // reused for scanned and remaining quantities, and the body colour shows progress.
            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.StokTransferFisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSevkEmri)
            {
                if (l_teslim_miktar != null)
                {
                    l_teslim_miktar.Text = AppResource.evrakgirisi_okutulan_miktar + " : " +
                        Math.Round(data.StokHareketi.OkutulanMiktar, 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad;
                }

                if (l_kalan_miktar != null)
                {
                    // Remaining is sth_miktar minus OkutulanMiktar, so 10 with 4 scanned shows 6.
                    l_kalan_miktar.Text = AppResource.evrakgirisi_kalan_miktar + " : " + Math.Round((data.StokHareketi.sth_miktar - data.StokHareketi.OkutulanMiktar), 2).ToString()
                        + " " + data.IlgiliStok.sto_birim1_ad;
                }
                // Nothing scanned leaves the body transparent; a scanned amount that differs from
                // sth_miktar, whether below or above it, gives #ffdc3b; an exact match gives
                // #29b929. The comparison is exact on double values.
                if (data.StokHareketi.OkutulanMiktar == 0)
                {
                    s_govde.BackgroundColor = Color.Transparent;
                }
                else if (data.StokHareketi.sth_miktar != data.StokHareketi.OkutulanMiktar)
                {
                    s_govde.BackgroundColor = Color.FromHex("#ffdc3b");
                }
                else
                {
                    s_govde.BackgroundColor = Color.FromHex("#29b929");
                }
            }

            if (l_renkbeden != null)
            {
                // Same colour/size format as the order binder, built from the movement's own list.
                if (data.StokHareketi.renk_beden_hareketleri.Count > 0)
                {
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    foreach (BedenHareketleri.BEDEN_HAREKETLERI hareket in data.StokHareketi.renk_beden_hareketleri)
                    {
                        string bedenadi = hareket.GetBedenAdi(BedenTanimi);
                        string renkadi = hareket.GetRenkAdi(RenkTanimi);
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama = aciklama + hareket.BdnHar_HarGor.ToString() + " ";
                        aciklama = aciklama + bedenadi + " " + renkadi + " ";
                    }
                    l_renkbeden.IsVisible = true;
                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }
            if (l_serino != null)
            {
                // Serials joined by ", " after "Seri no : ", or the label is hidden when the list
                // is empty.
                if (data.StokHareketi.stok_serinolari.Count > 0)
                {
                    string aciklama = "";

                    foreach (Stoklar.StokSerino.STOK_SERINO_TANIMLARI serino in data.StokHareketi.stok_serinolari)
                    {
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama += serino.chz_serino;
                    }
                    l_serino.IsVisible = true;
                    l_serino.Text = "Seri no : " + aciklama;
                }
                else
                {
                    l_serino.IsVisible = false;
                }
            }
            // Formula measures come from sth_Olcu1..5, each included only when its
            // FormulMiktarGosterN parameter is true.
            if (l_formulle_miktar_bilgisi != null)
            {
                string aciklama = "";

                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster1")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik1")._GetString + " : " + data.StokHareketi.sth_Olcu1.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster2")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik2")._GetString + " : " + data.StokHareketi.sth_Olcu2.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster3")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik3")._GetString + " : " + data.StokHareketi.sth_Olcu3.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster4")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik4")._GetString + " : " + data.StokHareketi.sth_Olcu4.ToString("N2") + " ";
                }
                if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarGoster5")._GetBoolean)
                {
                    aciklama += AppBase.KullaniciParametreleri._GetParametre("FormulMiktarBaslik5")._GetString + " : " + data.StokHareketi.sth_Olcu5.ToString("N2") + " ";
                }

                l_formulle_miktar_bilgisi.Text = aciklama;

            }
            // Weight uses the same conversion and per-unit weight as the order binder, keyed on
            // sth_birim_pntr.
            if (l_kilo != null)
            {
                double SatirQty = data.StokHareketi.sth_miktar;
                double kilo = 0;
                double BirimKatsayi = 1;
                switch (data.StokHareketi.sth_birim_pntr)
                {
                    case 2: BirimKatsayi = data.IlgiliStok.sto_birim2_katsayi; break;
                    case 3: BirimKatsayi = data.IlgiliStok.sto_birim3_katsayi; break;
                    case 4: BirimKatsayi = data.IlgiliStok.sto_birim4_katsayi; break;
                }
                if (BirimKatsayi > 0)
                    SatirQty = SatirQty * Math.Abs(BirimKatsayi);
                else
                    SatirQty = SatirQty / Math.Abs(BirimKatsayi);
                switch (data.StokHareketi.sth_birim_pntr)
                {
                    case 1: kilo = SatirQty * data.IlgiliStok.sto_birim1_agirlik; break;
                    case 2: kilo = SatirQty * data.IlgiliStok.sto_birim2_agirlik; break;
                    case 3: kilo = SatirQty * data.IlgiliStok.sto_birim3_agirlik; break;
                    case 4: kilo = SatirQty * data.IlgiliStok.sto_birim4_agirlik; break;
                }
                l_kilo.Text = kilo.ToString("N2") + " Kg ";
            }
            // Profit uses the same formula as in SiparisAyarla: a net price of 150 over a cost of
            // 100 gives 50.00, and a zero cost gives 0.00.
            if(l_karlilik_yuzdesi != null)
            {
                double netfiyat = data.StokHareketi.KdvHaricNetFiyatBirim;
                double karlilik;
                double maliyet = Stoklar.StokSqlite.GetStokMaliyet(data.StokHareketi.sth_stok_kod, AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiKarlilikGostermeSekli")._GetInt);
                if (maliyet == 0)
                    maliyet = netfiyat;
                karlilik = (netfiyat / maliyet - 1) * 100;
                l_karlilik_yuzdesi.Text = "Karlılık : %" + karlilik.ToString("N2");
            }
            // Shelf lines are written under the same two flags that created them in the
            // constructor.
            if (_settings.RafSecimineUygun && _settings.RafTakibiAktif)
            {
                // Without the Raf licence both shelf labels show the licence error text instead of
                // shelf data.
                if (Lisans.LisansSqlite.LisansKontrol(Lisans.enum_lisans.Raf))
                {
                    l_raf.Text = "RAF : " + data.StokHareketi.Raf;
                    string raflar = "BULUNDUĞU RAFLAR : ";
                    string Ayrac = "";
                    // One entry per shelf in the movement's output depot. An empty shelf code is
                    // replaced by "YOK" on the returned object itself. Two shelves give "BULUNDUĞU
                    // RAFLAR :  A1 : 5 <unit1>, B2 : 3 <unit1>"; the first entry has an extra
                    // leading space because Ayrac starts empty.
                    foreach (var varolanraf in Stoklar.StokSqlite.GetDepoMiktarRafli(data.StokHareketi.sth_stok_kod, data.StokHareketi.sth_cikis_depo_no))
                    {
                        if (varolanraf.Kod == "")
                            varolanraf.Kod = "YOK";
                        raflar += Ayrac + " " + varolanraf.Kod + " : " + varolanraf.Miktar.ToString() + " " + data.IlgiliStok.sto_birim1_ad;
                        Ayrac = ",";
                    }
                    l_raf_bilgisi.Text = raflar;
                }
                else
                {
                    l_raf.Text = AppResource.guncelleme_lisans_hatasi;
                    l_raf_bilgisi.Text = AppResource.guncelleme_lisans_hatasi;
                }
            }

            // The photo is loaded last, from the cached stock card's code.
            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }

        /// <summary>
        /// Fills a row from data.IadeTalepHareketleri: code, name, batch, quantity in stock unit 1,
        /// prices without tax names, discounts, description, colour/size, weight and photo. It
        /// hides the sth_miktar2 label, the unit note and the serials, and clears the formula text.
        /// </summary>
        public void iadeTalebiAyarla(SepetListItem data)
        {
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.IadeTalepHareketleri.itlp_stok_kodu, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            // Currency index of the return line, used for every money suffix here.
            int dovizcinsi = data.IadeTalepHareketleri.itlp_doviz_cinsi;
            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }
            if (l_partikodu != null)
            {
                if (data.IadeTalepHareketleri.itlp_parti_kodu != "")
                {
                    l_partikodu.IsVisible = true;
                    l_partikodu.Text = "Parti kodu : " + data.IadeTalepHareketleri.itlp_parti_kodu;
                }
                else
                {
                    l_partikodu.IsVisible = false;
                }
            }
            if (l_bagimsiz_miktar != null)
            {
                l_bagimsiz_miktar.IsVisible = false;
            }

            // The quantity is shown as stored, rounded to two decimals, with the unit 1 name and
            // no conversion.
            string birimismi = data.IlgiliStok.sto_birim1_ad;
            if (l_miktar != null)
            {
                l_miktar.Text = Math.Round(data.IadeTalepHareketleri.itlp_miktari, 2) + " " + birimismi;
            }
            // The unit note is hidden whenever the label exists.
            if (l_miktar_aciklama != null)
            {
                l_miktar_aciklama.IsVisible = false;
            }
            // Gross, net and total follow the VAT-included and VAT-excluded arithmetic of the
            // order binder, but never append the tax name, whatever SepetKdvBilgisiGoster says.
            if (l_fiyat_brut != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    var Tutar = data.IadeTalepHareketleri.KdvHaricBrutFiyatBirim;
                    Tutar = Tutar + data.IadeTalepHareketleri.KdvTutariBirimBrut(AppBase._vergitanimlari);
                    l_fiyat_brut.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
                }
                else
                {
                    l_fiyat_brut.Text = data.IadeTalepHareketleri.KdvHaricBrutFiyatBirim.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
                }
            }

            if (l_fiyat_net != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    var Tutar = data.IadeTalepHareketleri.KdvHaricNetFiyatBirim;
                    Tutar = Tutar + data.IadeTalepHareketleri.KdvTutariBirim;
                    l_fiyat_net.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;
                }
                else
                {
                    l_fiyat_net.Text = data.IadeTalepHareketleri.KdvHaricNetFiyatBirim.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;
                }
            }

            if (l_toplam_tutar != null)
            {
                if (_settings.KdvDahilGoster)
                {
                    double Tutar = data.IadeTalepHareketleri.KdvHaricNetFiyatBirim;
                    Tutar += data.IadeTalepHareketleri.KdvTutariBirim;
                    Tutar *= data.IadeTalepHareketleri.itlp_miktari;

                    l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                }
                else
                {
                    double Tutar = data.IadeTalepHareketleri.KdvHaricNetFiyatBirim * data.IadeTalepHareketleri.itlp_miktari;

                    l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                    l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;
                }
            }

            // Discount summary from itlp_iskonto_1..6, with itlp_iskonto1..6 as the mode, built as
            // in the other binders and closed with genel_iskonto.
            if (l_iskonto != null)
            {
                string aciklama = "(";
                bool iskontovar = false;

                if (data.IadeTalepHareketleri.itlp_iskonto_1 != 0)
                {
                    iskontovar = true;
                    // Mode 0 or 1 gives a percentage of itlp_tutar, and any other mode a per-unit
                    // amount divided by itlp_miktari.
                    switch (data.IadeTalepHareketleri.itlp_iskonto1)
                    {
                        case 0:
                            double ftt = data.IadeTalepHareketleri.itlp_tutar;
                            double iskonto = data.IadeTalepHareketleri.itlp_iskonto_1;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.IadeTalepHareketleri.itlp_tutar;
                            double iskontot = data.IadeTalepHareketleri.itlp_iskonto_1;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.IadeTalepHareketleri.itlp_iskonto_1 / data.IadeTalepHareketleri.itlp_miktari).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.IadeTalepHareketleri.itlp_iskonto_2 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    // Mode 1 takes the second discount as a share of itlp_tutar minus the first
                    // discount.
                    switch (data.IadeTalepHareketleri.itlp_iskonto2)
                    {
                        case 0:
                            double ftt = data.IadeTalepHareketleri.itlp_tutar;
                            double iskonto = data.IadeTalepHareketleri.itlp_iskonto_2;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.IadeTalepHareketleri.itlp_tutar - data.IadeTalepHareketleri.itlp_iskonto_1;
                            double iskontot = data.IadeTalepHareketleri.itlp_iskonto_2;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.IadeTalepHareketleri.itlp_iskonto_2 / data.IadeTalepHareketleri.itlp_miktari).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.IadeTalepHareketleri.itlp_iskonto_3 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    // Third discount; under mode 1 the base excludes the first two discounts.
                    switch (data.IadeTalepHareketleri.itlp_iskonto3)
                    {
                        case 0:
                            double ftt = data.IadeTalepHareketleri.itlp_tutar;
                            double iskonto = data.IadeTalepHareketleri.itlp_iskonto_3;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.IadeTalepHareketleri.itlp_tutar - data.IadeTalepHareketleri.itlp_iskonto_1 - data.IadeTalepHareketleri.itlp_iskonto_2;
                            double iskontot = data.IadeTalepHareketleri.itlp_iskonto_3;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.IadeTalepHareketleri.itlp_iskonto_3 / data.IadeTalepHareketleri.itlp_miktari).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.IadeTalepHareketleri.itlp_iskonto_4 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;

                    // Fourth discount; under mode 1 the base excludes the first three discounts.
                    switch (data.IadeTalepHareketleri.itlp_iskonto4)
                    {
                        case 0:
                            double ftt = data.IadeTalepHareketleri.itlp_tutar;
                            double iskonto = data.IadeTalepHareketleri.itlp_iskonto_4;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.IadeTalepHareketleri.itlp_tutar - data.IadeTalepHareketleri.itlp_iskonto_1 - data.IadeTalepHareketleri.itlp_iskonto_2 - data.IadeTalepHareketleri.itlp_iskonto_3;
                            double iskontot = data.IadeTalepHareketleri.itlp_iskonto_4;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.IadeTalepHareketleri.itlp_iskonto_4 / data.IadeTalepHareketleri.itlp_miktari).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.IadeTalepHareketleri.itlp_iskonto_5 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;

                    // Fifth discount; under mode 1 the base excludes the first four discounts.
                    switch (data.IadeTalepHareketleri.itlp_iskonto5)
                    {
                        case 0:
                            double ftt = data.IadeTalepHareketleri.itlp_tutar;
                            double iskonto = data.IadeTalepHareketleri.itlp_iskonto_5;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.IadeTalepHareketleri.itlp_tutar - data.IadeTalepHareketleri.itlp_iskonto_1 - data.IadeTalepHareketleri.itlp_iskonto_2 - data.IadeTalepHareketleri.itlp_iskonto_3 - data.IadeTalepHareketleri.itlp_iskonto_4;
                            double iskontot = data.IadeTalepHareketleri.itlp_iskonto_5;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.IadeTalepHareketleri.itlp_iskonto_5 / data.IadeTalepHareketleri.itlp_miktari).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                if (data.IadeTalepHareketleri.itlp_iskonto_6 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;

                    // Sixth discount; under mode 1 the base excludes the first five discounts.
                    switch (data.IadeTalepHareketleri.itlp_iskonto6)
                    {
                        case 0:
                            double ftt = data.IadeTalepHareketleri.itlp_tutar;
                            double iskonto = data.IadeTalepHareketleri.itlp_iskonto_6;
                            aciklama = aciklama + "%" + Math.Round((iskonto * 100 / ftt), 2).ToString();
                            break;
                        case 1:
                            double ftt1 = data.IadeTalepHareketleri.itlp_tutar - data.IadeTalepHareketleri.itlp_iskonto_1 - data.IadeTalepHareketleri.itlp_iskonto_2 - data.IadeTalepHareketleri.itlp_iskonto_3 - data.IadeTalepHareketleri.itlp_iskonto_4 - data.IadeTalepHareketleri.itlp_iskonto_5;
                            double iskontot = data.IadeTalepHareketleri.itlp_iskonto_6;
                            aciklama = aciklama + "%" + Math.Round((iskontot * 100 / ftt1), 2).ToString();
                            break;
                        default:
                            aciklama = aciklama + (data.IadeTalepHareketleri.itlp_iskonto_6 / data.IadeTalepHareketleri.itlp_miktari).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                                            + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                            break;
                    }
                }

                aciklama = aciklama + ") " + AppResource.genel_iskonto;

                if (!iskontovar)
                {
                    aciklama = AppResource.genel_iskonto_yok;
                }

                l_iskonto.Text = aciklama;
            }

            // The description is hidden when itlp_aciklama is empty.
            if (l_aciklama != null)
            {
                if (data.IadeTalepHareketleri.itlp_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.IadeTalepHareketleri.itlp_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (_settings.EvrakTipi == enum_GenelEvrakTipleri.StokTransferFisi || _settings.EvrakTipi == enum_GenelEvrakTipleri.DepolarArasiSevkEmri)
            {
                if (l_teslim_miktar != null)
                {
                    l_teslim_miktar.Text = AppResource.evrakgirisi_okutulan_miktar + " : " +
                        Math.Round(data.StokHareketi.OkutulanMiktar, 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad;
                }

                if (l_kalan_miktar != null)
                {
                    l_kalan_miktar.Text = AppResource.evrakgirisi_kalan_miktar + " : " + Math.Round((data.StokHareketi.sth_miktar - data.StokHareketi.OkutulanMiktar), 2).ToString()
                        + " " + data.IlgiliStok.sto_birim1_ad;
                }
                if (data.StokHareketi.OkutulanMiktar == 0)
                {
                    s_govde.BackgroundColor = Color.Transparent;
                }
                else if (data.StokHareketi.sth_miktar != data.StokHareketi.OkutulanMiktar)
                {
                    s_govde.BackgroundColor = Color.FromHex("#ffdc3b");
                }
                else
                {
                    s_govde.BackgroundColor = Color.FromHex("#29b929");
                }
            }

            // Colour/size text from the return line's movement list, in the same format as the
            // other binders.
            if (l_renkbeden != null)
            {
                if (data.IadeTalepHareketleri.renk_beden_hareketleri.Count > 0)
                {
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    foreach (BedenHareketleri.BEDEN_HAREKETLERI hareket in data.IadeTalepHareketleri.renk_beden_hareketleri)
                    {
                        string bedenadi = hareket.GetBedenAdi(BedenTanimi);
                        string renkadi = hareket.GetRenkAdi(RenkTanimi);
                        if (aciklama != "")
                        {
                            aciklama += ", ";
                        }
                        aciklama = aciklama + hareket.BdnHar_HarGor.ToString() + " ";
                        aciklama = aciklama + bedenadi + " " + renkadi + " ";
                    }
                    l_renkbeden.IsVisible = true;
                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }
            l_serino.IsVisible = false;
            // The formula label is cleared rather than hidden, so it keeps its place in the layout
            // with empty text.
            if (l_formulle_miktar_bilgisi != null)
            {
                l_formulle_miktar_bilgisi.Text = "";
            }

            if (l_kilo != null)
            {
                double SatirQty = data.IadeTalepHareketleri.itlp_miktari;
                double kilo = 0;
                double BirimKatsayi = 1;
                // Weight is itlp_miktari × the unit 1 weight; 3 units weighing 2 each give 6 Kg.
                kilo = SatirQty * Math.Abs(BirimKatsayi) * data.IlgiliStok.sto_birim1_agirlik;
                l_kilo.Text = kilo.ToString("N2") + " Kg ";
            }

            // The photo is looked up with the cached stock card's code.
            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }

        /// <summary>
        /// Shows only the pallet barcode from data.Kodu in the name label and colours the body by
        /// scan state, hiding every other label that could still hold stock data from an earlier
        /// row. No stock card is looked up and no photo is loaded.
        /// </summary>
        public void PaletAyarla(SepetListItem data)
        {
            if (l_kod != null)
            {
                l_kod.IsVisible = false;
            }

            // The pallet row reuses the name label for the barcode, so in pallet lists this label
            // must exist.
            l_isim.Text = "Palet barkodu : " + data.Kodu;
            // Not scanned gives a transparent body, scanned and IrsaliyedeVar gives #29b929, and
            // scanned but not IrsaliyedeVar gives #cf4b4b.
            if (!data.MuhurPaletHareketi.Okutuldu)
            {
                s_govde.BackgroundColor = Color.Transparent;
            }
            else if (data.MuhurPaletHareketi.Okutuldu && data.MuhurPaletHareketi.IrsaliyedeVar)
            {
                s_govde.BackgroundColor = Color.FromHex("#29b929");
            }
            else
            {
                s_govde.BackgroundColor = Color.FromHex("#cf4b4b");
            }


            if (l_partikodu != null)
            {
                l_partikodu.IsVisible = false;
            }


            if (l_bagimsiz_miktar != null)
            {
                l_bagimsiz_miktar.IsVisible = false;
            }


            if (l_miktar != null)
            {
                l_miktar.IsVisible = false;
            }

            l_miktar_aciklama.IsVisible = false;
            if (l_fiyat_brut != null)
            {
                l_fiyat_brut.IsVisible = false;
            }

            if (l_fiyat_net != null)
            {
                l_fiyat_net.IsVisible = false;
            }

            if (l_toplam_tutar != null)
            {
                l_toplam_tutar.IsVisible = false;
            }

            if (l_iskonto != null)
            {
                l_iskonto.IsVisible = false;
            }
            if (l_aciklama != null)
            {
                l_aciklama.IsVisible = false;
            }

            if (l_renkbeden != null)
            {
                l_renkbeden.IsVisible = false;
            }
            l_serino.IsVisible = false;
            if (l_formulle_miktar_bilgisi != null)
            {
                l_formulle_miktar_bilgisi.IsVisible = false;
            }
            // The photo is hidden whenever it exists.
            if (i_stok_foto != null)
            {
                i_stok_foto.IsVisible = false;
            }
        }

        /// <summary>
        /// Fills a row from data.CariHesapHareketi for documents other than the three collection
        /// types: cha_kasa_hizkod as the name, quantity, per-unit gross and net amounts, the total
        /// without VAT, fixed discount amounts and the description. The code, batch, sth_miktar2,
        /// colour/size and serial labels are hidden.
        /// </summary>
        public void CariHesapHareketiAyarla(SepetListItem data)
        {
            // The movement's currency index, used for every money suffix here.
            int dovizcinsi = data.CariHesapHareketi.cha_d_cins;
            if (l_kod != null)
            {
                l_kod.IsVisible = false;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.CariHesapHareketi.cha_kasa_hizkod;
            }
            if (l_partikodu != null)
            {
                l_partikodu.IsVisible = false;
            }

            if (l_bagimsiz_miktar != null)
            {
                l_bagimsiz_miktar.IsVisible = false;
            }

            // A zero quantity is treated as 1, both for display and as the divisor of the per-unit
            // amounts below.
            double miktar = data.CariHesapHareketi.cha_miktari;
            if (miktar == 0)
            {
                miktar = 1;
            }
            if (l_miktar != null)
            {
                l_miktar.Text = Math.Round(miktar, 2) + " " + AppResource.genel_miktar;
            }

            if (l_fiyat_brut != null)
            {
                // The per-unit gross amount is cha_aratoplam divided by the quantity: 500 over 5
                // gives "100,00".
                l_fiyat_brut.Text = (data.CariHesapHareketi.cha_aratoplam / miktar).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                if (_settings.SepetKdvBilgisiGoster)
                {
                    l_fiyat_brut.Text = l_fiyat_brut.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.CariHesapHareketi.cha_vergipntr].KisaAdi + ")";
                }
                l_fiyat_brut.Text = l_fiyat_brut.Text + " " + AppResource.genel_brut;
            }

            if (l_fiyat_net != null)
            {
                // The per-unit net amount is (cha_meblag − KdvTutariToplam) / quantity: 1180 with
                // 180 VAT over 2 units gives "500,00".
                double Tutar = data.CariHesapHareketi.cha_meblag / miktar - data.CariHesapHareketi.KdvTutariToplam / miktar;
                l_fiyat_net.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;

                if (_settings.SepetKdvBilgisiGoster)
                {
                    l_fiyat_net.Text = l_fiyat_net.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.CariHesapHareketi.cha_vergipntr].KisaAdi + ")";
                }
                l_fiyat_net.Text = l_fiyat_net.Text + " " + AppResource.genel_net;

            }

            if (l_toplam_tutar != null)
            {
                // The total without VAT is cha_meblag minus KdvTutariToplam, with no division:
                // 1180 − 180 = "1.000,00".
                double Tutar = data.CariHesapHareketi.cha_meblag - data.CariHesapHareketi.KdvTutariToplam;
                l_toplam_tutar.Text = Tutar.ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                if (_settings.SepetKdvBilgisiGoster)
                {
                    l_toplam_tutar.Text = l_toplam_tutar.Text + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[data.CariHesapHareketi.cha_vergipntr].KisaAdi + ")";
                }
                l_toplam_tutar.Text = l_toplam_tutar.Text + " " + AppResource.genel_toplam;

            }

            // Discounts here are fixed amounts, never percentages. Each non-zero cha_ft_iskonto is
            // formatted as money, and the parts are joined by " + ".
            if (l_iskonto != null)
            {
                string aciklama = "(";
                bool iskontovar = false;

                if (data.CariHesapHareketi.cha_ft_iskonto1 != 0)
                {
                    iskontovar = true;
                    aciklama = aciklama + (data.CariHesapHareketi.cha_ft_iskonto1).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                         + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }

                if (data.CariHesapHareketi.cha_ft_iskonto2 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    aciklama = aciklama + (data.CariHesapHareketi.cha_ft_iskonto2).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                         + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }

                if (data.CariHesapHareketi.cha_ft_iskonto3 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    aciklama = aciklama + (data.CariHesapHareketi.cha_ft_iskonto3).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                         + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }

                if (data.CariHesapHareketi.cha_ft_iskonto4 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    aciklama = aciklama + (data.CariHesapHareketi.cha_ft_iskonto4).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                         + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }

                if (data.CariHesapHareketi.cha_ft_iskonto5 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    aciklama = aciklama + (data.CariHesapHareketi.cha_ft_iskonto5).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                         + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }

                if (data.CariHesapHareketi.cha_ft_iskonto6 != 0)
                {
                    if (iskontovar)
                    {
                        aciklama = aciklama + " + ";
                    }
                    iskontovar = true;
                    aciklama = aciklama + (data.CariHesapHareketi.cha_ft_iskonto6).ToString("N" + KurusHaneSayisi, System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                         + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
                }

                // Unlike the other binders, the closing part is added only when at least one
                // discount exists; with none, the no-discount text is used alone.
                if (!iskontovar)
                {
                    aciklama = AppResource.stok_tanimli_iskonto_yok;
                }
                else
                {
                    aciklama = aciklama + ") " + AppResource.stok_iskonto_uygulanacak;
                }
                l_iskonto.Text = aciklama;
            }

            if (l_aciklama != null)
            {
                if (data.CariHesapHareketi.cha_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.CariHesapHareketi.cha_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            // Colour/size and serial labels are hidden because these movements carry neither.
            if (l_renkbeden != null)
            {
                l_renkbeden.IsVisible = false;
            }
            if (l_serino != null)
            {
                l_serino.IsVisible = false;
            }

        }

        /// <summary>
        /// Fills a collection row for CekTahsilat, SenetTahsilat or KrediKartiTahsilati documents:
        /// the due date goes into the quantity label, the amount into the total, the payment kind
        /// into the discount label, and for Cek movements the cheque block is filled. The block is
        /// hidden for every other cha_cinsi.
        /// </summary>
        public void TahsilatAyarla(SepetListItem data)
        {
            int dovizcinsi = data.CariHesapHareketi.cha_d_cins;
            if (l_kod != null)
            {
                l_kod.IsVisible = false;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.CariHesapHareketi.cha_kasa_hizkod;
            }
            if (l_partikodu != null)
            {
                l_partikodu.IsVisible = false;
            }
            if (l_bagimsiz_miktar != null)
            {
                l_bagimsiz_miktar.IsVisible = false;
            }

            if (l_miktar != null)
            {
                string carikod = "";
                try
                {
                    // Reorders the digits of cha_vade as text: positions 6–7, then 4–5, then 0–3,
                    // joined with dots, so an eight-digit year-month-day value becomes
                    // day.month.year. A shorter value makes Substring throw, the empty catch
                    // swallows it, and the label is left blank.
                    carikod = AppResource.genel_vade + " : " + data.CariHesapHareketi.cha_vade.ToString().Substring(6, 2) + "."
                                                        + data.CariHesapHareketi.cha_vade.ToString().Substring(4, 2) + "."
                                                        + data.CariHesapHareketi.cha_vade.ToString().Substring(0, 4);
                }
                catch { }
                l_miktar.Text = carikod;
            }

            if (l_toplam_tutar != null)
            {
                // "N" without digits uses the tr-TR default number of decimals, not
                // KurusHaneSayisi.
                l_toplam_tutar.Text = data.CariHesapHareketi.cha_meblag.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR"))
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dovizcinsi).Kur_sembol;
            }

            if (l_iskonto != null)
            {
                string aciklama = "";

                // The payment kind text comes from cha_cinsi. A value outside the four cases
                // leaves the label empty.
                switch (data.CariHesapHareketi.cha_cinsi)
                {
                    case Fenvelia.Mikro.CariHesapHareket.enum_cha_cinsi.nakit:
                        aciklama = AppResource.genel_nakit;
                        break;
                    case Fenvelia.Mikro.CariHesapHareket.enum_cha_cinsi.Cek:
                        aciklama = AppResource.genel_cek;
                        break;
                    case Fenvelia.Mikro.CariHesapHareket.enum_cha_cinsi.Senet:
                        aciklama = AppResource.genel_senet;
                        break;
                    case Fenvelia.Mikro.CariHesapHareket.enum_cha_cinsi.KrediKarti:
                        aciklama = AppResource.gene_kredi_karti;
                        break;

                }

                l_iskonto.Text = aciklama;
            }
            if (data.CariHesapHareketi.cha_cinsi == CariHesapHareket.enum_cha_cinsi.Cek)
            {

                string borcluismi = "";

                // The debtor line takes sck_bankano when it is non-empty, and sck_borclu
                // otherwise.
                if (data.CariHesapHareketi.sck_bankano != "")
                {
                    borcluismi = data.CariHesapHareketi.sck_bankano;
                }
                else
                {
                    borcluismi = data.CariHesapHareketi.sck_borclu;
                }
                if (l_cek_borclu != null)
                {
                    l_cek_borclu.Text = AppResource.tahsilat_borclu_ismi + " : " + borcluismi;
                }
                if (l_cek_banka != null)
                {
                    l_cek_banka.Text = AppResource.genel_banka + " : " + data.CariHesapHareketi.sck_banka_adres1
                        + " (" + data.CariHesapHareketi.Sck_TCMB_Banka_kodu + ")";
                }
                if (l_cek_sube != null)
                {
                    // The branch line ends with the city name that BankaSqlite returns for
                    // Sck_TCMB_il_kodu.
                    l_cek_sube.Text = AppResource.genel_sube + " : " + data.CariHesapHareketi.sck_sube_adres2
                        + " (" + data.CariHesapHareketi.Sck_TCMB_Sube_kodu + ") "
                        + Bankalar.BankaSqlite.GetBankaSehirIsmi(data.CariHesapHareketi.Sck_TCMB_il_kodu);
                }
                if (l_cek_cekno != null)
                {
                    l_cek_cekno.Text = AppResource.tahsilat_cek_no + " : " + data.CariHesapHareketi.sck_no;
                }
                if (l_cek_aciklama != null)
                {
                    l_cek_aciklama.Text = AppResource.tahsilat_cek_aciklama + " : " + data.CariHesapHareketi.sck_vdaire_no;
                }

                if (l_cek_referans != null)
                {
                    // An empty cha_trefno shows the resource text for an automatic reference
                    // instead of a number.
                    if (data.CariHesapHareketi.cha_trefno != "")
                        l_cek_referans.Text = AppResource.tahsilat_referans_no + " : " + data.CariHesapHareketi.cha_trefno;
                    else
                        l_cek_referans.Text = AppResource.tahsilat_referans_no_otomatik;
                }

            }
            else
            {
                // For non-Cek movements the whole cheque block is hidden, including its fixed
                // heading.
                if (s_cekdetaylari != null)
                {
                    s_cekdetaylari.IsVisible = false;
                }
            }
            if (l_aciklama != null)
            {
                if (data.CariHesapHareketi.cha_aciklama != "")
                {
                    l_aciklama.IsVisible = true;
                    l_aciklama.Text = data.CariHesapHareketi.cha_aciklama;
                }
                else
                {
                    l_aciklama.IsVisible = false;
                }
            }

            if (l_renkbeden != null)
            {
                l_renkbeden.IsVisible = false;
            }
            if (l_serino != null)
            {
                l_serino.IsVisible = false;
            }
        }

        /// <summary>
        /// Fills a row from data.SayimSonuclariHareketi: code, name, batch, converted quantity and
        /// unit note, a single size/colour pair, one serial, weight and photo. The description and
        /// all price labels are not written.
        /// </summary>
        public void SayimSonuclariAyarla(SepetListItem data)
        {
            if (!data.IlgiliStokBulundu)
            {
                data.IlgiliStok = Stoklar.StokSqlite.GetStok(data.SayimSonuclariHareketi.sym_Stokkodu, enum_toptan_perakende.Toptan);
                data.IlgiliStokBulundu = true;
            }

            if (l_kod != null)
            {
                l_kod.Text = data.IlgiliStok.sto_kod;
            }

            if (l_isim != null)
            {
                l_isim.Text = data.IlgiliStok.sto_isim;
            }

            if (l_partikodu != null)
            {
                if (data.SayimSonuclariHareketi.sym_parti_kodu != "")
                {
                    l_partikodu.IsVisible = true;
                    l_partikodu.Text = "Parti kodu : " + data.SayimSonuclariHareketi.sym_parti_kodu;
                }
                else
                {
                    l_partikodu.IsVisible = false;
                }
            }

            if (l_bagimsiz_miktar != null)
            {
                l_bagimsiz_miktar.IsVisible = false;
            }

            double birimkatsayi = 1;
            string birimismi = "";
            switch (data.SayimSonuclariHareketi.sym_birim_pntr)
            {
                case 1:
                    birimkatsayi = data.IlgiliStok.sto_birim1_katsayi;
                    birimismi = data.IlgiliStok.sto_birim1_ad;
                    break;
                case 2:
                    birimkatsayi = data.IlgiliStok.sto_birim2_katsayi;
                    birimismi = data.IlgiliStok.sto_birim2_ad;
                    break;
                case 3:
                    birimkatsayi = data.IlgiliStok.sto_birim3_katsayi;
                    birimismi = data.IlgiliStok.sto_birim3_ad;
                    break;
                case 4:
                    birimkatsayi = data.IlgiliStok.sto_birim4_katsayi;
                    birimismi = data.IlgiliStok.sto_birim4_ad;
                    break;
                default:
                    break;
            }
            double miktar;

            // The quantity shown is sym_miktar1, converted with the same coefficient sign rule as
            // the order binder.
            miktar = data.SayimSonuclariHareketi.sym_miktar1;

            if (birimkatsayi > 0)
            {
                miktar = miktar * Math.Abs(birimkatsayi);
            }
            else
            {
                miktar = miktar / Math.Abs(birimkatsayi);
            }

            if (l_miktar != null)
            {
                l_miktar.Text = Math.Round(miktar, 2) + " " + birimismi;
            }
            if (l_miktar_aciklama != null)
            {
                // The unit note follows the same rule and format as in SiparisAyarla, using
                // sym_birim_pntr.
                if (data.SayimSonuclariHareketi.sym_birim_pntr != 1)
                {
                    string qtyaciklama = "";
                    double carpan = 1;
                    switch (data.SayimSonuclariHareketi.sym_birim_pntr)
                    {
                        case 2:
                            carpan = data.IlgiliStok.sto_birim2_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim2_ad;
                            break;
                        case 3:
                            carpan = data.IlgiliStok.sto_birim3_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim3_ad;
                            break;
                        case 4:
                            carpan = data.IlgiliStok.sto_birim4_katsayi;
                            qtyaciklama = data.IlgiliStok.sto_birim4_ad;
                            break;
                    }
                    string aciklama;
                    if (carpan > 0)
                    {
                        double qty = data.SayimSonuclariHareketi.sym_miktar1 * Math.Abs(carpan);
                        aciklama = " (1 " + data.IlgiliStok.sto_birim1_ad + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + qtyaciklama + ")";
                    }
                    else
                    {
                        double qty = data.SayimSonuclariHareketi.sym_miktar1 / Math.Abs(carpan);
                        aciklama = " (1 " + qtyaciklama + " = " + Math.Round(Math.Abs(carpan), 2).ToString() + " " + data.IlgiliStok.sto_birim1_ad + ")";
                    }
                    l_miktar_aciklama.Text = aciklama;
                    l_miktar_aciklama.IsVisible = true;
                }
                else
                {
                    l_miktar_aciklama.IsVisible = false;
                }
            }

            if (l_renkbeden != null)
            {
                // Only when a size or colour number is set. The text is "<sym_miktar1> <size>
                // <colour> " for one pair, built with the static name lookups.
                if (data.SayimSonuclariHareketi.sym_bedenno != 0 || data.SayimSonuclariHareketi.sym_renkno != 0)
                {
                    l_renkbeden.IsVisible = true;
                    string aciklama = "";

                    Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI BedenTanimi = Stoklar.StokSqlite.GetStokBedenTanimi(data.IlgiliStok.sto_beden_kodu);
                    Stoklar.StokRenkleri.STOK_RENK_TANIMLARI RenkTanimi = Stoklar.StokSqlite.GetStokRenkTanimi(data.IlgiliStok.sto_renk_kodu);

                    BedenHareketleri.BEDEN_HAREKETLERI hareket = new BedenHareketleri.BEDEN_HAREKETLERI();
                    string bedenadi = Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI.GetBedenAdi(BedenTanimi, data.SayimSonuclariHareketi.sym_bedenno);
                    string renkadi = Fenvelia.Mikro.BedenHareketleri.BEDEN_HAREKETLERI.GetRenkAdi(RenkTanimi, data.SayimSonuclariHareketi.sym_renkno);
                    if (aciklama != "")
                    {
                        aciklama += ", ";
                    }
                    aciklama = aciklama + data.SayimSonuclariHareketi.sym_miktar1.ToString() + " ";
                    aciklama = aciklama + bedenadi + " " + renkadi + " ";

                    l_renkbeden.Text = aciklama;
                }
                else
                {
                    l_renkbeden.IsVisible = false;
                }
            }

            if (l_serino != null)
            {
                // A single serial from sym_serino, hidden when it is empty.
                if (data.SayimSonuclariHareketi.sym_serino != "")
                {
                    l_serino.IsVisible = true;
                    l_serino.Text = "Seri no : " + data.SayimSonuclariHareketi.sym_serino;
                }
                else
                {
                    l_serino.IsVisible = false;
                }
            }
            // Weight follows the same conversion as the order binder, using sym_miktar1 and
            // sym_birim_pntr.
            if (l_kilo != null)
            {
                double SatirQty = data.SayimSonuclariHareketi.sym_miktar1;
                double kilo = 0;
                double BirimKatsayi = 1;
                switch (data.SayimSonuclariHareketi.sym_birim_pntr)
                {
                    case 2: BirimKatsayi = data.IlgiliStok.sto_birim2_katsayi; break;
                    case 3: BirimKatsayi = data.IlgiliStok.sto_birim3_katsayi; break;
                    case 4: BirimKatsayi = data.IlgiliStok.sto_birim4_katsayi; break;
                }
                if (BirimKatsayi > 0)
                    SatirQty = SatirQty * Math.Abs(BirimKatsayi);
                else
                    SatirQty = SatirQty / Math.Abs(BirimKatsayi);
                switch (data.SayimSonuclariHareketi.sym_birim_pntr)
                {
                    case 1: kilo = SatirQty * data.IlgiliStok.sto_birim1_agirlik; break;
                    case 2: kilo = SatirQty * data.IlgiliStok.sto_birim2_agirlik; break;
                    case 3: kilo = SatirQty * data.IlgiliStok.sto_birim3_agirlik; break;
                    case 4: kilo = SatirQty * data.IlgiliStok.sto_birim4_agirlik; break;
                }
                l_kilo.Text = kilo.ToString("N2") + " Kg ";
            }

            StokFotoAyarla(data.IlgiliStok.sto_kod);
        }

        /// <summary>
        /// Loads the stock photo into i_stok_foto, trying "&lt;picture path&gt;/Fenvelia/&lt;firm
        /// id&gt;/stoklar/&lt;code&gt;.jpg" first, then the same path with ".png", then the bundled
        /// "fotoyok.png". A stock code "A1" is tried as ".../stoklar/A1.jpg" before
        /// ".../stoklar/A1.png". Without the image view nothing happens.
        /// </summary>
        void StokFotoAyarla(string sto_kod)
        {
            if (i_stok_foto != null)
            {
                try
                {
                    string fotoPath = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + sto_kod + ".jpg";

                    if (System.IO.File.Exists(fotoPath))
                    {
                        i_stok_foto.Source = ImageSource.FromFile(fotoPath);
                    }
                    else
                    {

                        string fotoPath2 = AppBase.FenveliaPlatformTools.GetPicturePath() + "/Fenvelia/" + AppBase._FirmaID + "/stoklar/" + sto_kod + ".png";

                        if (System.IO.File.Exists(fotoPath2))
                        {
                            i_stok_foto.Source = ImageSource.FromFile(fotoPath2);
                        }
                        else
                        {
                            // A plain string converts to a file ImageSource, so the placeholder is
                            // loaded by file name from the app's resources.
                            i_stok_foto.Source = "fotoyok.png";
                        }
                    }
                }
                catch
                {
                    // Any exception while building the path or checking the files falls back to
                    // the placeholder, so a row is never left showing an earlier row's photo.
                    i_stok_foto.Source = "fotoyok.png";
                }
            }
        }

    }
}
