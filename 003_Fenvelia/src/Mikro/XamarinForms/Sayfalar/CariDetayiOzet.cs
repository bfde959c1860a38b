/*
 * Builds a scrollable two-column summary of one current account (cari) and refreshes its texts
 * from the detail data held by the owning CariDetayi page. The summary covers code and title,
 * finance figures, guarantee amounts, risk figures, the last debit and credit movements, general
 * details, a note board and three view settings. The constructor calls InitView once; it adds
 * header and caption/value rows to a grid according to display flags read at that moment and keeps
 * the value labels in fields. EkranGuncelle later writes text only into those fields, so it
 * depends on the same flags still holding. Tapping the code, the title or a setting opens a picker
 * popup, and each selection handler writes the choice back into the page's data and asks the page
 * to update through CariDetayGuncelle. The save button serialises the note board into an offline
 * record queued for transfer.
 */
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Firmalar;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;
using CariTeminatBilgileri = Fenvelia.Mikro.CariHesaplar.CariTeminatBilgileri;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// A ContentView whose whole content is assembled in code, with no markup. Every visible value
    /// text, as opposed to the captions, is written later by EkranGuncelle, so a freshly built view
    /// shows only captions and headers.
    /// </summary>
    public class CariDetayiOzet : ContentView
    {
        /// <summary>
        /// Owning detail page. Its _caridetaybilgileri supplies the display flags read while
        /// building and the values read while refreshing. Its Popup, HataGoster, Popup_OnCancel and
        /// CariDetayGuncelle members are used by the tap handlers.
        /// </summary>
        CariDetayi _mainpage;
        /// <summary>
        /// Layout shared with the page that the picker popups are built against. Each selection
        /// handler takes its picker back out of this layout's children before anything else.
        /// </summary>
        AbsoluteLayout _anayapi;

        /// <summary>
        /// Value labels of the first section. They are created unconditionally, so EkranGuncelle
        /// writes them without a null check.
        /// </summary>
        Label l_cari_kod;
        Label l_cari_unvan;
        /// <summary>
        /// Value labels for the finance, guarantee, risk and last-movement rows. Each one is
        /// created only when its display flag (and, for guarantees, a positive amount) holds during
        /// InitView, and stays null otherwise. EkranGuncelle null-checks most of them, but writes
        /// l_bakiye, l_bakiye_riski and the six last-movement labels under their flags alone.
        /// </summary>
        Label l_bakiye;
        Label l_adat_vadesi;
        Label l_irsaliye_bakiyesi;
        Label l_siparis_bakiyesi;
        Label l_cek_bakiyesi_kendisi;
        Label l_cek_bakiyesi_musterisi;
        Label l_bu_yil_cirosu;
        Label l_gecen_yil_cirosu;
        /// <summary>
        /// One label per guarantee type, in the same order as the checks in InitView:
        /// ACIK_TANINAN_KREDI, BANKA_TEMINAT_MEKTUBU, GAYRIMENKUL_IPOTEGI, DIGER_TEMINATLAR_1,
        /// DIGER_TEMINATLAR_2, ORTAK_KEFALET, SAHSI_KEFALET, TEMINAT_SENEDI, DIGER_TEMINATLAR_3 and
        /// DIGER_TEMINATLAR_4.
        /// </summary>
        Label l_teminat1;
        Label l_teminat2;
        Label l_teminat3;
        Label l_teminat4;
        Label l_teminat5;
        Label l_teminat6;
        Label l_teminat7;
        Label l_teminat8;
        Label l_teminat9;
        Label l_teminat10;
        /// <summary>
        /// The total label depends only on tanimli_kredi_tutari_goster, not on any amount, so it
        /// can exist while every per-type label is null.
        /// </summary>
        Label l_toplam_teminat_tutari;
        Label l_bakiye_riski;
        Label l_cek_riski_kendisi;
        Label l_cek_riski_musterisi;
        Label l_irsaliye_riski;
        Label l_siparis_riski;
        Label l_toplam_risk_tutari;
        Label l_kalan_kredisi;
        Label l_son_borc_tutar;
        Label l_son_borc_tarih;
        Label l_son_borc_evrak_cinsi;
        Label l_son_alacak_tutar;
        Label l_son_alacak_tarih;
        Label l_son_alacak_evrak_cinsi;

        /// <summary>
        /// General-detail value labels. Tax office, tax number and discount code are always built;
        /// the other five depend on their own display flags and are written in EkranGuncelle under
        /// those flags.
        /// </summary>
        Label l_vergi_dairesi;
        Label l_vergi_no;
        Label l_temsilci;
        Label l_iskonto_kodu;
        Label l_odeme_plani;
        Label l_fiyat_listesi;
        Label l_grubu;
        Label l_bolgesi;

        /// <summary>
        /// Setting labels, always built, each carrying a tap recognizer that opens a picker for the
        /// currency group, the firm or the responsibility centres.
        /// </summary>
        Label l_ayarlar_grup;
        Label l_ayarlar_firma_no;
        Label l_ayarlar_sorumluluk_merkezi;

        /// <summary>
        /// Note-board editor and its save button. The editor exists only when
        /// yaz_boz_tahtasi_goster is set, and the button only when that flag and the user's change
        /// permission are both set.
        /// </summary>
        Editor e_yazboz_tahtasi;
        Button b_yaz_boz_kaydet;

        /// <summary>
        /// The page's detail data and its Parametreler flags must be in place before construction,
        /// because InitView reads them immediately. The labels stay empty until EkranGuncelle runs.
        /// </summary>
        public CariDetayiOzet(CariDetayi mainpage, AbsoluteLayout anayapi)
        {
            _mainpage = mainpage;
            // Stored before InitView so that the tap handlers wired during the build can reach
            // both references later.
            _anayapi = anayapi;

            InitView();
        }

        /// <summary>
        /// Builds the whole view in one pass. A running row index places each element and is
        /// incremented after every header or data row, so the order of the blocks below is the
        /// on-screen order, and adding a block needs its own RowDefinition plus row++. Calling it
        /// again builds a new grid and reassigns the label fields, but fields for rows no longer
        /// built keep their old, detached labels.
        /// </summary>
        public void InitView()
        {
            // The scroll view wraps only the grid; the title label added at the end sits outside
            // it and stays fixed.
            ScrollView sv = new ScrollView();

            // Column 0 holds captions at a fixed 150 units and column 1 takes the remaining width
            // for values. Headers, the editor and the button span both columns.
            Grid ozetgrid = new Grid();
            ozetgrid.ColumnSpacing = 0;
            // ColumnSpacing 0 keeps the caption and value cells touching so their backgrounds read
            // as one band; RowSpacing 1 leaves a one-unit gap between rows.
            ozetgrid.RowSpacing = 1;

            ozetgrid.Margin = new Thickness(0);

            ozetgrid.RowDefinitions = new RowDefinitionCollection();
            ozetgrid.ColumnDefinitions = new ColumnDefinitionCollection();

            ozetgrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(150, GridUnitType.Absolute) });
            ozetgrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // Index of the next grid row. Every block places its elements at this value and then
            // increments it, so a block that is skipped leaves no empty row.
            int row = 0;

            // Alternating-band switch. It is flipped after each caption/value row and left alone
            // by section headers, so banding carries on from whatever state the previous section
            // ended in. Starting false, the first data row (the account code) uses the plain
            // colours and the title row uses the zebra colours.
            bool zebra = false;

            // Height of every section header row, 25 units, smaller than the 40-unit data rows.
            GridLength cellmitem = new GridLength(25, GridUnitType.Absolute);

            // Light text on a dark brown background, used only for section headers.
            Color cellmitemtextcolor = Color.FromHex("#e2e2e2");
            Color cellmitembackgroundcolor = Color.FromHex("#4b2300");

            // Fill-and-expand options so a header label covers its whole spanned cell and its
            // background paints the full row width.
            LayoutOptions valign_y = new LayoutOptions(LayoutAlignment.Fill, true);
            LayoutOptions halign_y = new LayoutOptions(LayoutAlignment.Fill, true);

            // Header text is centred both ways at 16 points, larger than the 14-point row text.
            TextAlignment halign_yazi_y = TextAlignment.Center;
            TextAlignment valign_yazi_y = TextAlignment.Center;
            double fontsize_yazi_y = 16;

            // Passed to SetColumnSpan for every header, so headers cover both grid columns.
            int colsapan_y = 2;

            // Standard height of a caption/value row, 40 units. The title row uses three times
            // this and the save button twice.
            GridLength cellmitem_normal = new GridLength(40, GridUnitType.Absolute);


            // End alignment is used for amount values so figures line up at the right edge; text
            // values such as code, title and tax data set Start directly instead.
            TextAlignment halign_yazi = TextAlignment.End;
            TextAlignment valign_yazi = TextAlignment.Center;
            double fontsize_yazi = 14;
            // Left inset of 3 for captions in column 0.
            Thickness edge = new Thickness(3, 0, 0, 0);
            // Captions are italic and values bold, so the two columns stay distinct even where
            // their colours are close.
            FontAttributes fontattribute_yazi_normal = FontAttributes.Italic;
            // Zebra colours for captions and values. The plain and zebra text colours are
            // identical, so only the background alternates, between F0F0F0 and E9E9E9.
            Color textcolor_yazi_zebra = Color.FromHex("#101010");
            Color backcolor_yazi_zebra = Color.FromHex("#E9E9E9");

            // Despite its name, this is the alignment every caption uses, so captions are
            // right-aligned against the value column.
            TextAlignment halign_yazi_bu_yil = TextAlignment.End;
            // Right inset of 3 for values in column 1.
            Thickness edgeilk = new Thickness(0, 0, 3, 0);
            FontAttributes fontattribute_yazi = FontAttributes.Bold;
            Color textcolor_yazi = Color.FromHex("#101010");
            // Values use a blue text colour, captions a near-black one; both stay the same in
            // either band.
            Color textcolor_yazi_alt = Color.FromHex("#005d8d");
            Color backcolor_yazi = Color.FromHex("#F0F0F0");
            Color backcolor_yazi_alt = Color.FromHex("#F0F0F0");
            Color textcolor_yazi_alt_zebra = Color.FromHex("#005d8d");
            Color backcolor_yazi_alt_zebra = Color.FromHex("#E9E9E9");

            #region Cari Bilgileri

            // First section: a header followed by two always-present rows whose value labels are
            // tappable.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

            // Like most headers, this one takes localised text from AppResource; the guarantee
            // header and its captions are fixed Turkish strings instead.
            Label lcb_l = new Label()
            {
                Text = AppResource.anamenu_cari_bilgileri,
                TextColor = cellmitemtextcolor,
                BackgroundColor = cellmitembackgroundcolor,
                VerticalOptions = valign_y,
                HorizontalOptions = halign_y,
                HorizontalTextAlignment = halign_yazi_y,
                VerticalTextAlignment = valign_yazi_y,
                FontSize = fontsize_yazi_y
            };

            // Placed in column 0 and spanned over both columns, so the header is one full-width
            // cell.
            Grid.SetRow(lcb_l, row);
            Grid.SetColumn(lcb_l, 0);
            Grid.SetColumnSpan(lcb_l, colsapan_y);

            ozetgrid.Children.Add(lcb_l);

            row++;

            // The single-argument GridLength constructor yields an absolute height, here 40 units,
            // the same as cellmitem_normal used elsewhere.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(cellmitem_normal.Value) });

            // The caption is InputTransparent so it takes no touch input; only the value label
            // next to it carries the tap recognizer.
            Label lcariKod_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.evrakgirisi_cari_kodu + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            // Caption and value in one row read the same zebra state, so both get the same band
            // background.
            if (zebra == true)
            {
                lcariKod_l.TextColor = textcolor_yazi_zebra;
                lcariKod_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lcariKod_l.TextColor = textcolor_yazi;
                lcariKod_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lcariKod_l, row);
            Grid.SetColumn(lcariKod_l, 0);

            ozetgrid.Children.Add(lcariKod_l);

            // Account code value, left-aligned; EkranGuncelle fills it from cari.cari_kod.
            l_cari_kod = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_cari_kod.TextColor = textcolor_yazi_alt_zebra;
                l_cari_kod.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_cari_kod.TextColor = textcolor_yazi_alt;
                l_cari_kod.BackgroundColor = backcolor_yazi_alt;
            }

            // Tapping the code opens the account picker through Cari_kod_Tapped, which first
            // checks the HakDegistirebilmeCari permission.
            var tap_cari_kod = new TapGestureRecognizer();
            tap_cari_kod.Tapped += Cari_kod_Tapped;
            l_cari_kod.GestureRecognizers.Add(tap_cari_kod);

            Grid.SetRow(l_cari_kod, row);
            Grid.SetColumn(l_cari_kod, 1);

            ozetgrid.Children.Add(l_cari_kod);

            // Flips the band for the next row; the same toggle ends every caption/value block in
            // this method.
            if (zebra == true) zebra = false; else zebra = true;

            row++;

            // The title row is 120 units (3 × 40) so the two title parts joined by EkranGuncelle
            // have room to wrap.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(cellmitem_normal.Value * 3) });

            Label lcariUad_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.evrakgirisi_cari_unvani + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lcariUad_l.TextColor = textcolor_yazi_zebra;
                lcariUad_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lcariUad_l.TextColor = textcolor_yazi;
                lcariUad_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lcariUad_l, row);
            Grid.SetColumn(lcariUad_l, 0);

            ozetgrid.Children.Add(lcariUad_l);

            // Title value; EkranGuncelle fills it with cari_unvan1 and cari_unvan2 joined by a
            // space.
            l_cari_unvan = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_cari_unvan.TextColor = textcolor_yazi_alt_zebra;
                l_cari_unvan.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_cari_unvan.TextColor = textcolor_yazi_alt;
                l_cari_unvan.BackgroundColor = backcolor_yazi_alt;
            }

            var tap_cari_unvan = new TapGestureRecognizer();
            // The title shares Cari_kod_Tapped with the code, so tapping either one opens the same
            // account picker.
            tap_cari_unvan.Tapped += Cari_kod_Tapped;
            l_cari_unvan.GestureRecognizers.Add(tap_cari_unvan);

            Grid.SetRow(l_cari_unvan, row);
            Grid.SetColumn(l_cari_unvan, 1);

            ozetgrid.Children.Add(l_cari_unvan);

            if (zebra == true) zebra = false; else zebra = true;

            row++;
            #endregion

            #region Finans Bilgileri
            // Finance section. Its header is always added; each row below appears only when its
            // Parametreler flag is true at the moment InitView runs.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

            Label lfb_l = new Label()
            {
                Text = AppResource.caridetay_finansal_bilgiler,
                TextColor = cellmitemtextcolor,
                BackgroundColor = cellmitembackgroundcolor,
                VerticalOptions = valign_y,
                HorizontalOptions = halign_y,
                HorizontalTextAlignment = halign_yazi_y,
                VerticalTextAlignment = valign_yazi_y,
                FontSize = fontsize_yazi_y
            };

            Grid.SetRow(lfb_l, row);
            Grid.SetColumn(lfb_l, 0);
            Grid.SetColumnSpan(lfb_l, colsapan_y);

            ozetgrid.Children.Add(lfb_l);

            row++;

            // Balance row. It sits under the same bakiye_goster flag as the balance-risk row in
            // the risk section, which is why EkranGuncelle writes both labels inside one flag
            // check without null checks.
            if (_mainpage._caridetaybilgileri.Parametreler.bakiye_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_bakiye_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_bakiye + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lfb_bakiye_l.TextColor = textcolor_yazi_zebra;
                    lfb_bakiye_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_bakiye_l.TextColor = textcolor_yazi;
                    lfb_bakiye_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lfb_bakiye_l, row);
                Grid.SetColumn(lfb_bakiye_l, 0);
                ozetgrid.Children.Add(lfb_bakiye_l);

                // Amount value, right-aligned; EkranGuncelle writes the absolute balance followed
                // by the currency symbol and a genel_borclu or genel_alacakli suffix.
                l_bakiye = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_bakiye.TextColor = textcolor_yazi_alt_zebra;
                    l_bakiye.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_bakiye.TextColor = textcolor_yazi_alt;
                    l_bakiye.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_bakiye, row);
                Grid.SetColumn(l_bakiye, 1);

                ozetgrid.Children.Add(l_bakiye);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Adat due-date row; EkranGuncelle writes the date with dots between day, month and
            // four-digit year, but only when this label exists.
            if (_mainpage._caridetaybilgileri.Parametreler.adat_vadesi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_adatvade_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_adat_vadesi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lfb_adatvade_l.TextColor = textcolor_yazi_zebra;
                    lfb_adatvade_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_adatvade_l.TextColor = textcolor_yazi;
                    lfb_adatvade_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lfb_adatvade_l, row);
                Grid.SetColumn(lfb_adatvade_l, 0);

                ozetgrid.Children.Add(lfb_adatvade_l);

                // Filled from adat_vadesi, a date rather than an amount, yet right-aligned like
                // the amounts.
                l_adat_vadesi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_adat_vadesi.TextColor = textcolor_yazi_alt_zebra;
                    l_adat_vadesi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_adat_vadesi.TextColor = textcolor_yazi_alt;
                    l_adat_vadesi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_adat_vadesi, row);
                Grid.SetColumn(l_adat_vadesi, 1);

                ozetgrid.Children.Add(l_adat_vadesi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Uninvoiced dispatch amount row. The same flag also controls the dispatch-risk row in
            // the risk section.
            if (_mainpage._caridetaybilgileri.Parametreler.faturalasmamis_irsaliye_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_irsaliyebakiye_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_irsaliye_bakiyesi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lfb_irsaliyebakiye_l.TextColor = textcolor_yazi_zebra;
                    lfb_irsaliyebakiye_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_irsaliyebakiye_l.TextColor = textcolor_yazi;
                    lfb_irsaliyebakiye_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lfb_irsaliyebakiye_l, row);
                Grid.SetColumn(lfb_irsaliyebakiye_l, 0);

                ozetgrid.Children.Add(lfb_irsaliyebakiye_l);

                // Filled from faturalasmamis_irsaliye_tutari plus the currency symbol, with no
                // percentage suffix.
                l_irsaliye_bakiyesi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_irsaliye_bakiyesi.TextColor = textcolor_yazi_alt_zebra;
                    l_irsaliye_bakiyesi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_irsaliye_bakiyesi.TextColor = textcolor_yazi_alt;
                    l_irsaliye_bakiyesi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_irsaliye_bakiyesi, row);
                Grid.SetColumn(l_irsaliye_bakiyesi, 1);

                ozetgrid.Children.Add(l_irsaliye_bakiyesi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Unfulfilled order amount row. The same flag also controls the order-risk row in the
            // risk section.
            if (_mainpage._caridetaybilgileri.Parametreler.karsilanmamis_siparis_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_siparisbakiye_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_siparis_bakiyesi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lfb_siparisbakiye_l.TextColor = textcolor_yazi_zebra;
                    lfb_siparisbakiye_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_siparisbakiye_l.TextColor = textcolor_yazi;
                    lfb_siparisbakiye_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lfb_siparisbakiye_l, row);
                Grid.SetColumn(lfb_siparisbakiye_l, 0);

                ozetgrid.Children.Add(lfb_siparisbakiye_l);

                // Filled from karsilanmamis_siparis_tutari plus the currency symbol.
                l_siparis_bakiyesi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_siparis_bakiyesi.TextColor = textcolor_yazi_alt_zebra;
                    l_siparis_bakiyesi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_siparis_bakiyesi.TextColor = textcolor_yazi_alt;
                    l_siparis_bakiyesi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_siparis_bakiyesi, row);
                Grid.SetColumn(l_siparis_bakiyesi, 1);

                ozetgrid.Children.Add(l_siparis_bakiyesi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // cek_riski_tutari_goster controls this kendisi cheque balance row, the musterisi row
            // after it and the two cheque-risk rows in the risk section, so all four appear or
            // vanish together.
            if (_mainpage._caridetaybilgileri.Parametreler.cek_riski_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_cekkendisictutari_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_cek_bakiyesi_kendisi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lfb_cekkendisictutari_l.TextColor = textcolor_yazi_zebra;
                    lfb_cekkendisictutari_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_cekkendisictutari_l.TextColor = textcolor_yazi;
                    lfb_cekkendisictutari_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lfb_cekkendisictutari_l, row);
                Grid.SetColumn(lfb_cekkendisictutari_l, 0);

                ozetgrid.Children.Add(lfb_cekkendisictutari_l);

                // Filled from odenmemis_cek_tutari_kendisi.
                l_cek_bakiyesi_kendisi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_cek_bakiyesi_kendisi.TextColor = textcolor_yazi_alt_zebra;
                    l_cek_bakiyesi_kendisi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_cek_bakiyesi_kendisi.TextColor = textcolor_yazi_alt;
                    l_cek_bakiyesi_kendisi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_cek_bakiyesi_kendisi, row);
                Grid.SetColumn(l_cek_bakiyesi_kendisi, 1);

                ozetgrid.Children.Add(l_cek_bakiyesi_kendisi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Second cheque row, under the same flag as the one above; it is filled from
            // odenmemis_cek_tutari_musterisi.
            if (_mainpage._caridetaybilgileri.Parametreler.cek_riski_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_cekmusteritutari_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_cek_bakiyesi_musterisi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lfb_cekmusteritutari_l.TextColor = textcolor_yazi_zebra;
                    lfb_cekmusteritutari_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_cekmusteritutari_l.TextColor = textcolor_yazi;
                    lfb_cekmusteritutari_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lfb_cekmusteritutari_l, row);
                Grid.SetColumn(lfb_cekmusteritutari_l, 0);

                ozetgrid.Children.Add(lfb_cekmusteritutari_l);

                l_cek_bakiyesi_musterisi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_cek_bakiyesi_musterisi.TextColor = textcolor_yazi_alt_zebra;
                    l_cek_bakiyesi_musterisi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_cek_bakiyesi_musterisi.TextColor = textcolor_yazi_alt;
                    l_cek_bakiyesi_musterisi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_cek_bakiyesi_musterisi, row);
                Grid.SetColumn(l_cek_bakiyesi_musterisi, 1);

                ozetgrid.Children.Add(l_cek_bakiyesi_musterisi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // This year's turnover row; its flag is independent of the previous-year row below.
            if (_mainpage._caridetaybilgileri.Parametreler.bu_yil_cirosu_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_buyilciro_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_bu_yil_cirosu + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lfb_buyilciro_l.TextColor = textcolor_yazi_zebra;
                    lfb_buyilciro_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_buyilciro_l.TextColor = textcolor_yazi;
                    lfb_buyilciro_l.BackgroundColor = backcolor_yazi;
                }


                Grid.SetRow(lfb_buyilciro_l, row);
                Grid.SetColumn(lfb_buyilciro_l, 0);

                ozetgrid.Children.Add(lfb_buyilciro_l);

                // Filled from bu_yil_cirosu.
                l_bu_yil_cirosu = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_bu_yil_cirosu.TextColor = textcolor_yazi_alt_zebra;
                    l_bu_yil_cirosu.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_bu_yil_cirosu.TextColor = textcolor_yazi_alt;
                    l_bu_yil_cirosu.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_bu_yil_cirosu, row);
                Grid.SetColumn(l_bu_yil_cirosu, 1);

                ozetgrid.Children.Add(l_bu_yil_cirosu);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Previous-year turnover row; it closes the finance section.
            if (_mainpage._caridetaybilgileri.Parametreler.gecen_yil_cirosu_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lfb_gecenyilciro_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_gecen_yil_cirosu + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lfb_gecenyilciro_l.TextColor = textcolor_yazi_zebra;
                    lfb_gecenyilciro_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lfb_gecenyilciro_l.TextColor = textcolor_yazi;
                    lfb_gecenyilciro_l.BackgroundColor = backcolor_yazi;
                }


                Grid.SetRow(lfb_gecenyilciro_l, row);
                Grid.SetColumn(lfb_gecenyilciro_l, 0);

                ozetgrid.Children.Add(lfb_gecenyilciro_l);

                // Filled from gecen_yil_cirosu.
                l_gecen_yil_cirosu = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_gecen_yil_cirosu.TextColor = textcolor_yazi_alt_zebra;
                    l_gecen_yil_cirosu.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_gecen_yil_cirosu.TextColor = textcolor_yazi_alt;
                    l_gecen_yil_cirosu.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_gecen_yil_cirosu, row);
                Grid.SetColumn(l_gecen_yil_cirosu, 1);

                ozetgrid.Children.Add(l_gecen_yil_cirosu);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }
            #endregion

            #region Teminat Bilgileri

            // The guarantee header is added unconditionally, so it shows even when
            // tanimli_kredi_tutari_goster is false and no guarantee rows follow.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

            Label lteminat_l = new Label()
            {
                Text = "Teminat bilgileri",
                TextColor = cellmitemtextcolor,
                BackgroundColor = cellmitembackgroundcolor,
                VerticalOptions = valign_y,
                HorizontalOptions = halign_y,
                HorizontalTextAlignment = halign_yazi_y,
                VerticalTextAlignment = valign_yazi_y,
                FontSize = fontsize_yazi_y
            };

            Grid.SetRow(lteminat_l, row);
            Grid.SetColumn(lteminat_l, 0);
            Grid.SetColumnSpan(lteminat_l, colsapan_y);

            ozetgrid.Children.Add(lteminat_l);

            row++;

            // Each guarantee row needs both tanimli_kredi_tutari_goster and a positive amount of
            // its type at build time; a zero or negative amount leaves out the row and its label
            // field. GetTeminatTutari is called here and again in EkranGuncelle. Example: an
            // ACIK_TANINAN_KREDI amount of 5000 and a BANKA_TEMINAT_MEKTUBU amount of 0 give one
            // type row, for the first, and then the total row.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.ACIK_TANINAN_KREDI) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                // Captions in this section are fixed Turkish strings rather than AppResource
                // entries, so they are not localised.
                Label lteminat1_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Açık tanınan kredi : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lteminat1_l.TextColor = textcolor_yazi_zebra;
                    lteminat1_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat1_l.TextColor = textcolor_yazi;
                    lteminat1_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat1_l, row);
                Grid.SetColumn(lteminat1_l, 0);

                ozetgrid.Children.Add(lteminat1_l);

                // Filled in EkranGuncelle with the ACIK_TANINAN_KREDI amount and currency symbol.
                l_teminat1 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat1.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat1.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat1.TextColor = textcolor_yazi_alt;
                    l_teminat1.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat1, row);
                Grid.SetColumn(l_teminat1, 1);

                ozetgrid.Children.Add(l_teminat1);

                // Rows that are skipped do not flip the band, so the guarantee rows that do appear
                // still alternate without gaps.
                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // BANKA_TEMINAT_MEKTUBU row, with the same flag-and-positive-amount rule as the row
            // above.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.BANKA_TEMINAT_MEKTUBU) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat2_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Banka teminat mektubu : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat2_l.TextColor = textcolor_yazi_zebra;
                    lteminat2_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat2_l.TextColor = textcolor_yazi;
                    lteminat2_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat2_l, row);
                Grid.SetColumn(lteminat2_l, 0);

                ozetgrid.Children.Add(lteminat2_l);

                l_teminat2 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat2.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat2.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat2.TextColor = textcolor_yazi_alt;
                    l_teminat2.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat2, row);
                Grid.SetColumn(l_teminat2, 1);

                ozetgrid.Children.Add(l_teminat2);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // GAYRIMENKUL_IPOTEGI row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.GAYRIMENKUL_IPOTEGI) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat3_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Gayrimenkul ipoteği : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat3_l.TextColor = textcolor_yazi_zebra;
                    lteminat3_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat3_l.TextColor = textcolor_yazi;
                    lteminat3_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat3_l, row);
                Grid.SetColumn(lteminat3_l, 0);

                ozetgrid.Children.Add(lteminat3_l);

                l_teminat3 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat3.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat3.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat3.TextColor = textcolor_yazi_alt;
                    l_teminat3.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat3, row);
                Grid.SetColumn(l_teminat3, 1);

                ozetgrid.Children.Add(l_teminat3);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // DIGER_TEMINATLAR_1 row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_1) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat4_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Diğer teminatlar 1 : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat4_l.TextColor = textcolor_yazi_zebra;
                    lteminat4_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat4_l.TextColor = textcolor_yazi;
                    lteminat4_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat4_l, row);
                Grid.SetColumn(lteminat4_l, 0);

                ozetgrid.Children.Add(lteminat4_l);

                l_teminat4 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat4.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat4.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat4.TextColor = textcolor_yazi_alt;
                    l_teminat4.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat4, row);
                Grid.SetColumn(l_teminat4, 1);

                ozetgrid.Children.Add(l_teminat4);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // DIGER_TEMINATLAR_2 row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_2) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat5_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Diğer teminatlar 2 : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat5_l.TextColor = textcolor_yazi_zebra;
                    lteminat5_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat5_l.TextColor = textcolor_yazi;
                    lteminat5_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat5_l, row);
                Grid.SetColumn(lteminat5_l, 0);

                ozetgrid.Children.Add(lteminat5_l);

                l_teminat5 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat5.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat5.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat5.TextColor = textcolor_yazi_alt;
                    l_teminat5.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat5, row);
                Grid.SetColumn(l_teminat5, 1);

                ozetgrid.Children.Add(l_teminat5);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // ORTAK_KEFALET row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.ORTAK_KEFALET) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat6_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Ortak kefalet : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat6_l.TextColor = textcolor_yazi_zebra;
                    lteminat6_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat6_l.TextColor = textcolor_yazi;
                    lteminat6_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat6_l, row);
                Grid.SetColumn(lteminat6_l, 0);

                ozetgrid.Children.Add(lteminat6_l);

                l_teminat6 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat6.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat6.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat6.TextColor = textcolor_yazi_alt;
                    l_teminat6.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat6, row);
                Grid.SetColumn(l_teminat6, 1);

                ozetgrid.Children.Add(l_teminat6);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // SAHSI_KEFALET row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.SAHSI_KEFALET) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat7_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Şahsi kefalet : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat7_l.TextColor = textcolor_yazi_zebra;
                    lteminat7_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat7_l.TextColor = textcolor_yazi;
                    lteminat7_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat7_l, row);
                Grid.SetColumn(lteminat7_l, 0);

                ozetgrid.Children.Add(lteminat7_l);

                l_teminat7 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat7.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat7.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat7.TextColor = textcolor_yazi_alt;
                    l_teminat7.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat7, row);
                Grid.SetColumn(l_teminat7, 1);

                ozetgrid.Children.Add(l_teminat7);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // TEMINAT_SENEDI row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.TEMINAT_SENEDI) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat8_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Teminat senetleri : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat8_l.TextColor = textcolor_yazi_zebra;
                    lteminat8_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat8_l.TextColor = textcolor_yazi;
                    lteminat8_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat8_l, row);
                Grid.SetColumn(lteminat8_l, 0);

                ozetgrid.Children.Add(lteminat8_l);

                l_teminat8 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat8.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat8.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat8.TextColor = textcolor_yazi_alt;
                    l_teminat8.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat8, row);
                Grid.SetColumn(l_teminat8, 1);

                ozetgrid.Children.Add(l_teminat8);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // DIGER_TEMINATLAR_3 row, with the same rule.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_3) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat9_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Diğer teminatlar 3 : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat9_l.TextColor = textcolor_yazi_zebra;
                    lteminat9_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat9_l.TextColor = textcolor_yazi;
                    lteminat9_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat9_l, row);
                Grid.SetColumn(lteminat9_l, 0);

                ozetgrid.Children.Add(lteminat9_l);

                l_teminat9 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat9.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat9.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat9.TextColor = textcolor_yazi_alt;
                    l_teminat9.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat9, row);
                Grid.SetColumn(l_teminat9, 1);

                ozetgrid.Children.Add(l_teminat9);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // DIGER_TEMINATLAR_4 row, the last type checked before the total.
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster && _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_4) > 0)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminat10_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Diğer teminatlar 4 : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lteminat10_l.TextColor = textcolor_yazi_zebra;
                    lteminat10_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminat10_l.TextColor = textcolor_yazi;
                    lteminat10_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminat10_l, row);
                Grid.SetColumn(lteminat10_l, 0);

                ozetgrid.Children.Add(lteminat10_l);

                l_teminat10 = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_teminat10.TextColor = textcolor_yazi_alt_zebra;
                    l_teminat10.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_teminat10.TextColor = textcolor_yazi_alt;
                    l_teminat10.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_teminat10, row);
                Grid.SetColumn(l_teminat10, 1);

                ozetgrid.Children.Add(l_teminat10);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            //Toplam Teminat Tutarı
            if (_mainpage._caridetaybilgileri.Parametreler.tanimli_kredi_tutari_goster)
            {
                // The total row depends only on the flag, not on any amount, so it appears even
                // when every type is zero and no type row was added. Its value comes from
                // GetToplamTeminat in EkranGuncelle.
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lteminatToplam_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = "Toplam teminat tutarı : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lteminatToplam_l.TextColor = textcolor_yazi_zebra;
                    lteminatToplam_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lteminatToplam_l.TextColor = textcolor_yazi;
                    lteminatToplam_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lteminatToplam_l, row);
                Grid.SetColumn(lteminatToplam_l, 0);

                ozetgrid.Children.Add(lteminatToplam_l);

                l_toplam_teminat_tutari = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_toplam_teminat_tutari.TextColor = textcolor_yazi_alt_zebra;
                    l_toplam_teminat_tutari.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_toplam_teminat_tutari.TextColor = textcolor_yazi_alt;
                    l_toplam_teminat_tutari.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_toplam_teminat_tutari, row);
                Grid.SetColumn(l_toplam_teminat_tutari, 1);

                ozetgrid.Children.Add(l_toplam_teminat_tutari);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            #endregion

            #region Risk Bilgileri
            // Risk section header, always added.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

            Label lrb_l = new Label()
            {
                Text = AppResource.caridetay_risk_bilgileri,
                TextColor = cellmitemtextcolor,
                BackgroundColor = cellmitembackgroundcolor,
                VerticalOptions = valign_y,
                HorizontalOptions = halign_y,
                HorizontalTextAlignment = halign_yazi_y,
                VerticalTextAlignment = valign_yazi_y,
                FontSize = fontsize_yazi_y
            };

            Grid.SetRow(lrb_l, row);
            Grid.SetColumn(lrb_l, 0);
            Grid.SetColumnSpan(lrb_l, colsapan_y);

            ozetgrid.Children.Add(lrb_l);

            row++;

            // Balance-risk row, shown together with the balance row in the finance section.
            // EkranGuncelle appends the risk_hesabi_bakiye_yuzdesi percentage to its amount.
            if (_mainpage._caridetaybilgileri.Parametreler.bakiye_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_bakiye_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_bakiye_riski + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lrb_bakiye_l.TextColor = textcolor_yazi_zebra;
                    lrb_bakiye_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_bakiye_l.TextColor = textcolor_yazi;
                    lrb_bakiye_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_bakiye_l, row);
                Grid.SetColumn(lrb_bakiye_l, 0);

                ozetgrid.Children.Add(lrb_bakiye_l);

                l_bakiye_riski = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_bakiye_riski.TextColor = textcolor_yazi_alt_zebra;
                    l_bakiye_riski.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_bakiye_riski.TextColor = textcolor_yazi_alt;
                    l_bakiye_riski.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_bakiye_riski, row);
                Grid.SetColumn(l_bakiye_riski, 1);

                ozetgrid.Children.Add(l_bakiye_riski);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // kendisi cheque risk row under the cheque flag; its text ends with
            // risk_hesabi_kendi_ceki_yuzdesi.
            if (_mainpage._caridetaybilgileri.Parametreler.cek_riski_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_cekkendisicek_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_cek_riski_kendisi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lrb_cekkendisicek_l.TextColor = textcolor_yazi_zebra;
                    lrb_cekkendisicek_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_cekkendisicek_l.TextColor = textcolor_yazi;
                    lrb_cekkendisicek_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_cekkendisicek_l, row);
                Grid.SetColumn(lrb_cekkendisicek_l, 0);

                ozetgrid.Children.Add(lrb_cekkendisicek_l);

                l_cek_riski_kendisi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_cek_riski_kendisi.TextColor = textcolor_yazi_alt_zebra;
                    l_cek_riski_kendisi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_cek_riski_kendisi.TextColor = textcolor_yazi_alt;
                    l_cek_riski_kendisi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_cek_riski_kendisi, row);
                Grid.SetColumn(l_cek_riski_kendisi, 1);

                ozetgrid.Children.Add(l_cek_riski_kendisi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // musterisi cheque risk row under the same flag; its text ends with
            // risk_hesabi_musteri_ceki_yuzdesi.
            if (_mainpage._caridetaybilgileri.Parametreler.cek_riski_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_cekmusterisicek_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_cek_riski_musterisi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lrb_cekmusterisicek_l.TextColor = textcolor_yazi_zebra;
                    lrb_cekmusterisicek_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_cekmusterisicek_l.TextColor = textcolor_yazi;
                    lrb_cekmusterisicek_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_cekmusterisicek_l, row);
                Grid.SetColumn(lrb_cekmusterisicek_l, 0);

                ozetgrid.Children.Add(lrb_cekmusterisicek_l);

                l_cek_riski_musterisi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_cek_riski_musterisi.TextColor = textcolor_yazi_alt_zebra;
                    l_cek_riski_musterisi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_cek_riski_musterisi.TextColor = textcolor_yazi_alt;
                    l_cek_riski_musterisi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_cek_riski_musterisi, row);
                Grid.SetColumn(l_cek_riski_musterisi, 1);

                ozetgrid.Children.Add(l_cek_riski_musterisi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Dispatch risk row, tied to the dispatch balance flag; its text ends with
            // risk_hesabi_irsaliye_yuzdesi.
            if (_mainpage._caridetaybilgileri.Parametreler.faturalasmamis_irsaliye_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_irsaliyeriski_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_irsaliye_riski + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lrb_irsaliyeriski_l.TextColor = textcolor_yazi_zebra;
                    lrb_irsaliyeriski_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_irsaliyeriski_l.TextColor = textcolor_yazi;
                    lrb_irsaliyeriski_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_irsaliyeriski_l, row);
                Grid.SetColumn(lrb_irsaliyeriski_l, 0);

                ozetgrid.Children.Add(lrb_irsaliyeriski_l);

                l_irsaliye_riski = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_irsaliye_riski.TextColor = textcolor_yazi_alt_zebra;
                    l_irsaliye_riski.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_irsaliye_riski.TextColor = textcolor_yazi_alt;
                    l_irsaliye_riski.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_irsaliye_riski, row);
                Grid.SetColumn(l_irsaliye_riski, 1);

                ozetgrid.Children.Add(l_irsaliye_riski);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Order risk row, tied to the order balance flag; its text ends with
            // risk_hesabi_siparis_yuzdesi.
            if (_mainpage._caridetaybilgileri.Parametreler.karsilanmamis_siparis_tutari_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_siparisriski_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_siparis_riski + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lrb_siparisriski_l.TextColor = textcolor_yazi_zebra;
                    lrb_siparisriski_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_siparisriski_l.TextColor = textcolor_yazi;
                    lrb_siparisriski_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_siparisriski_l, row);
                Grid.SetColumn(lrb_siparisriski_l, 0);

                ozetgrid.Children.Add(lrb_siparisriski_l);

                l_siparis_riski = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_siparis_riski.TextColor = textcolor_yazi_alt_zebra;
                    l_siparis_riski.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_siparis_riski.TextColor = textcolor_yazi_alt;
                    l_siparis_riski.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_siparis_riski, row);
                Grid.SetColumn(l_siparis_riski, 1);

                ozetgrid.Children.Add(l_siparis_riski);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // The total-risk row has no flag of its own. It is governed by kalan_kredisi_goster,
            // the flag of the remaining-credit row after it, so both rows come and go together.
            if (_mainpage._caridetaybilgileri.Parametreler.kalan_kredisi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_riski_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_toplam_risk_tutari + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lrb_riski_l.TextColor = textcolor_yazi_zebra;
                    lrb_riski_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_riski_l.TextColor = textcolor_yazi;
                    lrb_riski_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_riski_l, row);
                Grid.SetColumn(lrb_riski_l, 0);

                ozetgrid.Children.Add(lrb_riski_l);

                // Filled from GetRiskTutariToplam, without a percentage suffix.
                l_toplam_risk_tutari = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_toplam_risk_tutari.TextColor = textcolor_yazi_alt_zebra;
                    l_toplam_risk_tutari.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_toplam_risk_tutari.TextColor = textcolor_yazi_alt;
                    l_toplam_risk_tutari.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_toplam_risk_tutari, row);
                Grid.SetColumn(l_toplam_risk_tutari, 1);

                ozetgrid.Children.Add(l_toplam_risk_tutari);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }
      
            // Remaining-credit row; its value comes from GetKalanKrediTutari.
            if (_mainpage._caridetaybilgileri.Parametreler.kalan_kredisi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lrb_kalankredi_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.caridetay_kalan_kredisi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lrb_kalankredi_l.TextColor = textcolor_yazi_zebra;
                    lrb_kalankredi_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lrb_kalankredi_l.TextColor = textcolor_yazi;
                    lrb_kalankredi_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lrb_kalankredi_l, row);
                Grid.SetColumn(lrb_kalankredi_l, 0);

                ozetgrid.Children.Add(lrb_kalankredi_l);

                l_kalan_kredisi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_kalan_kredisi.TextColor = textcolor_yazi_alt_zebra;
                    l_kalan_kredisi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_kalan_kredisi.TextColor = textcolor_yazi_alt;
                    l_kalan_kredisi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_kalan_kredisi, row);
                Grid.SetColumn(l_kalan_kredisi, 1);

                ozetgrid.Children.Add(l_kalan_kredisi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }
            #endregion

            #region Son Hareketler

            // Unlike the other sections, this header is conditional, so with
            // son_borc_hareketi_goster false nothing of this part is added. The header and its
            // three rows are four separate checks of the one flag.
            if (_mainpage._caridetaybilgileri.Parametreler.son_borc_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

                Label lsh_l = new Label()
                {
                    Text = AppResource.caridetay_son_borc_hareketi,
                    TextColor = cellmitemtextcolor,
                    BackgroundColor = cellmitembackgroundcolor,
                    VerticalOptions = valign_y,
                    HorizontalOptions = halign_y,
                    HorizontalTextAlignment = halign_yazi_y,
                    VerticalTextAlignment = valign_yazi_y,
                    FontSize = fontsize_yazi_y
                };

                Grid.SetRow(lsh_l, row);
                Grid.SetColumn(lsh_l, 0);
                Grid.SetColumnSpan(lsh_l, colsapan_y);

                ozetgrid.Children.Add(lsh_l);

                row++;
            }

            // Amount row. EkranGuncelle writes genel_yok here instead when the last debit amount
            // is zero.
            if (_mainpage._caridetaybilgileri.Parametreler.son_borc_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lsh_borc_tutar_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_tutar + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lsh_borc_tutar_l.TextColor = textcolor_yazi_zebra;
                    lsh_borc_tutar_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lsh_borc_tutar_l.TextColor = textcolor_yazi;
                    lsh_borc_tutar_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lsh_borc_tutar_l, row);
                Grid.SetColumn(lsh_borc_tutar_l, 0);

                ozetgrid.Children.Add(lsh_borc_tutar_l);

                l_son_borc_tutar = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_son_borc_tutar.TextColor = textcolor_yazi_alt_zebra;
                    l_son_borc_tutar.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_son_borc_tutar.TextColor = textcolor_yazi_alt;
                    l_son_borc_tutar.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_son_borc_tutar, row);
                Grid.SetColumn(l_son_borc_tutar, 1);

                ozetgrid.Children.Add(l_son_borc_tutar);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Date row, written with dots between day, month and four-digit year, or genel_yok
            // when the amount is zero.
            if (_mainpage._caridetaybilgileri.Parametreler.son_borc_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lsh_borc_tarih_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_tarih + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lsh_borc_tarih_l.TextColor = textcolor_yazi_zebra;
                    lsh_borc_tarih_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lsh_borc_tarih_l.TextColor = textcolor_yazi;
                    lsh_borc_tarih_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lsh_borc_tarih_l, row);
                Grid.SetColumn(lsh_borc_tarih_l, 0);

                ozetgrid.Children.Add(lsh_borc_tarih_l);

                l_son_borc_tarih = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_son_borc_tarih.TextColor = textcolor_yazi_alt_zebra;
                    l_son_borc_tarih.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_son_borc_tarih.TextColor = textcolor_yazi_alt;
                    l_son_borc_tarih.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_son_borc_tarih, row);
                Grid.SetColumn(l_son_borc_tarih, 1);

                ozetgrid.Children.Add(l_son_borc_tarih);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Document-type row. EkranGuncelle turns son_borc_hareketi_evrak_tipi into a localised
            // string.
            if (_mainpage._caridetaybilgileri.Parametreler.son_borc_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lsh_borc_evrakcinsi_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_evrak_cinsi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lsh_borc_evrakcinsi_l.TextColor = textcolor_yazi_zebra;
                    lsh_borc_evrakcinsi_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lsh_borc_evrakcinsi_l.TextColor = textcolor_yazi;
                    lsh_borc_evrakcinsi_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lsh_borc_evrakcinsi_l, row);
                Grid.SetColumn(lsh_borc_evrakcinsi_l, 0);

                ozetgrid.Children.Add(lsh_borc_evrakcinsi_l);

                l_son_borc_evrak_cinsi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_son_borc_evrak_cinsi.TextColor = textcolor_yazi_alt_zebra;
                    l_son_borc_evrak_cinsi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_son_borc_evrak_cinsi.TextColor = textcolor_yazi_alt;
                    l_son_borc_evrak_cinsi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_son_borc_evrak_cinsi, row);
                Grid.SetColumn(l_son_borc_evrak_cinsi, 1);

                ozetgrid.Children.Add(l_son_borc_evrak_cinsi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Last credit movement follows the same pattern on son_alacak_hareketi_goster: a
            // conditional header, then three conditional rows.
            if (_mainpage._caridetaybilgileri.Parametreler.son_alacak_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

                Label lsh_l2 = new Label()
                {
                    Text = AppResource.caridetay_son_alacak_hareketi,
                    TextColor = cellmitemtextcolor,
                    BackgroundColor = cellmitembackgroundcolor,
                    VerticalOptions = valign_y,
                    HorizontalOptions = halign_y,
                    HorizontalTextAlignment = halign_yazi_y,
                    VerticalTextAlignment = valign_yazi_y,
                    FontSize = fontsize_yazi_y
                };

                Grid.SetRow(lsh_l2, row);
                Grid.SetColumn(lsh_l2, 0);
                Grid.SetColumnSpan(lsh_l2, colsapan_y);

                ozetgrid.Children.Add(lsh_l2);

                row++;
            }

            // Amount row, replaced by genel_yok in EkranGuncelle when the last credit amount is
            // zero.
            if (_mainpage._caridetaybilgileri.Parametreler.son_alacak_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lsh_alacak_tutar_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_tutar + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lsh_alacak_tutar_l.TextColor = textcolor_yazi_zebra;
                    lsh_alacak_tutar_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lsh_alacak_tutar_l.TextColor = textcolor_yazi;
                    lsh_alacak_tutar_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lsh_alacak_tutar_l, row);
                Grid.SetColumn(lsh_alacak_tutar_l, 0);

                ozetgrid.Children.Add(lsh_alacak_tutar_l);

                l_son_alacak_tutar = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_son_alacak_tutar.TextColor = textcolor_yazi_alt_zebra;
                    l_son_alacak_tutar.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_son_alacak_tutar.TextColor = textcolor_yazi_alt;
                    l_son_alacak_tutar.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_son_alacak_tutar, row);
                Grid.SetColumn(l_son_alacak_tutar, 1);

                ozetgrid.Children.Add(l_son_alacak_tutar);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Date row for the last credit movement.
            if (_mainpage._caridetaybilgileri.Parametreler.son_alacak_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lsh_alacak_tarih_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_tarih + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lsh_alacak_tarih_l.TextColor = textcolor_yazi_zebra;
                    lsh_alacak_tarih_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lsh_alacak_tarih_l.TextColor = textcolor_yazi;
                    lsh_alacak_tarih_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lsh_alacak_tarih_l, row);
                Grid.SetColumn(lsh_alacak_tarih_l, 0);

                ozetgrid.Children.Add(lsh_alacak_tarih_l);

                l_son_alacak_tarih = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_son_alacak_tarih.TextColor = textcolor_yazi_alt_zebra;
                    l_son_alacak_tarih.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_son_alacak_tarih.TextColor = textcolor_yazi_alt;
                    l_son_alacak_tarih.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_son_alacak_tarih, row);
                Grid.SetColumn(l_son_alacak_tarih, 1);

                ozetgrid.Children.Add(l_son_alacak_tarih);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Document-type row for the last credit movement, localised from
            // son_alacak_hareketi_evrak_tipi.
            if (_mainpage._caridetaybilgileri.Parametreler.son_alacak_hareketi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lsh_alacak_evrak_cinsi_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_evrak_cinsi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lsh_alacak_evrak_cinsi_l.TextColor = textcolor_yazi_zebra;
                    lsh_alacak_evrak_cinsi_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lsh_alacak_evrak_cinsi_l.TextColor = textcolor_yazi;
                    lsh_alacak_evrak_cinsi_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lsh_alacak_evrak_cinsi_l, row);
                Grid.SetColumn(lsh_alacak_evrak_cinsi_l, 0);

                ozetgrid.Children.Add(lsh_alacak_evrak_cinsi_l);

                l_son_alacak_evrak_cinsi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = halign_yazi,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_son_alacak_evrak_cinsi.TextColor = textcolor_yazi_alt_zebra;
                    l_son_alacak_evrak_cinsi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_son_alacak_evrak_cinsi.TextColor = textcolor_yazi_alt;
                    l_son_alacak_evrak_cinsi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_son_alacak_evrak_cinsi, row);
                Grid.SetColumn(l_son_alacak_evrak_cinsi, 1);

                ozetgrid.Children.Add(l_son_alacak_evrak_cinsi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }
            #endregion

            #region Genel Cari Bilgiler

            // General section header, always added.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

            Label lgcb_l = new Label()
            {
                Text = AppResource.caridetay_genel_bilgiler,
                TextColor = cellmitemtextcolor,
                BackgroundColor = cellmitembackgroundcolor,
                VerticalOptions = valign_y,
                HorizontalOptions = halign_y,
                HorizontalTextAlignment = halign_yazi_y,
                VerticalTextAlignment = valign_yazi_y,
                FontSize = fontsize_yazi_y
            };

            Grid.SetRow(lgcb_l, row);
            Grid.SetColumn(lgcb_l, 0);
            Grid.SetColumnSpan(lgcb_l, colsapan_y);

            ozetgrid.Children.Add(lgcb_l);

            row++;


            // The tax office row is always present; its label is written in EkranGuncelle without
            // a check.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

            Label lgcb_vergid_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.caridetay_vergi_dairesi + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lgcb_vergid_l.TextColor = textcolor_yazi_zebra;
                lgcb_vergid_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lgcb_vergid_l.TextColor = textcolor_yazi;
                lgcb_vergid_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lgcb_vergid_l, row);
            Grid.SetColumn(lgcb_vergid_l, 0);

            ozetgrid.Children.Add(lgcb_vergid_l);

            l_vergi_dairesi = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_vergi_dairesi.TextColor = textcolor_yazi_alt_zebra;
                l_vergi_dairesi.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_vergi_dairesi.TextColor = textcolor_yazi_alt;
                l_vergi_dairesi.BackgroundColor = backcolor_yazi_alt;
            }

            Grid.SetRow(l_vergi_dairesi, row);
            Grid.SetColumn(l_vergi_dairesi, 1);

            ozetgrid.Children.Add(l_vergi_dairesi);

            if (zebra == true) zebra = false; else zebra = true;

            row++;


            // The tax number row is always present; EkranGuncelle converts cari_vdaire_no with
            // ToString.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

            Label lgcb_vergino_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.caridetay_vergi_no + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lgcb_vergino_l.TextColor = textcolor_yazi_zebra;
                lgcb_vergino_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lgcb_vergino_l.TextColor = textcolor_yazi;
                lgcb_vergino_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lgcb_vergino_l, row);
            Grid.SetColumn(lgcb_vergino_l, 0);

            ozetgrid.Children.Add(lgcb_vergino_l);

            l_vergi_no = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_vergi_no.TextColor = textcolor_yazi_alt_zebra;
                l_vergi_no.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_vergi_no.TextColor = textcolor_yazi_alt;
                l_vergi_no.BackgroundColor = backcolor_yazi_alt;
            }

            Grid.SetRow(l_vergi_no, row);
            Grid.SetColumn(l_vergi_no, 1);

            ozetgrid.Children.Add(l_vergi_no);

            if (zebra == true) zebra = false; else zebra = true;

            row++;

            // Representative row under temsilci_adi_goster, filled from temsilci_adi.
            if (_mainpage._caridetaybilgileri.Parametreler.temsilci_adi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lgcb_temsilci_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_temsilci + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lgcb_temsilci_l.TextColor = textcolor_yazi_zebra;
                    lgcb_temsilci_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lgcb_temsilci_l.TextColor = textcolor_yazi;
                    lgcb_temsilci_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lgcb_temsilci_l, row);
                Grid.SetColumn(lgcb_temsilci_l, 0);

                ozetgrid.Children.Add(lgcb_temsilci_l);

                l_temsilci = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_temsilci.TextColor = textcolor_yazi_alt_zebra;
                    l_temsilci.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_temsilci.TextColor = textcolor_yazi_alt;
                    l_temsilci.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_temsilci, row);
                Grid.SetColumn(l_temsilci, 1);

                ozetgrid.Children.Add(l_temsilci);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // The discount code row is always present and has a fixed Turkish caption; its value
            // is cari_satis_isk_kod.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

            Label lgcb_iskonto_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = "İskonto kodu : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lgcb_iskonto_l.TextColor = textcolor_yazi_zebra;
                lgcb_iskonto_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lgcb_iskonto_l.TextColor = textcolor_yazi;
                lgcb_iskonto_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lgcb_iskonto_l, row);
            Grid.SetColumn(lgcb_iskonto_l, 0);

            ozetgrid.Children.Add(lgcb_iskonto_l);

            l_iskonto_kodu = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_iskonto_kodu.TextColor = textcolor_yazi_alt_zebra;
                l_iskonto_kodu.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_iskonto_kodu.TextColor = textcolor_yazi_alt;
                l_iskonto_kodu.BackgroundColor = backcolor_yazi_alt;
            }

            Grid.SetRow(l_iskonto_kodu, row);
            Grid.SetColumn(l_iskonto_kodu, 1);

            ozetgrid.Children.Add(l_iskonto_kodu);

            if (zebra == true) zebra = false; else zebra = true;

            row++;

            // Payment plan row under odeme_plani_goster, filled from odeme_plani.odp_adi.
            if (_mainpage._caridetaybilgileri.Parametreler.odeme_plani_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lgcb_odemeplani_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_odeme_plani + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };


                if (zebra == true)
                {
                    lgcb_odemeplani_l.TextColor = textcolor_yazi_zebra;
                    lgcb_odemeplani_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lgcb_odemeplani_l.TextColor = textcolor_yazi;
                    lgcb_odemeplani_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lgcb_odemeplani_l, row);
                Grid.SetColumn(lgcb_odemeplani_l, 0);

                ozetgrid.Children.Add(lgcb_odemeplani_l);

                l_odeme_plani = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_odeme_plani.TextColor = textcolor_yazi_alt_zebra;
                    l_odeme_plani.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_odeme_plani.TextColor = textcolor_yazi_alt;
                    l_odeme_plani.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_odeme_plani, row);
                Grid.SetColumn(l_odeme_plani, 1);

                ozetgrid.Children.Add(l_odeme_plani);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Price list row under fiyat_listesi_goster, filled from fiyat_listesi.sfl_aciklama.
            if (_mainpage._caridetaybilgileri.Parametreler.fiyat_listesi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lgcb_fiyatlistesi_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_fiyat_listesi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lgcb_fiyatlistesi_l.TextColor = textcolor_yazi_zebra;
                    lgcb_fiyatlistesi_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lgcb_fiyatlistesi_l.TextColor = textcolor_yazi;
                    lgcb_fiyatlistesi_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lgcb_fiyatlistesi_l, row);
                Grid.SetColumn(lgcb_fiyatlistesi_l, 0);

                ozetgrid.Children.Add(lgcb_fiyatlistesi_l);

                l_fiyat_listesi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_fiyat_listesi.TextColor = textcolor_yazi_alt_zebra;
                    l_fiyat_listesi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_fiyat_listesi.TextColor = textcolor_yazi_alt;
                    l_fiyat_listesi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(l_fiyat_listesi, row);
                Grid.SetColumn(l_fiyat_listesi, 1);

                ozetgrid.Children.Add(l_fiyat_listesi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Account group row under cari_grup_goster, filled from cari_grup.crg_isim.
            if (_mainpage._caridetaybilgileri.Parametreler.cari_grup_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lgcb_grubu_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_grubu + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lgcb_grubu_l.TextColor = textcolor_yazi_zebra;
                    lgcb_grubu_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lgcb_grubu_l.TextColor = textcolor_yazi;
                    lgcb_grubu_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lgcb_grubu_l, row);
                Grid.SetColumn(lgcb_grubu_l, 0);

                ozetgrid.Children.Add(lgcb_grubu_l);

                l_grubu = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_grubu.TextColor = textcolor_yazi_alt_zebra;
                    l_grubu.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_grubu.TextColor = textcolor_yazi_alt;
                    l_grubu.BackgroundColor = backcolor_yazi_alt;
                }
                Grid.SetRow(l_grubu, row);
                Grid.SetColumn(l_grubu, 1);

                ozetgrid.Children.Add(l_grubu);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // Region row under cari_bolge_goster, filled from cari_bolge.bol_ismi.
            if (_mainpage._caridetaybilgileri.Parametreler.cari_bolge_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem_normal });

                Label lgcb_bolgesi_l = new Label()
                {
                    InputTransparent = true,
                    Margin = edge,
                    Text = AppResource.genel_bolgesi + " : ",
                    HorizontalTextAlignment = halign_yazi_bu_yil,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi_normal
                };

                if (zebra == true)
                {
                    lgcb_bolgesi_l.TextColor = textcolor_yazi_zebra;
                    lgcb_bolgesi_l.BackgroundColor = backcolor_yazi_zebra;
                }
                else
                {
                    lgcb_bolgesi_l.TextColor = textcolor_yazi;
                    lgcb_bolgesi_l.BackgroundColor = backcolor_yazi;
                }

                Grid.SetRow(lgcb_bolgesi_l, row);
                Grid.SetColumn(lgcb_bolgesi_l, 0);

                ozetgrid.Children.Add(lgcb_bolgesi_l);

                l_bolgesi = new Label()
                {
                    Margin = edgeilk,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalTextAlignment = valign_yazi,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    l_bolgesi.TextColor = textcolor_yazi_alt_zebra;
                    l_bolgesi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    l_bolgesi.TextColor = textcolor_yazi_alt;
                    l_bolgesi.BackgroundColor = backcolor_yazi_alt;
                }
                Grid.SetRow(l_bolgesi, row);
                Grid.SetColumn(l_bolgesi, 1);

                ozetgrid.Children.Add(l_bolgesi);

                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }

            // The note-board header is conditional on the same flag as the editor below it.
            if (_mainpage._caridetaybilgileri.Parametreler.yaz_boz_tahtasi_goster == true)
            {
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

                Label lgcb_yazboz_l = new Label()
                {
                    Text = AppResource.caridetay_yazboz_tahtasi,
                    TextColor = cellmitemtextcolor,
                    BackgroundColor = cellmitembackgroundcolor,
                    VerticalOptions = valign_y,
                    HorizontalOptions = halign_y,
                    HorizontalTextAlignment = halign_yazi_y,
                    VerticalTextAlignment = valign_yazi_y,
                    FontSize = fontsize_yazi_y
                };

                Grid.SetRow(lgcb_yazboz_l, row);
                Grid.SetColumn(lgcb_yazboz_l, 0);
                Grid.SetColumnSpan(lgcb_yazboz_l, colsapan_y);

                ozetgrid.Children.Add(lgcb_yazboz_l);

                row++;
            }

            if (_mainpage._caridetaybilgileri.Parametreler.yaz_boz_tahtasi_goster == true)
            {
                // The editor row is 200 units tall and spans both columns. It has no caption cell,
                // so the editor's own band colours are the whole row background.
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(200, GridUnitType.Absolute) });

                // The editor can be edited, but its text is stored only through the save button.
                // EkranGuncelle overwrites any unsaved typing with yaz_boz_tahtasi.
                e_yazboz_tahtasi = new Editor()
                {
                    Margin = edgeilk,
                    FontSize = fontsize_yazi,
                    FontAttributes = fontattribute_yazi
                };

                if (zebra == true)
                {
                    e_yazboz_tahtasi.TextColor = textcolor_yazi_alt_zebra;
                    e_yazboz_tahtasi.BackgroundColor = backcolor_yazi_alt_zebra;
                }
                else
                {
                    e_yazboz_tahtasi.TextColor = textcolor_yazi_alt;
                    e_yazboz_tahtasi.BackgroundColor = backcolor_yazi_alt;
                }

                Grid.SetRow(e_yazboz_tahtasi, row);
                Grid.SetColumn(e_yazboz_tahtasi, 0);
                Grid.SetColumnSpan(e_yazboz_tahtasi, 2);

                ozetgrid.Children.Add(e_yazboz_tahtasi);

                if (zebra == true) zebra = false; else zebra = true;
                row++;
            }

            // The save button needs both the board flag and the HakDegistirmeCariYazBozTahtasi
            // user permission. Without the permission the board is still shown and editable, but
            // it cannot be saved from this view.
            if (_mainpage._caridetaybilgileri.Parametreler.yaz_boz_tahtasi_goster == true && AppBase.KullaniciParametreleri._GetParametre("HakDegistirmeCariYazBozTahtasi")._GetBoolean == true)
            {
                // Gives 80 units (2 × 40) to the button, which has 5-unit top and bottom margins.
                ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(cellmitem_normal.Value*2, GridUnitType.Absolute) });

                b_yaz_boz_kaydet = new Button()
                {
                    Text = AppResource.caridetay_yazboz_kaydet,
                    Margin = new Thickness(0, 5, 0, 5),
                };
                b_yaz_boz_kaydet.Clicked += B_yaz_boz_kaydet_Clicked;

                // Takes the app-wide buttonStyle resource; the as cast gives null if that entry is
                // not a Style.
                b_yaz_boz_kaydet.Style = Application.Current.Resources["buttonStyle"] as Style;

                Grid.SetRow(b_yaz_boz_kaydet, row);
                Grid.SetColumn(b_yaz_boz_kaydet, 0);
                Grid.SetColumnSpan(b_yaz_boz_kaydet, 2);

                ozetgrid.Children.Add(b_yaz_boz_kaydet);

                // The button row also flips the band although the button has no band colours, so
                // the alternation continues consistently into the settings rows.
                if (zebra == true) zebra = false; else zebra = true;

                row++;
            }


            #endregion

            #region Cari Ayarları

            // Settings section header, always added.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = cellmitem });

            Label lca_l = new Label()
            {
                Text = AppResource.genel_ayarlar,
                TextColor = cellmitemtextcolor,
                BackgroundColor = cellmitembackgroundcolor,
                VerticalOptions = valign_y,
                HorizontalOptions = halign_y,
                HorizontalTextAlignment = halign_yazi_y,
                VerticalTextAlignment = valign_yazi_y,
                FontSize = fontsize_yazi_y
            };

            Grid.SetRow(lca_l, row);
            Grid.SetColumn(lca_l, 0);
            Grid.SetColumnSpan(lca_l, colsapan_y);

            ozetgrid.Children.Add(lca_l);

            row++;

            // Currency group setting. Its tap opens Grubu_Tapped, which, unlike the firm and
            // responsibility-centre settings, has no permission check.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(cellmitem_normal.Value, GridUnitType.Absolute) });

            Label lca_grup_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.genel_grup + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lca_grup_l.TextColor = textcolor_yazi_zebra;
                lca_grup_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lca_grup_l.TextColor = textcolor_yazi;
                lca_grup_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lca_grup_l, row);
            Grid.SetColumn(lca_grup_l, 0);

            ozetgrid.Children.Add(lca_grup_l);

            // Shows the selected currency group; EkranGuncelle maps CariGrupNo values -1, 0, 1 and
            // 2 to a name.
            l_ayarlar_grup = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_ayarlar_grup.TextColor = textcolor_yazi_alt_zebra;
                l_ayarlar_grup.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_ayarlar_grup.TextColor = textcolor_yazi_alt;
                l_ayarlar_grup.BackgroundColor = backcolor_yazi_alt;
            }

            var tap_ayarlar_grup = new TapGestureRecognizer();
            tap_ayarlar_grup.Tapped += Grubu_Tapped;
            l_ayarlar_grup.GestureRecognizers.Add(tap_ayarlar_grup);

            Grid.SetRow(l_ayarlar_grup, row);
            Grid.SetColumn(l_ayarlar_grup, 1);

            ozetgrid.Children.Add(l_ayarlar_grup);

            if (zebra == true) zebra = false; else zebra = true;

            row++;

            // Firm setting, opening Firma_no_Tapped behind the HakDegistirebilmeFirmaNo
            // permission.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(cellmitem_normal.Value, GridUnitType.Absolute) });

            Label lca_firmano_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.evrakgirisi_firma_no + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lca_firmano_l.TextColor = textcolor_yazi_zebra;
                lca_firmano_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lca_firmano_l.TextColor = textcolor_yazi;
                lca_firmano_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lca_firmano_l, row);
            Grid.SetColumn(lca_firmano_l, 0);

            ozetgrid.Children.Add(lca_firmano_l);

            // Displays Parametreler.FirmaAdi, not the FirmaNo value that the picker writes.
            l_ayarlar_firma_no = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_ayarlar_firma_no.TextColor = textcolor_yazi_alt_zebra;
                l_ayarlar_firma_no.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_ayarlar_firma_no.TextColor = textcolor_yazi_alt;
                l_ayarlar_firma_no.BackgroundColor = backcolor_yazi_alt;
            }

            var tap_ayarlar_firmano = new TapGestureRecognizer();
            tap_ayarlar_firmano.Tapped += Firma_no_Tapped;
            l_ayarlar_firma_no.GestureRecognizers.Add(tap_ayarlar_firmano);

            Grid.SetRow(l_ayarlar_firma_no, row);
            Grid.SetColumn(l_ayarlar_firma_no, 1);

            ozetgrid.Children.Add(l_ayarlar_firma_no);

            if (zebra == true) zebra = false; else zebra = true;

            row++;

            // Responsibility-centre setting, opening a multi-select picker behind the
            // HakDegistirebilmeSorumlulukMerkezi permission.
            ozetgrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(cellmitem_normal.Value, GridUnitType.Absolute) });

            Label lca_sorumluluk_l = new Label()
            {
                InputTransparent = true,
                Margin = edge,
                Text = AppResource.evrakgirisi_sorumluluk_merkezi + " : ",
                HorizontalTextAlignment = halign_yazi_bu_yil,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi_normal
            };

            if (zebra == true)
            {
                lca_sorumluluk_l.TextColor = textcolor_yazi_zebra;
                lca_sorumluluk_l.BackgroundColor = backcolor_yazi_zebra;
            }
            else
            {
                lca_sorumluluk_l.TextColor = textcolor_yazi;
                lca_sorumluluk_l.BackgroundColor = backcolor_yazi;
            }

            Grid.SetRow(lca_sorumluluk_l, row);
            Grid.SetColumn(lca_sorumluluk_l, 0);

            ozetgrid.Children.Add(lca_sorumluluk_l);

            // Shows genel_hepsi when SorumlulukMerkeziDetayli is false, otherwise the comma-joined
            // codes.
            l_ayarlar_sorumluluk_merkezi = new Label()
            {
                Margin = edgeilk,
                HorizontalTextAlignment = TextAlignment.Start,
                VerticalTextAlignment = valign_yazi,
                FontSize = fontsize_yazi,
                FontAttributes = fontattribute_yazi
            };

            if (zebra == true)
            {
                l_ayarlar_sorumluluk_merkezi.TextColor = textcolor_yazi_alt_zebra;
                l_ayarlar_sorumluluk_merkezi.BackgroundColor = backcolor_yazi_alt_zebra;
            }
            else
            {
                l_ayarlar_sorumluluk_merkezi.TextColor = textcolor_yazi_alt;
                l_ayarlar_sorumluluk_merkezi.BackgroundColor = backcolor_yazi_alt;
            }

            var tap_ayarlar_sorumlulukmerkezi = new TapGestureRecognizer();
            tap_ayarlar_sorumlulukmerkezi.Tapped += Sorumluluk_merkezi_Tapped;
            l_ayarlar_sorumluluk_merkezi.GestureRecognizers.Add(tap_ayarlar_sorumlulukmerkezi);

            Grid.SetRow(l_ayarlar_sorumluluk_merkezi, row);
            Grid.SetColumn(l_ayarlar_sorumluluk_merkezi, 1);

            ozetgrid.Children.Add(l_ayarlar_sorumluluk_merkezi);

            if (zebra == true) zebra = false; else zebra = true;

            row++;

            #endregion

            // Vertical stack with no spacing or padding: the fixed title on top, then the scroll
            // view taking the rest.
            StackLayout mainLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                Orientation = StackOrientation.Vertical
            };

            // Page title with its own brown colour scheme, separate from the section header
            // colours.
            Label lbaslik = new Label()
            {
                HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true),
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 20,
                BackgroundColor = Color.FromRgb(180, 135, 90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
                Text = AppResource.caridetay_ozet
            };

            mainLayout.Children.Add(lbaslik);

            // The scroll view is added after the title, so only the grid scrolls.
            mainLayout.Children.Add(sv);

            // The grid is attached last, and Content is set only after the whole tree has been
            // built.
            sv.Content = ozetgrid;
            Content = mainLayout;

        }

        #region Cari Değişim

        /// <summary>
        /// Opens the account picker. Without the HakDegistirebilmeCari permission it shows a
        /// warning and returns before any shared state changes. Otherwise it first writes the
        /// default list option and active group into AppBase, so the picker opens with them, and
        /// then builds the picker's settings from the user parameters.
        /// </summary>
        private void Cari_kod_Tapped(object sender, EventArgs e)
        {
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeCari")._GetBoolean == false) { _mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok); return; }

            // Enum.Parse requires CariSecimiDefaultSecenek to hold a name or numeric value of
            // enum_CariListelemeSecenekleri; any other string throws, and the picker is not
            // opened.
            AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
            AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;

            CariSecimiSettings settions = new CariSecimiSettings();
            // Five display switches are copied one by one from the user parameters of the same
            // names.
            settions._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
            settions._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
            settions._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
            settions._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
            settions._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
            // The stored integer is cast directly to CariSiralamaSekli; a C# enum cast does not
            // check that the value matches a member.
            settions.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
            // The picker covers 95 percent of the width and height.
            settions.GenislikYuzdesi = 95;
            settions.YukseklikYuzdesi = 95;


            // The picker is stored in _mainpage.Popup, so the page tracks the open popup.
            // Cancelling goes through the page's own Popup_OnCancel, and selecting goes through
            // Carisecimi_OnCariSelected.
            CariSecimi view = new CariSecimi(_mainpage, _anayapi, settions);
            _mainpage.Popup = view;
            view.OnCariSelected += Carisecimi_OnCariSelected;
            view.OnCancel += _mainpage.Popup_OnCancel;
            view.Show();
        }

        /// <summary>
        /// Removes the picker from _anayapi, clears the page's popup slot, replaces the page's
        /// current account with the selection and calls CariDetayGuncelle. The picker is disposed
        /// only after that update call returns. Setting sender to null clears only the local
        /// parameter.
        /// </summary>
        private void Carisecimi_OnCariSelected(CariSecimi sender, string Tag, Fenvelia.Mikro.CariHesaplar.Cari SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _mainpage.Popup = null;
            _mainpage._caridetaybilgileri.cari = SelectedItem;
            _mainpage.CariDetayGuncelle();
            sender.Dispose();
            sender = null;
            // Forces a full collection right after the popup is released; every selection handler
            // in this class ends the same way.
            GC.Collect();
        }
        #endregion

        #region Cari Ayarlar

        /// <summary>
        /// Offers the currency groups for this account: -1 always, as the main currency, then 0, 1
        /// and 2 for each of the account's three currency fields that is not 255. Example:
        /// cari_doviz_cinsi 0, cari_doviz_cinsi1 255 and cari_doviz_cinsi2 1 give codes -1, 0 and
        /// 2. The codes therefore name field positions, not list indices.
        /// </summary>
        private void Grubu_Tapped(object sender, EventArgs e)
        {

            GenelListSecimiSettings settings = new GenelListSecimiSettings();

            // No code is preselected, and single selection means the handler reads just one item.
            settings.secili_kodlar = "";

            settings.MultiSelect = false;

            settings.BaslikOzel = AppResource.cari_cari_gruplari;

            settings.liste = new List<GenelList>();

            settings.liste.Add(new GenelList("-1", AppResource.genel_ana_doviz));

            if (_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi != (byte)255)
            {
                // The entry text is the Kur_adi from the app's currency definitions for that
                // field's value.
                settings.liste.Add(new GenelList("0", AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi).Kur_adi));
            }

            if (_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi1 != (byte)255)
            {
                settings.liste.Add(new GenelList("1", AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi1).Kur_adi));
            }

            if (_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi2 != (byte)255)
            {
                settings.liste.Add(new GenelList("2", AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi2).Kur_adi));
            }

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = true;


            // Selection goes to Cari_ayar_grup_OnItemSelected and cancel to the page.
            GenelListSecimi view = new GenelListSecimi(_mainpage, _anayapi, settings);
            _mainpage.Popup = view;
            view.OnItemSelected += Cari_ayar_grup_OnItemSelected;
            view.OnCancel += _mainpage.Popup_OnCancel;
            view.Show();
        }

        /// <summary>
        /// Parses the chosen code into CariGrupNo. The codes built in Grubu_Tapped run from -1 to
        /// 2, matching the cases that EkranGuncelle handles. Only the first selected item is read,
        /// which suits the single-select list.
        /// </summary>
        private void Cari_ayar_grup_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _mainpage.Popup = null;
            _mainpage._caridetaybilgileri.Parametreler.CariGrupNo = int.Parse(SelectedItem[0].Kod);
            _mainpage.CariDetayGuncelle();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Firm picker behind the HakDegistirebilmeFirmaNo permission. It offers -1 for all firms,
        /// followed by every firm from FirmaSqlite.GetFirmaGenelList.
        /// </summary>
        private void Firma_no_Tapped(object sender, EventArgs e)
        {
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeFirmaNo")._GetBoolean == false) { _mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok); return; }

            GenelListSecimiSettings settings = new GenelListSecimiSettings();

            settings.secili_kodlar = "";

            settings.MultiSelect = false;

            settings.BaslikOzel = AppResource.evrakgirisi_firma_secimi;

            settings.liste = new List<GenelList>();

            settings.liste.Add(new GenelList("-1", AppResource.genel_hepsi));

            settings.liste.AddRange(FirmaSqlite.GetFirmaGenelList());

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = true;


            GenelListSecimi view = new GenelListSecimi(_mainpage, _anayapi, settings);
            _mainpage.Popup = view;
            view.OnItemSelected += firma_OnItemSelected;
            view.OnCancel += _mainpage.Popup_OnCancel;
            view.Show();
        }

        /// <summary>
        /// The firm codes from FirmaSqlite must be integer strings, because int.Parse throws on
        /// anything else. A choice of -1 stores the all-firms code.
        /// </summary>
        private void firma_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _mainpage.Popup = null;
            _mainpage._caridetaybilgileri.Parametreler.FirmaNo = int.Parse(SelectedItem[0].Kod);
            _mainpage.CariDetayGuncelle();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }

        /// <summary>
        /// Multi-select picker of responsibility centres behind HakDegistirebilmeSorumlulukMerkezi.
        /// The list leaves out the codes named in GosterilmeyecekSorumlulukMerkeziKodlari and
        /// starts with a genel_yok entry.
        /// </summary>
        private void Sorumluluk_merkezi_Tapped(object sender, EventArgs e)
        {
            if (AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSorumlulukMerkezi")._GetBoolean == false) { _mainpage.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok); return; }

            GenelListSecimiSettings settings = new GenelListSecimiSettings();

            settings.secili_kodlar = "";

            settings.MultiSelect = true;

            settings.BaslikOzel = AppResource.evrakgirisi_sorumluluk_merkezi_secimi;

            // An empty filter string is passed, so the list starts from whatever the query returns
            // for it before the hidden codes are removed.
            settings.liste = SorumlulukMerkeziSqlite.GetSorumlulukMerkeziGenelList("");

            // Comma-separated codes to hide. Split does not trim, so entries must match Kod
            // exactly: "A,B" hides A and B, while "A, B" hides A and the code " B". An empty
            // setting splits into one empty string, which removes any entry whose Kod is empty.
            string abc = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekSorumlulukMerkeziKodlari")._GetString;

            string[] list = abc.Split(',');

            for (int i = 0; i < list.Length; i++)
            {
                string item = list[i];
                // item is a fresh local on each iteration, so the lambda compares against this
                // iteration's code.
                settings.liste.RemoveAll(s => s.Kod == item);
            }

            // The none entry is inserted after the filtering, so the empty-code removal above
            // cannot drop it. Its empty Kod is what the selection handler treats as no centre.
            GenelList yok_secenegi = new GenelList();

            yok_secenegi.Text = AppResource.genel_yok;
            yok_secenegi.Kod = "";
            settings.liste.Insert(0, yok_secenegi);

            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = true;


            GenelListSecimi view = new GenelListSecimi(_mainpage, _anayapi, settings);
            _mainpage.Popup = view;
            view.OnItemSelected += Secimview_OnItemSelected;
            view.OnCancel += _mainpage.Popup_OnCancel;
            view.Show();
        }

        /// <summary>
        /// Rebuilds the comma-joined code list from the selection. For a non-empty Kod, the centre
        /// is looked up in SQLite and its som_kod appended; an empty Kod skips the lookup, and the
        /// default object's som_kod decides. Example: selecting A, none and B gives "A,B" with
        /// SorumlulukMerkeziDetayli true; selecting only none gives an empty string,
        /// SorumlulukMerkeziDetayli false, and EkranGuncelle then shows genel_hepsi.
        /// </summary>
        private void Secimview_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            _anayapi.Children.Remove(sender);
            _mainpage.Popup = null;
            string parametrekodu = "";
            string parametrekodu_sep = "";


            foreach (GenelList gl in SelectedItem)
            {
                SorumlulukMerkezi sm = new SorumlulukMerkezi();

                if (gl.Kod != "")
                {
                    sm = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(gl.Kod);
                }

                if (sm.som_kod != "")
                {
                    // The separator starts empty and becomes a comma after the first appended
                    // code, so the result never has a leading comma.
                    parametrekodu += parametrekodu_sep + sm.som_kod;
                    parametrekodu_sep = ",";
                }
            }

            if (parametrekodu != "")
            {
                _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu = parametrekodu;
                _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli = true;
            }
            else
            {
                _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu = "";
                _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli = false;
            }

            // The page update runs before the picker is disposed, the same order as in the other
            // selection handlers.
            _mainpage.CariDetayGuncelle();
            sender.Dispose();
            sender = null;
            GC.Collect();
        }
        #endregion

        /// <summary>
        /// Queues the note board as an offline record for transfer. The payload is a BinaryWriter
        /// sequence: the int 1, the account code, then the editor text. Write(string) puts a length
        /// prefix before each string, so the reader must read the same three values in this order.
        /// </summary>
        private void B_yaz_boz_kaydet_Clicked(object sender, EventArgs e)
        {
            OfflineEvrakV2 evrak = new OfflineEvrakV2();

            // Marked Aktarilacak with the CARI_YAZ_BOZ_TAHTASI type, so the record waits in the
            // offline store as a note-board transfer.
            evrak.AktarimDurumu = enum_EvrakAktarimDurumu.Aktarilacak;
            evrak.Tipi = Enumler.enum_AndroidAktarimTipi.CARI_YAZ_BOZ_TAHTASI;

            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.IO.BinaryWriter bw = new System.IO.BinaryWriter(ms);

            // The leading 1 is the first field of the payload and is written before both strings.
            int param = 1;
            bw.Write(param);

            bw.Write(_mainpage._caridetaybilgileri.cari.cari_kod);
            // Each "\n" becomes "\r\n"; for example "a\nb" is stored as "a\r\nb". The editor is
            // read directly, which works because the button is only built when the editor is.
            bw.Write(e_yazboz_tahtasi.Text.Replace("\n", "\r\n"));

            // ToArray is taken before the writer and stream are closed. It returns a copy of the
            // bytes, so closing them afterwards does not affect evrak.Evrak.
            evrak.Evrak = ms.ToArray();

            bw.Close();
            bw.Dispose();
            ms.Close();
            ms.Dispose();
            ms = null;

            // Opens a helper on the offline-records database path for this one write; the
            // connection is closed right after the save call.
            Database.Sqlite.SqliteDatabaseHelper dbhelper = new Database.Sqlite.SqliteDatabaseHelper(AppBase.GetOfflineKayitlarDbPath());

            // Returns whether the record was stored, and only that result drives the follow-up
            // below.
            bool bl = OfflineEvrakSqlite.EvrakOfflineKaydetV2(dbhelper.GetConnectionWriteable(), evrak);

            dbhelper.CloseConnection();

            evrak = null;

            // Only a successful save triggers GuncellemeCalistir; on failure nothing is reported
            // from here.
            if (bl == true)
            {
                _mainpage.GuncellemeCalistir(true, true, true);
            }
        }

        /// <summary>
        /// Writes current values into the labels built by InitView. It reads
        /// _mainpage._caridetaybilgileri, so the page must have loaded or updated that data first;
        /// the selection handlers reach this method through CariDetayGuncelle. Labels of optional
        /// rows are either null-checked or written under the flag that created them, so the flags
        /// must keep the values they had when InitView ran.
        /// </summary>
        public void EkranGuncelle()
        {
            l_cari_kod.Text = _mainpage._caridetaybilgileri.cari.cari_kod;

            // The two parts are joined with one space, so an empty second part leaves a trailing
            // space.
            l_cari_unvan.Text = _mainpage._caridetaybilgileri.cari.cari_unvan1 + " " + _mainpage._caridetaybilgileri.cari.cari_unvan2;

            if (_mainpage._caridetaybilgileri.Parametreler.bakiye_goster == true)
            {
                // The sign of the balance picks the suffix: negative is shown as its absolute
                // value with genel_alacakli, positive with genel_borclu, and zero with no suffix.
                // Example: -1500.5 becomes 1.500,50, then the currency symbol, then genel_alacakli
                // in parentheses.
                double bakiye = _mainpage._caridetaybilgileri.bakiye;

                double tutar = bakiye;

                string borcaclac = "";

                if (bakiye < 0)
                {
                    tutar = -1 * (double)bakiye;
                    borcaclac = "(" + AppResource.genel_alacakli + ")";
                }
                else
                {
                    tutar = bakiye;
                    if (bakiye == 0)
                    {
                        borcaclac = "";
                    }
                    else
                    {
                        borcaclac = "(" + AppResource.genel_borclu + ")";
                    }

                }

                // The N format with tr-TR uses a dot for thousands, a comma for decimals and two
                // decimal places, so 1234.5 gives 1.234,50. A zero balance leaves a trailing space
                // after the symbol.
                l_bakiye.Text = tutar.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol() + " " + borcaclac;

                // Risk amounts carry the percentage used for them; with risk_hesabi_bakiye_yuzdesi
                // 80 the text ends in (%80). This label is written under the balance flag because
                // it was built under that flag.
                l_bakiye_riski.Text = _mainpage._caridetaybilgileri.GetRiskTutariBakiye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol() + " (" + "%" + _mainpage._caridetaybilgileri.Parametreler.risk_hesabi_bakiye_yuzdesi.ToString() + ")";
            }

            // The date is written with two-digit day, two-digit month and four-digit year
            // separated by dots.
            if (l_adat_vadesi != null) l_adat_vadesi.Text = _mainpage._caridetaybilgileri.adat_vadesi.ToString("dd.MM.yyyy");

            // Balance-type amounts carry only the currency symbol; the risk lines below add a
            // percentage.
            if (l_irsaliye_bakiyesi != null) l_irsaliye_bakiyesi.Text = _mainpage._caridetaybilgileri.faturalasmamis_irsaliye_tutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();

            // Dispatch risk adds risk_hesabi_irsaliye_yuzdesi in the same (%n) form.
            if (l_irsaliye_riski != null) l_irsaliye_riski.Text = _mainpage._caridetaybilgileri.GetRiskTutariIrsaliye.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol() + " (" + "%" + _mainpage._caridetaybilgileri.Parametreler.risk_hesabi_irsaliye_yuzdesi.ToString() + ")";

            if (l_siparis_bakiyesi != null) l_siparis_bakiyesi.Text = _mainpage._caridetaybilgileri.karsilanmamis_siparis_tutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            // Order risk adds risk_hesabi_siparis_yuzdesi.
            if (l_siparis_riski != null) l_siparis_riski.Text = _mainpage._caridetaybilgileri.GetRiskTutariSiparis.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol() + " (" + "%" + _mainpage._caridetaybilgileri.Parametreler.risk_hesabi_siparis_yuzdesi.ToString() + ")";

            // The two cheque balances carry no percentage; the two cheque risks after them add
            // risk_hesabi_kendi_ceki_yuzdesi and risk_hesabi_musteri_ceki_yuzdesi.
            if (l_cek_bakiyesi_kendisi != null) l_cek_bakiyesi_kendisi.Text = _mainpage._caridetaybilgileri.odenmemis_cek_tutari_kendisi.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_cek_bakiyesi_musterisi != null) l_cek_bakiyesi_musterisi.Text = _mainpage._caridetaybilgileri.odenmemis_cek_tutari_musterisi.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_cek_riski_kendisi != null) l_cek_riski_kendisi.Text = _mainpage._caridetaybilgileri.GetRiskTutariCekKendisi.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol() + " (" + "%" + _mainpage._caridetaybilgileri.Parametreler.risk_hesabi_kendi_ceki_yuzdesi.ToString() + ")";
            if (l_cek_riski_musterisi != null) l_cek_riski_musterisi.Text = _mainpage._caridetaybilgileri.GetRiskTutariCekMusterisi.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol() + " (" + "%" + _mainpage._caridetaybilgileri.Parametreler.risk_hesabi_musteri_ceki_yuzdesi.ToString() + ")";


            // Turnover figures are shown in the account's currency symbol, formatted like the
            // balances.
            if (l_bu_yil_cirosu != null) l_bu_yil_cirosu.Text = _mainpage._caridetaybilgileri.bu_yil_cirosu.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_gecen_yil_cirosu != null) l_gecen_yil_cirosu.Text = _mainpage._caridetaybilgileri.gecen_yil_cirosu.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            // Remaining credit and total risk have no percentage suffix, unlike the individual
            // risk lines.
            if (l_kalan_kredisi != null) l_kalan_kredisi.Text = _mainpage._caridetaybilgileri.GetKalanKrediTutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_toplam_risk_tutari != null) l_toplam_risk_tutari.Text = _mainpage._caridetaybilgileri.GetRiskTutariToplam.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();

            // A guarantee label is refreshed whenever it exists, so a zero amount replaces the
            // previous value. The label exists only if the amount was above zero at build time.
            if (l_teminat1 != null) l_teminat1.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.ACIK_TANINAN_KREDI).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat2 != null) l_teminat2.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.BANKA_TEMINAT_MEKTUBU).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat3 != null) l_teminat3.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.GAYRIMENKUL_IPOTEGI).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat4 != null) l_teminat4.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_1).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat5 != null) l_teminat5.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_2).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat6 != null) l_teminat6.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.ORTAK_KEFALET).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat7 != null) l_teminat7.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.SAHSI_KEFALET).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat8 != null) l_teminat8.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.TEMINAT_SENEDI).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat9 != null) l_teminat9.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_3).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
            if (l_teminat10 != null) l_teminat10.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetTeminatTutari(CariTeminatBilgileri.enum_cari_teminat_tipleri.DIGER_TEMINATLAR_4).ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();

            // The total uses GetToplamTeminat and is written even when every type row was left out
            // because its amount was zero.
            if (l_toplam_teminat_tutari != null) l_toplam_teminat_tutari.Text = _mainpage._caridetaybilgileri.cari_teminatlari.GetToplamTeminat().ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();

            // For the last debit, a zero amount counts as no movement, and all three labels then
            // show genel_yok instead of a zero amount and a date.
            if (_mainpage._caridetaybilgileri.Parametreler.son_borc_hareketi_goster == true)
            {
                if (_mainpage._caridetaybilgileri.son_borc_hareketi_tutari != 0)
                {
                    l_son_borc_tutar.Text = _mainpage._caridetaybilgileri.son_borc_hareketi_tutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
                    l_son_borc_tarih.Text = _mainpage._caridetaybilgileri.son_borc_hareketi_tarihi.ToString("dd.MM.yyyy");
                    // EnumToLocalizedString turns the stored document type into display text.
                    l_son_borc_evrak_cinsi.Text = Enumler.EnumUtility.EnumToLocalizedString(_mainpage._caridetaybilgileri.son_borc_hareketi_evrak_tipi);
                }
                else
                {
                    l_son_borc_tutar.Text = AppResource.genel_yok;
                    l_son_borc_tarih.Text = AppResource.genel_yok;
                    l_son_borc_evrak_cinsi.Text = AppResource.genel_yok;
                }
            }

            // The last credit movement follows the same zero-means-none rule with its own three
            // labels.
            if (_mainpage._caridetaybilgileri.Parametreler.son_alacak_hareketi_goster == true)
            {
                if (_mainpage._caridetaybilgileri.son_alacak_hareketi_tutari != 0)
                {
                    l_son_alacak_tutar.Text = _mainpage._caridetaybilgileri.son_alacak_hareketi_tutari.ToString("N", CultureInfo.CreateSpecificCulture("tr-TR")) + " " + _mainpage._caridetaybilgileri.GetDovizCinsiSembol();
                    l_son_alacak_tarih.Text = _mainpage._caridetaybilgileri.son_alacak_hareketi_tarihi.ToString("dd.MM.yyyy");
                    l_son_alacak_evrak_cinsi.Text = Enumler.EnumUtility.EnumToLocalizedString(_mainpage._caridetaybilgileri.son_alacak_hareketi_evrak_tipi);
                }
                else
                {
                    l_son_alacak_tutar.Text = AppResource.genel_yok;
                    l_son_alacak_tarih.Text = AppResource.genel_yok;
                    l_son_alacak_evrak_cinsi.Text = AppResource.genel_yok;
                }
            }

            // Always-built labels, written without flag checks.
            l_vergi_dairesi.Text = _mainpage._caridetaybilgileri.cari.cari_vdaire_adi;
            l_vergi_no.Text = _mainpage._caridetaybilgileri.cari.cari_vdaire_no.ToString();

            if (_mainpage._caridetaybilgileri.Parametreler.temsilci_adi_goster == true)
            {
                l_temsilci.Text = _mainpage._caridetaybilgileri.temsilci_adi;
            }

            // The discount code is written as stored, with no lookup.
            l_iskonto_kodu.Text = _mainpage._caridetaybilgileri.cari.cari_satis_isk_kod;

            // Each of the following optional fields is written under the same flag that built its
            // label in InitView.
            if (_mainpage._caridetaybilgileri.Parametreler.odeme_plani_goster == true)
            {
                l_odeme_plani.Text = _mainpage._caridetaybilgileri.odeme_plani.odp_adi;
            }

            if (_mainpage._caridetaybilgileri.Parametreler.fiyat_listesi_goster == true)
            {
                l_fiyat_listesi.Text = _mainpage._caridetaybilgileri.fiyat_listesi.sfl_aciklama;
            }

            if (_mainpage._caridetaybilgileri.Parametreler.cari_grup_goster == true)
            {
                l_grubu.Text = _mainpage._caridetaybilgileri.cari_grup.crg_isim;
            }

            if (_mainpage._caridetaybilgileri.Parametreler.cari_bolge_goster == true)
            {
                l_bolgesi.Text = _mainpage._caridetaybilgileri.cari_bolge.bol_ismi;
            }

            // Maps CariGrupNo to a currency name: -1 is the main currency, and 0 to 2 pick the
            // account's three currency fields. Any other value matches no case and leaves the
            // previous text.
            switch (_mainpage._caridetaybilgileri.Parametreler.CariGrupNo)
            {
                case -1:
                    l_ayarlar_grup.Text = AppResource.genel_ana_doviz;
                    break;
                case 0:
                    l_ayarlar_grup.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi).Kur_adi;
                    break;
                case 1:
                    l_ayarlar_grup.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi1).Kur_adi;
                    break;
                case 2:
                    l_ayarlar_grup.Text = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_mainpage._caridetaybilgileri.cari.cari_doviz_cinsi2).Kur_adi;
                    break;
            }

            // Shows the firm name held in Parametreler; the number chosen in the firm picker is
            // not displayed directly.
            l_ayarlar_firma_no.Text = _mainpage._caridetaybilgileri.Parametreler.FirmaAdi;

            // SorumlulukMerkeziDetayli is set false by the selection handler whenever the joined
            // code list is empty, so genel_hepsi stands for no filter.
            if (_mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziDetayli == false)
            {
                l_ayarlar_sorumluluk_merkezi.Text = AppResource.genel_hepsi;
            }
            else
            {
                l_ayarlar_sorumluluk_merkezi.Text = _mainpage._caridetaybilgileri.Parametreler.SorumlulukMerkeziKodu;
            }

            // Overwrites the editor with the stored note, discarding unsaved typing; the editor
            // exists only under this flag.
            if (_mainpage._caridetaybilgileri.Parametreler.yaz_boz_tahtasi_goster == true)
            {
                e_yazboz_tahtasi.Text = _mainpage._caridetaybilgileri.yaz_boz_tahtasi;
            }
        }
    }
}
