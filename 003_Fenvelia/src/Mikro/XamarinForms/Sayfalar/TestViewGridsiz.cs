/*
 * Builds a customer detail panel entirely in code. The constructor runs InitView, which creates
 * every section header, caption label and value label and stacks them in one vertical StackLayout.
 * That stack sits inside a ScrollView, and the ScrollView sits below a fixed title label that
 * becomes the view's Content. Each data row is an italic caption followed by a bold value label;
 * the value labels are kept in fields, while the captions and headers exist only as locals. A
 * local flag, tersSiraRenk, is toggled after every row so that consecutive rows alternate between
 * two light background shades, and section headers leave that flag alone. Near the end come an
 * Editor with a Button, then three tappable value labels under a settings header.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// Derives from ContentView, so it is a reusable view that another page or layout hosts. It is
    /// not a page itself. Its whole visual tree comes from InitView, with no markup file involved.
    /// </summary>
    public class TestViewGridsiz : ContentView
    {
        /// <summary>
        /// Value labels for the customer code and customer title rows. Like every label field in
        /// this class, each one stays null until InitView assigns it, and InitView creates it with
        /// no Text.
        /// </summary>
        private Label l_cari_kod;
        private Label l_cari_unvan;


        /// <summary>
        /// Value labels for the financial section, declared in the same top-to-bottom order in
        /// which InitView adds them. InitView gives each of them End horizontal alignment, so their
        /// text lines up against the right edge.
        /// </summary>
        private Label l_bakiye;
        private Label l_adat_vadesi;
        private Label l_irsaliye_bakiyesi;
        private Label l_siparis_bakiyesi;
        private Label l_cek_bakiyesi_kendisi;
        private Label l_cek_bakiyesi_musterisi;
        private Label l_bu_yil_cirosu;
        private Label l_gecen_yil_cirosu;

        /// <summary>
        /// Ten collateral value labels plus their total. Their captions are literal strings rather
        /// than AppResource entries. Each field is matched to its caption only by its position in
        /// InitView, so the field number does not always match the number printed in the caption
        /// text.
        /// </summary>
        private Label l_teminat1;
        private Label l_teminat2;
        private Label l_teminat3;
        private Label l_teminat4;
        private Label l_teminat5;
        private Label l_teminat6;
        private Label l_teminat7;
        private Label l_teminat8;
        private Label l_teminat9;
        private Label l_teminat10;
        private Label l_toplam_teminat_tutari;

        /// <summary>
        /// Risk section value labels, in display order. The row for l_toplam_risk_tutari is
        /// followed directly by the remaining-credit row.
        /// </summary>
        private Label l_bakiye_riski;
        private Label l_cek_riski_kendisi;
        private Label l_cek_riski_musterisi;
        private Label l_irsaliye_riski;
        private Label l_siparis_riski;
        private Label l_toplam_risk_tutari;

        /// <summary>
        /// Shown inside the risk section as its last row, after the total risk row, with no header
        /// of its own.
        /// </summary>
        private Label l_kalan_kredisi;

        /// <summary>
        /// The last-debit group of value labels. Its three captions come from the same genel_tutar,
        /// genel_tarih and genel_evrak_cinsi resources as the last-credit group below, so only the
        /// section header above each group tells the two groups apart on screen.
        /// </summary>
        private Label l_son_borc_tutar;
        private Label l_son_borc_tarih;
        private Label l_son_borc_evrak_cinsi;

        /// <summary>
        /// The last-credit counterparts of the three fields above, created in the same order:
        /// amount, date, document type.
        /// </summary>
        private Label l_son_alacak_tutar;
        private Label l_son_alacak_tarih;
        private Label l_son_alacak_evrak_cinsi;

        /// <summary>
        /// Value labels for the general information section. Unlike the financial, collateral and
        /// risk values, InitView aligns these to Start.
        /// </summary>
        private Label l_vergi_dairesi;
        private Label l_vergi_no;
        private Label l_temsilci;
        private Label l_odeme_plani;
        private Label l_fiyat_listesi;
        private Label l_grubu;
        private Label l_bolgesi;

        /// <summary>
        /// Value labels for the settings section. Each of the three gets its own
        /// TapGestureRecognizer in InitView, and none of them is given a Grid column.
        /// </summary>
        private Label l_ayarlar_grup;
        private Label l_ayarlar_firma_no;
        private Label l_ayarlar_sorumluluk_merkezi;


        /// <summary>
        /// The only control in the view whose text the user can type into. Its background follows
        /// the same row alternation as the labels, even though it has no caption.
        /// </summary>
        private Editor e_yazboz_tahtasi;
        /// <summary>
        /// Takes its Style from the application-wide resource dictionary rather than from the local
        /// color variables.
        /// </summary>
        private Button b_yaz_boz_kaydet;

        /// <summary>
        /// Builds the whole tree eagerly during construction. No data or binding context is passed
        /// in, so a freshly constructed view shows headers and captions with empty value labels.
        /// </summary>
        public TestViewGridsiz()
        {
            // Every field is assigned inside InitView, so nothing may touch the fields before this
            // call completes. If InitView throws, for example during the buttonStyle lookup,
            // construction fails as well.
            InitView();
        }

        /// <summary>
        /// Public and without any guard, so a second call builds a completely new tree, reassigns
        /// every field to new controls and replaces Content. Any reference taken to an earlier
        /// label then points at a control that is no longer displayed, and any text already written
        /// into the old labels is lost.
        /// </summary>
        public void InitView()
        {
            // Wraps only the data rows. The title label built at the end is placed outside this
            // ScrollView, so the title stays put while the rows scroll.
            var sv = new ScrollView();

            // Holds every header, caption, value label, the Editor and the Button, in the exact
            // order of the Children.Add calls below. Its Spacing is never set, so the StackLayout
            // default gap applies between all of them, unlike the outer stack, which sets Spacing
            // to 0.
            var stackLayoutY = new StackLayout();

            // Fills the available space in both directions and stacks top to bottom. The
            // horizontal fill is what lets the full-width header backgrounds reach both edges.
            stackLayoutY.VerticalOptions = LayoutOptions.FillAndExpand;
            stackLayoutY.HorizontalOptions = LayoutOptions.FillAndExpand;
            stackLayoutY.Orientation = StackOrientation.Vertical;

            // Light text on a dark brown background, shared by every section header. The outer
            // title label uses its own RGB colors instead of these.
            var fc1 = Color.FromHex("#e2e2e2");
            var bc1 = Color.FromHex("#4b2300");

            // Used only by the section headers from the financial header onward. The first header
            // sets FillAndExpand inline instead, which gives the same result.
            LayoutOptions fntFvO = LayoutOptions.FillAndExpand;
            LayoutOptions fntFhO = LayoutOptions.FillAndExpand;

            // Captions end-align their text, so the "caption : " text sits against the right edge
            // of its label. detayHizalamaH also ends-aligns the numeric-looking sections. The
            // code, title, general information and settings value labels ignore detayHizalamaH and
            // hard-code TextAlignment.Start.
            var etiketHizalamaH = TextAlignment.End;
            var etiketHizalamaV = TextAlignment.Center;
            var detayHizalamaH = TextAlignment.End;
            var detayHizalamaV = TextAlignment.Center;
            // fntSizeH (16) sizes the section headers; fntSizeE (14) sizes the captions, the value
            // labels and the Editor. fntSizeE is inferred as int and converts implicitly when
            // assigned to the double FontSize property. The outer title uses 20, set directly.
            double fntSizeH = 16;
            var fntSizeE = 14;
            // Used as a Margin, not as Padding. It gives every caption 3 units of space on the
            // left. The value labels mirror this with new Thickness(0, 0, 3, 0), which gives 3
            // units on the right.
            var etiketPadding = new Thickness(3, 0, 0, 0);
            // Captions are italic and values are bold; the Editor reuses detayFntW, so typed text
            // is bold too.
            var fntW = FontAttributes.Italic;
            var detayFntW = FontAttributes.Bold;
            // fnttc1 and fnttc2 hold the same color, and so do detaytc1 and detaytc2. As a result,
            // the tersSiraRenk branches below change only the backgrounds. Caption text stays
            // #101010 and value text stays #005d8d on every row.
            var fnttc1 = Color.FromHex("#101010");
            var fnttc2 = Color.FromHex("#101010");
            // Caption backgrounds. They are crossed with the value backgrounds: fntbc1 equals
            // detaybc2, and fntbc2 equals detaybc1. A caption takes fntbc2 (#F0F0F0) when the flag
            // is false and fntbc1 (#E9E9E9) when it is true. A value takes detaybc1 (#F0F0F0) or
            // detaybc2 (#E9E9E9) under the same conditions. Both halves of a row therefore always
            // share one shade.
            var fntbc1 = Color.FromHex("#E9E9E9");
            var fntbc2 = Color.FromHex("#F0F0F0");
            // Value and Editor colors. The "2" variants are applied only when tersSiraRenk is
            // true. Because the two text colors are equal, swapping these pairs would change only
            // which shade appears first.
            var detaytc1 = Color.FromHex("#005d8d");
            var detaytc2 = Color.FromHex("#005d8d");
            var detaybc1 = Color.FromHex("#F0F0F0");
            var detaybc2 = Color.FromHex("#E9E9E9");
            // Passed only to Grid.SetColumnSpan on the section headers, where it is stored as an
            // attached property on each header label.
            var colspan = 2;
            // Starts false, so the first data row (customer code) gets #F0F0F0 and the title row
            // gets #E9E9E9. Headers neither read nor toggle the flag, so the alternation carries
            // across sections. The financial section has eight rows, so collateral starts on
            // #F0F0F0 again. Collateral's eleven rows then leave the flag true, so the risk
            // section starts on #E9E9E9.
            var tersSiraRenk = false;

            // The first section header. It sets its fill options inline and, unlike the headers
            // that follow, gets no column span. Like them, it does not affect tersSiraRenk.
            var danaLbCariKod = new Label
            {
                Text = AppResource.anamenu_cari_bilgileri,
                TextColor = fc1,
                BackgroundColor = bc1,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize =fntSizeH
            };
            // The on-screen order is exactly the order of these Add calls. Moving a row also
            // changes the shade of every row after it, because a row's shade depends on how many
            // rows were added before it.
            stackLayoutY.Children.Add(danaLbCariKod);


            // The customer code row is a caption followed by its value. It flips
            // tersSiraRenk, so the next row (title) starts on the other shade.
            var lbCariKodE = new Label
            { Margin = etiketPadding, Text = $"{AppResource.evrakgirisi_cari_kodu} : ", HorizontalTextAlignment = etiketHizalamaH,VerticalTextAlignment= etiketHizalamaV,FontSize = fntSizeE,FontAttributes=fntW, InputTransparent = true};
            // The false-case colors are assigned first and then overwritten only when the flag is
            // true, so no else branch is needed. Every caption and value below repeats this
            // pattern.
            lbCariKodE.TextColor = fnttc2;
            lbCariKodE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbCariKodE.TextColor = fnttc1;
                lbCariKodE.BackgroundColor = fntbc1;
            }
            stackLayoutY.Children.Add(lbCariKodE);

            // The customer code value is Start-aligned rather than using detayHizalamaH. With the
            // flag false, it takes detaybc1 (#F0F0F0), matching the caption just added.
            l_cari_kod = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_cari_kod.TextColor = detaytc1;
            l_cari_kod.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_cari_kod.TextColor = detaytc2;
                l_cari_kod.BackgroundColor = detaybc2;
            }
            // Only the value label gets column 1 here. The caption above has no SetColumn call, so
            // its Grid.Column attached property keeps its default of 0.
            Grid.SetColumn(l_cari_kod, 1);
            stackLayoutY.Children.Add(l_cari_kod);
            // Equivalent to tersSiraRenk = !tersSiraRenk. Every row ends with this toggle, so
            // whether the number of completed rows is even or odd decides the next row's shade.
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }
            

            // The flag is true at this point, so this caption and its value both switch to the
            // #E9E9E9 pair.
            var lbCariUnvanE = new Label
            { Margin = etiketPadding, Text =$"{AppResource.evrakgirisi_cari_unvani} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbCariUnvanE.TextColor = fnttc2;
            lbCariUnvanE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbCariUnvanE.TextColor = fnttc1;
                lbCariUnvanE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbCariUnvanE, 0);
            stackLayoutY.Children.Add(lbCariUnvanE);

            // Start-aligned like the customer code value. Its background becomes detaybc2
            // (#E9E9E9) through the true branch below.
            l_cari_unvan = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE,FontAttributes=detayFntW};
            l_cari_unvan.TextColor = detaytc1;
            l_cari_unvan.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_cari_unvan.TextColor = detaytc2;
                l_cari_unvan.BackgroundColor = detaybc2;
            }

            // The recognizer is reachable afterwards only through l_cari_unvan.GestureRecognizers,
            // because this local variable ends with InitView.
            var l_cari_unvan_TapGesturerecognizer = new TapGestureRecognizer();

            // Only the value half of this row carries a recognizer. The caption beside it is
            // InputTransparent, so touches on the caption are not taken by the caption.
            l_cari_unvan.GestureRecognizers.Add(l_cari_unvan_TapGesturerecognizer);


            Grid.SetColumn(l_cari_unvan, 1);
            stackLayoutY.Children.Add(l_cari_unvan);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Spans colspan columns and stretches across the width. The flag is false after the
            // two customer rows, so the first financial row below starts on #F0F0F0.
            var lb_finansal_bilgiler = new Label { Text = AppResource.caridetay_finansal_bilgiler, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_finansal_bilgiler, colspan);
            stackLayoutY.Children.Add(lb_finansal_bilgiler);


            // InputTransparent makes the caption ignore touches, which then pass to whatever lies
            // beneath it in the layout. Every caption in the view sets this.
            var lbBakiyeE = new Label(){Margin=etiketPadding,Text = $"{AppResource.genel_bakiye} : ",HorizontalTextAlignment = etiketHizalamaH,VerticalTextAlignment = etiketHizalamaV,FontSize = fntSizeE,FontAttributes = fntW, InputTransparent = true };
            lbBakiyeE.TextColor = fnttc2;
            lbBakiyeE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbBakiyeE.TextColor = fnttc1;
                lbBakiyeE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbBakiyeE, 0);
            stackLayoutY.Children.Add(lbBakiyeE);

            // This value and the rest of the financial, collateral, risk and last-movement values
            // use detayHizalamaH (End), so amounts align against the right edge.
            l_bakiye = new Label { Margin = new Thickness(0,0,3,0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_bakiye.TextColor = detaytc1;
            l_bakiye.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_bakiye.TextColor = detaytc2;
                l_bakiye.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_bakiye, 1);

            stackLayoutY.Children.Add(l_bakiye);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The second financial row. The flag is now true, so this row is shaded #E9E9E9.
            var lbAdatVadesiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_adat_vadesi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbAdatVadesiE.TextColor = fnttc2;
            lbAdatVadesiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbAdatVadesiE.TextColor = fnttc1;
                lbAdatVadesiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbAdatVadesiE, 0);
            stackLayoutY.Children.Add(lbAdatVadesiE);

            l_adat_vadesi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_adat_vadesi.TextColor = detaytc1;
            l_adat_vadesi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_adat_vadesi.TextColor = detaytc2;
                l_adat_vadesi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_adat_vadesi, 1);

            stackLayoutY.Children.Add(l_adat_vadesi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The third financial row, back on #F0F0F0. Odd-numbered rows in this section are
            // light (#F0F0F0) and even-numbered rows are darker (#E9E9E9).
            var lbIrsaliyeBakiyesi = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_irsaliye_bakiyesi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbIrsaliyeBakiyesi.TextColor = fnttc2;
            lbIrsaliyeBakiyesi.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbIrsaliyeBakiyesi.TextColor = fnttc1;
                lbIrsaliyeBakiyesi.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbIrsaliyeBakiyesi, 0);
            stackLayoutY.Children.Add(lbIrsaliyeBakiyesi);

            l_irsaliye_bakiyesi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_irsaliye_bakiyesi.TextColor = detaytc1;
            l_irsaliye_bakiyesi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_irsaliye_bakiyesi.TextColor = detaytc2;
                l_irsaliye_bakiyesi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_irsaliye_bakiyesi, 1);

            stackLayoutY.Children.Add(l_irsaliye_bakiyesi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The fourth row, on #E9E9E9.
            var lbSiparisBakiyesi = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_siparis_bakiyesi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSiparisBakiyesi.TextColor = fnttc2;
            lbSiparisBakiyesi.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSiparisBakiyesi.TextColor = fnttc1;
                lbSiparisBakiyesi.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSiparisBakiyesi, 0);
            stackLayoutY.Children.Add(lbSiparisBakiyesi);

            l_siparis_bakiyesi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_siparis_bakiyesi.TextColor = detaytc1;
            l_siparis_bakiyesi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_siparis_bakiyesi.TextColor = detaytc2;
                l_siparis_bakiyesi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_siparis_bakiyesi, 1);

            stackLayoutY.Children.Add(l_siparis_bakiyesi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The fifth and sixth rows use two separate resources, caridetay_cek_bakiyesi_kendisi
            // and caridetay_cek_bakiyesi_musterisi, each paired with its own value field.
            var lbCekBakiyesiKendisi = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_cek_bakiyesi_kendisi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbCekBakiyesiKendisi.TextColor = fnttc2;
            lbCekBakiyesiKendisi.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbCekBakiyesiKendisi.TextColor = fnttc1;
                lbCekBakiyesiKendisi.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbCekBakiyesiKendisi, 0);
            stackLayoutY.Children.Add(lbCekBakiyesiKendisi);

            l_cek_bakiyesi_kendisi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_cek_bakiyesi_kendisi.TextColor = detaytc1;
            l_cek_bakiyesi_kendisi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_cek_bakiyesi_kendisi.TextColor = detaytc2;
                l_cek_bakiyesi_kendisi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_cek_bakiyesi_kendisi, 1);

            stackLayoutY.Children.Add(l_cek_bakiyesi_kendisi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbcekBakiyesiMusterisi = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_cek_bakiyesi_musterisi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbcekBakiyesiMusterisi.TextColor = fnttc2;
            lbcekBakiyesiMusterisi.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbcekBakiyesiMusterisi.TextColor = fnttc1;
                lbcekBakiyesiMusterisi.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbcekBakiyesiMusterisi, 0);
            stackLayoutY.Children.Add(lbcekBakiyesiMusterisi);

            l_cek_bakiyesi_musterisi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_cek_bakiyesi_musterisi.TextColor = detaytc1;
            l_cek_bakiyesi_musterisi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_cek_bakiyesi_musterisi.TextColor = detaytc2;
                l_cek_bakiyesi_musterisi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_cek_bakiyesi_musterisi, 1);

            stackLayoutY.Children.Add(l_cek_bakiyesi_musterisi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The seventh and eighth rows close the financial section. After the eighth toggle the
            // flag is false again.
            var lbBuYilCirosu = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_bu_yil_cirosu} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbBuYilCirosu.TextColor = fnttc2;
            lbBuYilCirosu.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbBuYilCirosu.TextColor = fnttc1;
                lbBuYilCirosu.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbBuYilCirosu, 0);
            stackLayoutY.Children.Add(lbBuYilCirosu);

            l_bu_yil_cirosu = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_bu_yil_cirosu.TextColor = detaytc1;
            l_bu_yil_cirosu.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_bu_yil_cirosu.TextColor = detaytc2;
                l_bu_yil_cirosu.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_bu_yil_cirosu, 1);

            stackLayoutY.Children.Add(l_bu_yil_cirosu);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbGecenYilCirosu = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_gecen_yil_cirosu} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbGecenYilCirosu.TextColor = fnttc2;
            lbGecenYilCirosu.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbGecenYilCirosu.TextColor = fnttc1;
                lbGecenYilCirosu.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbGecenYilCirosu, 0);
            stackLayoutY.Children.Add(lbGecenYilCirosu);

            l_gecen_yil_cirosu = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_gecen_yil_cirosu.TextColor = detaytc1;
            l_gecen_yil_cirosu.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_gecen_yil_cirosu.TextColor = detaytc2;
                l_gecen_yil_cirosu.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_gecen_yil_cirosu, 1);

            stackLayoutY.Children.Add(l_gecen_yil_cirosu);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            #region teminatlar


            // The header text is a literal string rather than an AppResource lookup, unlike the
            // other headers. It does not toggle the flag, which is false here, so collateral row
            // one is #F0F0F0.
            var lb_teminat_bilgileri = new Label { Text = "Teminat bilgileri", TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_teminat_bilgileri, colspan);
            stackLayoutY.Children.Add(lb_teminat_bilgileri);


            // The literal caption concatenated with " : " produces the same "caption : " form that
            // the interpolated captions elsewhere produce.
            var lbTeminat1E = new Label() { Margin = etiketPadding, Text = "Açık tanınan kredi"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat1E.TextColor = fnttc2;
            lbTeminat1E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat1E.TextColor = fnttc1;
                lbTeminat1E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat1E, 0);
            stackLayoutY.Children.Add(lbTeminat1E);

            l_teminat1 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat1.TextColor = detaytc1;
            l_teminat1.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat1.TextColor = detaytc2;
                l_teminat1.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat1, 1);

            stackLayoutY.Children.Add(l_teminat1);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            // Collateral row two, on #E9E9E9. Rows alternate as before: odd rows #F0F0F0, even
            // rows #E9E9E9.
            var lbTeminat2E = new Label() { Margin = etiketPadding, Text = "Banka teminat mektubu"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat2E.TextColor = fnttc2;
            lbTeminat2E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat2E.TextColor = fnttc1;
                lbTeminat2E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat2E, 0);
            stackLayoutY.Children.Add(lbTeminat2E);

            l_teminat2 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat2.TextColor = detaytc1;
            l_teminat2.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat2.TextColor = detaytc2;
                l_teminat2.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat2, 1);

            stackLayoutY.Children.Add(l_teminat2);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            var lbTeminat3E = new Label() { Margin = etiketPadding, Text = "Gayrimenkul ipoteği"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat3E.TextColor = fnttc2;
            lbTeminat3E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat3E.TextColor = fnttc1;
                lbTeminat3E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat3E, 0);
            stackLayoutY.Children.Add(lbTeminat3E);

            l_teminat3 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat3.TextColor = detaytc1;
            l_teminat3.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat3.TextColor = detaytc2;
                l_teminat3.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat3, 1);

            stackLayoutY.Children.Add(l_teminat3);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            // The number in this caption text is not the field number: "Diğer teminatlar 1" pairs
            // with l_teminat4. Likewise, 2 pairs with l_teminat5, 3 with l_teminat9 and 4 with
            // l_teminat10.
            var lbTeminat4E = new Label() { Margin = etiketPadding, Text = "Diğer teminatlar 1"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat4E.TextColor = fnttc2;
            lbTeminat4E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat4E.TextColor = fnttc1;
                lbTeminat4E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat4E, 0);
            stackLayoutY.Children.Add(lbTeminat4E);

            l_teminat4 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat4.TextColor = detaytc1;
            l_teminat4.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat4.TextColor = detaytc2;
                l_teminat4.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat4, 1);

            stackLayoutY.Children.Add(l_teminat4);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }


            // Fifth collateral row, on #F0F0F0. Its value goes into l_teminat5.
            var lbTeminat5E = new Label() { Margin = etiketPadding, Text = "Diğer teminatlar 2"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat5E.TextColor = fnttc2;
            lbTeminat5E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat5E.TextColor = fnttc1;
                lbTeminat5E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat5E, 0);
            stackLayoutY.Children.Add(lbTeminat5E);

            l_teminat5 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat5.TextColor = detaytc1;
            l_teminat5.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat5.TextColor = detaytc2;
                l_teminat5.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat5, 1);

            stackLayoutY.Children.Add(l_teminat5);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            // Rows six and seven carry the two literal guarantee captions and pair with l_teminat6
            // and l_teminat7.
            var lbTeminat6E = new Label() { Margin = etiketPadding, Text = "Ortak kefalet"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat6E.TextColor = fnttc2;
            lbTeminat6E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat6E.TextColor = fnttc1;
                lbTeminat6E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat6E, 0);
            stackLayoutY.Children.Add(lbTeminat6E);

            l_teminat6 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat6.TextColor = detaytc1;
            l_teminat6.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat6.TextColor = detaytc2;
                l_teminat6.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat6, 1);

            stackLayoutY.Children.Add(l_teminat6);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            var lbTeminat7E = new Label() { Margin = etiketPadding, Text = "Şahsi kefalet"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat7E.TextColor = fnttc2;
            lbTeminat7E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat7E.TextColor = fnttc1;
                lbTeminat7E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat7E, 0);
            stackLayoutY.Children.Add(lbTeminat7E);

            l_teminat7 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat7.TextColor = detaytc1;
            l_teminat7.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat7.TextColor = detaytc2;
                l_teminat7.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat7, 1);

            stackLayoutY.Children.Add(l_teminat7);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            // Eighth collateral row, paired with l_teminat8, on #E9E9E9.
            var lbTeminat8E = new Label() { Margin = etiketPadding, Text = "Teminat senetleri"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat8E.TextColor = fnttc2;
            lbTeminat8E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat8E.TextColor = fnttc1;
                lbTeminat8E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat8E, 0);
            stackLayoutY.Children.Add(lbTeminat8E);

            l_teminat8 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat8.TextColor = detaytc1;
            l_teminat8.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat8.TextColor = detaytc2;
                l_teminat8.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat8, 1);

            stackLayoutY.Children.Add(l_teminat8);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Ninth row, paired with l_teminat9, on #F0F0F0.
            var lbTeminat9E = new Label() { Margin = etiketPadding, Text = "Diğer teminatlar 3"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat9E.TextColor = fnttc2;
            lbTeminat9E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat9E.TextColor = fnttc1;
                lbTeminat9E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat9E, 0);
            stackLayoutY.Children.Add(lbTeminat9E);

            l_teminat9 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat9.TextColor = detaytc1;
            l_teminat9.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat9.TextColor = detaytc2;
                l_teminat9.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat9, 1);

            stackLayoutY.Children.Add(l_teminat9);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Tenth row, paired with l_teminat10, on #E9E9E9.
            var lbTeminat10E = new Label() { Margin = etiketPadding, Text = "Diğer teminatlar 4"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTeminat10E.TextColor = fnttc2;
            lbTeminat10E.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTeminat10E.TextColor = fnttc1;
                lbTeminat10E.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTeminat10E, 0);
            stackLayoutY.Children.Add(lbTeminat10E);

            l_teminat10 = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_teminat10.TextColor = detaytc1;
            l_teminat10.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_teminat10.TextColor = detaytc2;
                l_teminat10.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_teminat10, 1);

            stackLayoutY.Children.Add(l_teminat10);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The eleventh and last collateral row. The flag is false on entry, so the row is
            // #F0F0F0. Its toggle leaves the flag true for the risk section.
            var lbToplamTeminatTutariE = new Label() { Margin = etiketPadding, Text = "Toplam teminat tutarı"+" : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbToplamTeminatTutariE.TextColor = fnttc2;
            lbToplamTeminatTutariE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbToplamTeminatTutariE.TextColor = fnttc1;
                lbToplamTeminatTutariE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbToplamTeminatTutariE, 0);
            stackLayoutY.Children.Add(lbToplamTeminatTutariE);

            // Holds the collateral total. Nothing in this method derives it from l_teminat1 to
            // l_teminat10; it is a separate label like the others.
            l_toplam_teminat_tutari = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_toplam_teminat_tutari.TextColor = detaytc1;
            l_toplam_teminat_tutari.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_toplam_teminat_tutari.TextColor = detaytc2;
                l_toplam_teminat_tutari.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_toplam_teminat_tutari, 1);

            stackLayoutY.Children.Add(l_toplam_teminat_tutari);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }




            #endregion

            // The flag is true here, so the first risk row is #E9E9E9. This is the reverse of the
            // financial and collateral sections, which both begin on #F0F0F0.
            var lb_risk_bilgileri = new Label { Text = AppResource.caridetay_risk_bilgileri, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_risk_bilgileri, colspan);
            stackLayoutY.Children.Add(lb_risk_bilgileri);




            // First risk row. Within this section, odd rows are #E9E9E9 and even rows are #F0F0F0.
            var lbBakiyeRiskiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_bakiye_riski} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbBakiyeRiskiE.TextColor = fnttc2;
            lbBakiyeRiskiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbBakiyeRiskiE.TextColor = fnttc1;
                lbBakiyeRiskiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbBakiyeRiskiE, 0);
            stackLayoutY.Children.Add(lbBakiyeRiskiE);

            l_bakiye_riski = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_bakiye_riski.TextColor = detaytc1;
            l_bakiye_riski.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_bakiye_riski.TextColor = detaytc2;
                l_bakiye_riski.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_bakiye_riski, 1);

            stackLayoutY.Children.Add(l_bakiye_riski);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The two cheque-risk rows use separate resources for the two variants, in the same
            // order as the two cheque-balance rows in the financial section.
            var lbCekRiskiKendisiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_cek_riski_kendisi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbCekRiskiKendisiE.TextColor = fnttc2;
            lbCekRiskiKendisiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbCekRiskiKendisiE.TextColor = fnttc1;
                lbCekRiskiKendisiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbCekRiskiKendisiE, 0);
            stackLayoutY.Children.Add(lbCekRiskiKendisiE);

            l_cek_riski_kendisi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_cek_riski_kendisi.TextColor = detaytc1;
            l_cek_riski_kendisi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_cek_riski_kendisi.TextColor = detaytc2;
                l_cek_riski_kendisi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_cek_riski_kendisi, 1);

            stackLayoutY.Children.Add(l_cek_riski_kendisi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbCekRiskiMusterisiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_cek_riski_musterisi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbCekRiskiMusterisiE.TextColor = fnttc2;
            lbCekRiskiMusterisiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbCekRiskiMusterisiE.TextColor = fnttc1;
                lbCekRiskiMusterisiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbCekRiskiMusterisiE, 0);
            stackLayoutY.Children.Add(lbCekRiskiMusterisiE);

            l_cek_riski_musterisi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_cek_riski_musterisi.TextColor = detaytc1;
            l_cek_riski_musterisi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_cek_riski_musterisi.TextColor = detaytc2;
                l_cek_riski_musterisi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_cek_riski_musterisi, 1);

            stackLayoutY.Children.Add(l_cek_riski_musterisi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbIrsaliyeRiskiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_irsaliye_riski} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbIrsaliyeRiskiE.TextColor = fnttc2;
            lbIrsaliyeRiskiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbIrsaliyeRiskiE.TextColor = fnttc1;
                lbIrsaliyeRiskiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbIrsaliyeRiskiE, 0);
            stackLayoutY.Children.Add(lbIrsaliyeRiskiE);

            l_irsaliye_riski = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_irsaliye_riski.TextColor = detaytc1;
            l_irsaliye_riski.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_irsaliye_riski.TextColor = detaytc2;
                l_irsaliye_riski.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_irsaliye_riski, 1);

            stackLayoutY.Children.Add(l_irsaliye_riski);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbSiparisRiskiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_siparis_riski} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSiparisRiskiE.TextColor = fnttc2;
            lbSiparisRiskiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSiparisRiskiE.TextColor = fnttc1;
                lbSiparisRiskiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSiparisRiskiE, 0);
            stackLayoutY.Children.Add(lbSiparisRiskiE);

            l_siparis_riski = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_siparis_riski.TextColor = detaytc1;
            l_siparis_riski.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_siparis_riski.TextColor = detaytc2;
                l_siparis_riski.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_siparis_riski, 1);

            stackLayoutY.Children.Add(l_siparis_riski);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Sixth risk row, on #F0F0F0. Its value holds the risk total, written like every other
            // value label.
            var lbToplamRiskTutariE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_toplam_risk_tutari} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbToplamRiskTutariE.TextColor = fnttc2;
            lbToplamRiskTutariE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbToplamRiskTutariE.TextColor = fnttc1;
                lbToplamRiskTutariE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbToplamRiskTutariE, 0);
            stackLayoutY.Children.Add(lbToplamRiskTutariE);

            l_toplam_risk_tutari = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_toplam_risk_tutari.TextColor = detaytc1;
            l_toplam_risk_tutari.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_toplam_risk_tutari.TextColor = detaytc2;
                l_toplam_risk_tutari.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_toplam_risk_tutari, 1);

            stackLayoutY.Children.Add(l_toplam_risk_tutari);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }




            // Seventh row of the risk section, on #E9E9E9. No header precedes it, so it reads as
            // part of the risk group. Its toggle leaves the flag false.
            var lbKalanKredisiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_kalan_kredisi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbKalanKredisiE.TextColor = fnttc2;
            lbKalanKredisiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbKalanKredisiE.TextColor = fnttc1;
                lbKalanKredisiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbKalanKredisiE, 0);
            stackLayoutY.Children.Add(lbKalanKredisiE);

            l_kalan_kredisi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_kalan_kredisi.TextColor = detaytc1;
            l_kalan_kredisi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_kalan_kredisi.TextColor = detaytc2;
                l_kalan_kredisi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_kalan_kredisi, 1);

            stackLayoutY.Children.Add(l_kalan_kredisi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The last-debit header. With the flag false, the amount row below gets #F0F0F0.
            var lb_son_borc_hareketi = new Label { Text = AppResource.caridetay_son_borc_hareketi, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_son_borc_hareketi, colspan);
            stackLayoutY.Children.Add(lb_son_borc_hareketi);


            // The caption comes from the general genel_tutar resource, which the last-credit group
            // reuses. The matching value label is l_son_borc_tutar.
            var lbSonBorcTutarE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_tutar} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSonBorcTutarE.TextColor = fnttc2;
            lbSonBorcTutarE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSonBorcTutarE.TextColor = fnttc1;
                lbSonBorcTutarE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSonBorcTutarE, 0);
            stackLayoutY.Children.Add(lbSonBorcTutarE);

            l_son_borc_tutar = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_son_borc_tutar.TextColor = detaytc1;
            l_son_borc_tutar.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_son_borc_tutar.TextColor = detaytc2;
                l_son_borc_tutar.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_son_borc_tutar, 1);

            stackLayoutY.Children.Add(l_son_borc_tutar);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Date row of the debit group, on #E9E9E9. Its value label is End-aligned like the
            // amount.
            var lbSonBorcTarihE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_tarih} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSonBorcTarihE.TextColor = fnttc2;
            lbSonBorcTarihE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSonBorcTarihE.TextColor = fnttc1;
                lbSonBorcTarihE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSonBorcTarihE, 0);
            stackLayoutY.Children.Add(lbSonBorcTarihE);

            l_son_borc_tarih = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_son_borc_tarih.TextColor = detaytc1;
            l_son_borc_tarih.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_son_borc_tarih.TextColor = detaytc2;
                l_son_borc_tarih.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_son_borc_tarih, 1);

            stackLayoutY.Children.Add(l_son_borc_tarih);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Document-type row, the third debit row, on #F0F0F0. Its toggle leaves the flag true.
            var lbSonBorcEvrakCinsiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_evrak_cinsi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSonBorcEvrakCinsiE.TextColor = fnttc2;
            lbSonBorcEvrakCinsiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSonBorcEvrakCinsiE.TextColor = fnttc1;
                lbSonBorcEvrakCinsiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSonBorcEvrakCinsiE, 0);
            stackLayoutY.Children.Add(lbSonBorcEvrakCinsiE);

            l_son_borc_evrak_cinsi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_son_borc_evrak_cinsi.TextColor = detaytc1;
            l_son_borc_evrak_cinsi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_son_borc_evrak_cinsi.TextColor = detaytc2;
                l_son_borc_evrak_cinsi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_son_borc_evrak_cinsi, 1);

            stackLayoutY.Children.Add(l_son_borc_evrak_cinsi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            // The flag is true after three debit rows, so the credit group's first row is #E9E9E9,
            // the opposite of the debit group's first row.
            var lb_son_alacak_hareketi = new Label { Text = AppResource.caridetay_son_alacak_hareketi, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_son_alacak_hareketi, colspan);
            stackLayoutY.Children.Add(lb_son_alacak_hareketi);


            // Same caption resource as the debit amount row. Only the field that receives the
            // value, l_son_alacak_tutar, differs.
            var lbSonAlacakTutarE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_tutar} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSonAlacakTutarE.TextColor = fnttc2;
            lbSonAlacakTutarE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSonAlacakTutarE.TextColor = fnttc1;
                lbSonAlacakTutarE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSonAlacakTutarE, 0);
            stackLayoutY.Children.Add(lbSonAlacakTutarE);

            l_son_alacak_tutar = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_son_alacak_tutar.TextColor = detaytc1;
            l_son_alacak_tutar.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_son_alacak_tutar.TextColor = detaytc2;
                l_son_alacak_tutar.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_son_alacak_tutar, 1);

            stackLayoutY.Children.Add(l_son_alacak_tutar);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }


            // Credit date row, on #F0F0F0.
            var lbSonAlacakTarihE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_tarih} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSonAlacakTarihE.TextColor = fnttc2;
            lbSonAlacakTarihE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSonAlacakTarihE.TextColor = fnttc1;
                lbSonAlacakTarihE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSonAlacakTarihE, 0);
            stackLayoutY.Children.Add(lbSonAlacakTarihE);

            l_son_alacak_tarih = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_son_alacak_tarih.TextColor = detaytc1;
            l_son_alacak_tarih.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_son_alacak_tarih.TextColor = detaytc2;
                l_son_alacak_tarih.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_son_alacak_tarih, 1);

            stackLayoutY.Children.Add(l_son_alacak_tarih);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Credit document-type row, on #E9E9E9. Its toggle leaves the flag false before the
            // general information header.
            var lbSonAlacakEvrakCinsiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_evrak_cinsi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSonAlacakEvrakCinsiE.TextColor = fnttc2;
            lbSonAlacakEvrakCinsiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSonAlacakEvrakCinsiE.TextColor = fnttc1;
                lbSonAlacakEvrakCinsiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbSonAlacakEvrakCinsiE, 0);
            stackLayoutY.Children.Add(lbSonAlacakEvrakCinsiE);

            l_son_alacak_evrak_cinsi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = detayHizalamaH, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_son_alacak_evrak_cinsi.TextColor = detaytc1;
            l_son_alacak_evrak_cinsi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_son_alacak_evrak_cinsi.TextColor = detaytc2;
                l_son_alacak_evrak_cinsi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_son_alacak_evrak_cinsi, 1);

            stackLayoutY.Children.Add(l_son_alacak_evrak_cinsi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }



            // General information header. The flag is false, so the tax-office row below starts on
            // #F0F0F0.
            var lb_genel_bilgiler = new Label { Text = AppResource.caridetay_genel_bilgiler, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_genel_bilgiler, colspan);
            stackLayoutY.Children.Add(lb_genel_bilgiler);





            var lbVergiDairesiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_vergi_dairesi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbVergiDairesiE.TextColor = fnttc2;
            lbVergiDairesiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbVergiDairesiE.TextColor = fnttc1;
                lbVergiDairesiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbVergiDairesiE, 0);
            stackLayoutY.Children.Add(lbVergiDairesiE);

            // Start-aligned, unlike the amounts above. All seven general-information values use
            // Start, so text begins right after the caption's column.
            l_vergi_dairesi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_vergi_dairesi.TextColor = detaytc1;
            l_vergi_dairesi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_vergi_dairesi.TextColor = detaytc2;
                l_vergi_dairesi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_vergi_dairesi, 1);

            stackLayoutY.Children.Add(l_vergi_dairesi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbVergiNoE = new Label() { Margin = etiketPadding, Text = $"{AppResource.caridetay_vergi_no} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbVergiNoE.TextColor = fnttc2;
            lbVergiNoE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbVergiNoE.TextColor = fnttc1;
                lbVergiNoE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbVergiNoE, 0);
            stackLayoutY.Children.Add(lbVergiNoE);

            // Second general row, on #E9E9E9, again Start-aligned.
            l_vergi_no = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_vergi_no.TextColor = detaytc1;
            l_vergi_no.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_vergi_no.TextColor = detaytc2;
                l_vergi_no.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_vergi_no, 1);

            stackLayoutY.Children.Add(l_vergi_no);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Third to fifth rows (representative, payment plan, price list) continue the
            // alternation #F0F0F0, #E9E9E9, #F0F0F0.
            var lbTemsilciE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_temsilci} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbTemsilciE.TextColor = fnttc2;
            lbTemsilciE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbTemsilciE.TextColor = fnttc1;
                lbTemsilciE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbTemsilciE, 0);
            stackLayoutY.Children.Add(lbTemsilciE);

            l_temsilci = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_temsilci.TextColor = detaytc1;
            l_temsilci.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_temsilci.TextColor = detaytc2;
                l_temsilci.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_temsilci, 1);

            stackLayoutY.Children.Add(l_temsilci);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbOdemePlanıE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_odeme_plani} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbOdemePlanıE.TextColor = fnttc2;
            lbOdemePlanıE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbOdemePlanıE.TextColor = fnttc1;
                lbOdemePlanıE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbOdemePlanıE, 0);
            stackLayoutY.Children.Add(lbOdemePlanıE);

            l_odeme_plani = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_odeme_plani.TextColor = detaytc1;
            l_odeme_plani.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_odeme_plani.TextColor = detaytc2;
                l_odeme_plani.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_odeme_plani, 1);

            stackLayoutY.Children.Add(l_odeme_plani);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            var lbFiyatListesiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_fiyat_listesi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbFiyatListesiE.TextColor = fnttc2;
            lbFiyatListesiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbFiyatListesiE.TextColor = fnttc1;
                lbFiyatListesiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbFiyatListesiE, 0);
            stackLayoutY.Children.Add(lbFiyatListesiE);

            l_fiyat_listesi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_fiyat_listesi.TextColor = detaytc1;
            l_fiyat_listesi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_fiyat_listesi.TextColor = detaytc2;
                l_fiyat_listesi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_fiyat_listesi, 1);

            stackLayoutY.Children.Add(l_fiyat_listesi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Sixth general row, on #E9E9E9. The parentheses around TextAlignment.Start in its
            // value label have no effect.
            var lbGrubuE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_grubu} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbGrubuE.TextColor = fnttc2;
            lbGrubuE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbGrubuE.TextColor = fnttc1;
                lbGrubuE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbGrubuE, 0);
            stackLayoutY.Children.Add(lbGrubuE);

            l_grubu = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = (TextAlignment.Start), VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_grubu.TextColor = detaytc1;
            l_grubu.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_grubu.TextColor = detaytc2;
                l_grubu.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_grubu, 1);

            stackLayoutY.Children.Add(l_grubu);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Seventh and last general row, on #F0F0F0. Its toggle leaves the flag true for the
            // Editor.
            var lbBolgesiE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_bolgesi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbBolgesiE.TextColor = fnttc2;
            lbBolgesiE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbBolgesiE.TextColor = fnttc1;
                lbBolgesiE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbBolgesiE, 0);
            stackLayoutY.Children.Add(lbBolgesiE);

            l_bolgesi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_bolgesi.TextColor = detaytc1;
            l_bolgesi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_bolgesi.TextColor = detaytc2;
                l_bolgesi.BackgroundColor = detaybc2;
            }
            Grid.SetColumn(l_bolgesi, 1);

            stackLayoutY.Children.Add(l_bolgesi);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

           

            // A header for the Editor section. Like the other headers, it spans colspan and does
            // not touch the flag.
            var lb_ozet2_x = new Label { Text =AppResource.caridetay_yazboz_tahtasi, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_ozet2_x, colspan);
            stackLayoutY.Children.Add(lb_ozet2_x);

           

            // Styled like a value label but given no caption, so it fills the row by itself. The
            // flag is true here, so the Editor's background is detaybc2 (#E9E9E9).
            e_yazboz_tahtasi = new Editor(); 
            e_yazboz_tahtasi.Margin = new Thickness(0, 0, 3, 0);
            e_yazboz_tahtasi.FontSize = fntSizeE;
            e_yazboz_tahtasi.FontAttributes = detayFntW;
            e_yazboz_tahtasi.TextColor = detaytc1;
            e_yazboz_tahtasi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                e_yazboz_tahtasi.TextColor = detaytc2;
                e_yazboz_tahtasi.BackgroundColor = detaybc2;
            }
            // The Editor is placed inside the scrolling stack, so it moves with the rows around
            // it.
            stackLayoutY.Children.Add(e_yazboz_tahtasi);

             // The Editor counts as a row: after this toggle the flag is false.
             if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The Button gets its text from AppResource and vertical space of 5 above and below.
            // It takes no colors from the local variables.
            b_yaz_boz_kaydet = new Button();
            b_yaz_boz_kaydet.Text = AppResource.caridetay_yazboz_kaydet;
            b_yaz_boz_kaydet.Margin = new Thickness(0, 5, 0, 5);
            // Reads the "buttonStyle" entry from Application.Current.Resources. This needs a
            // current Application, and the ResourceDictionary indexer throws if the key is absent.
            // An entry of any type other than Style becomes null through the as cast, which leaves
            // the button with no explicit style.
            b_yaz_boz_kaydet.Style = Xamarin.Forms.Application.Current.Resources["buttonStyle"] as Xamarin.Forms.Style;
            stackLayoutY.Children.Add(b_yaz_boz_kaydet);

            // The Button is never colored, yet it still toggles the flag, so it shifts the shading
            // like a row. Because of this toggle, the flag is true and the first settings row
            // starts on #E9E9E9 rather than #F0F0F0.
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // Settings header, spanning colspan like the other headers.
            var lb_ayarlar = new Label { Text = AppResource.genel_ayarlar, TextColor = fc1, BackgroundColor = bc1, VerticalOptions = fntFvO, HorizontalOptions = fntFhO, HorizontalTextAlignment = TextAlignment.Center, VerticalTextAlignment = TextAlignment.Center, FontSize = fntSizeH };
            Grid.SetColumnSpan(lb_ayarlar, colspan);
            stackLayoutY.Children.Add(lb_ayarlar);



            // First settings caption. Its colors come from the true branch, fnttc1 and fntbc1
            // (#E9E9E9).
            var lbGrupE = new Label() { Margin = etiketPadding, Text = $"{AppResource.genel_grup} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbGrupE.TextColor = fnttc2;
            lbGrupE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbGrupE.TextColor = fnttc1;
                lbGrupE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbGrupE, 0);
            stackLayoutY.Children.Add(lbGrupE);

            // Start-aligned. Unlike most value labels, it is given no Grid.SetColumn call before
            // being added.
            l_ayarlar_grup = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = (TextAlignment.Start), VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_ayarlar_grup.TextColor = detaytc1;
            l_ayarlar_grup.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_ayarlar_grup.TextColor = detaytc2;
                l_ayarlar_grup.BackgroundColor = detaybc2;
            }

            // As with the customer title row, this local recognizer is reachable afterwards only
            // through the label's GestureRecognizers collection.
            var l_ayarlar_grup_TapGesturerecognizer = new TapGestureRecognizer();
            l_ayarlar_grup.GestureRecognizers.Add(l_ayarlar_grup_TapGesturerecognizer);
            stackLayoutY.Children.Add(l_ayarlar_grup);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }


            // Second settings row. The flag is false, so this row is #F0F0F0.
            var lbFirmaNoE = new Label() { Margin = etiketPadding, Text = $"{AppResource.evrakgirisi_firma_no} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbFirmaNoE.TextColor = fnttc2;
            lbFirmaNoE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbFirmaNoE.TextColor = fnttc1;
                lbFirmaNoE.BackgroundColor = fntbc1;
            }
            Grid.SetColumn(lbFirmaNoE, 0);
            stackLayoutY.Children.Add(lbFirmaNoE);

            // Start-aligned, with no column set. It gets a recognizer of its own, so a tap on it
            // is told apart from a tap on the other settings values only by which recognizer
            // receives it.
            l_ayarlar_firma_no = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = (TextAlignment.Start), VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_ayarlar_firma_no.TextColor = detaytc1;
            l_ayarlar_firma_no.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_ayarlar_firma_no.TextColor = detaytc2;
                l_ayarlar_firma_no.BackgroundColor = detaybc2;
            }

            var l_ayarlar_firma_no_TapGesturerecognizer = new TapGestureRecognizer();
            l_ayarlar_firma_no.GestureRecognizers.Add(l_ayarlar_firma_no_TapGesturerecognizer);
            stackLayoutY.Children.Add(l_ayarlar_firma_no);
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }


            // Third settings row, on #E9E9E9. Unlike the other captions, this caption is added
            // without a Grid.SetColumn call.
            var lbSorumlulukMerkeziE = new Label() { Margin = etiketPadding, Text = $"{AppResource.evrakgirisi_sorumluluk_merkezi} : ", HorizontalTextAlignment = etiketHizalamaH, VerticalTextAlignment = etiketHizalamaV, FontSize = fntSizeE, FontAttributes = fntW, InputTransparent = true };
            lbSorumlulukMerkeziE.TextColor = fnttc2;
            lbSorumlulukMerkeziE.BackgroundColor = fntbc2;
            if (tersSiraRenk == true)
            {
                lbSorumlulukMerkeziE.TextColor = fnttc1;
                lbSorumlulukMerkeziE.BackgroundColor = fntbc1;
            }
           stackLayoutY.Children.Add(lbSorumlulukMerkeziE);

            // Start-aligned value for the last settings row. Its colors come from the true branch.
            l_ayarlar_sorumluluk_merkezi = new Label { Margin = new Thickness(0, 0, 3, 0), HorizontalTextAlignment = TextAlignment.Start, VerticalTextAlignment = detayHizalamaV, FontSize = fntSizeE, FontAttributes = detayFntW };
            l_ayarlar_sorumluluk_merkezi.TextColor = detaytc1;
            l_ayarlar_sorumluluk_merkezi.BackgroundColor = detaybc1;
            if (tersSiraRenk == true)
            {
                l_ayarlar_sorumluluk_merkezi.TextColor = detaytc2;
                l_ayarlar_sorumluluk_merkezi.BackgroundColor = detaybc2;
            }

            // This is the third recognizer in the settings block. Each one is tied to a single
            // label, so the three rows stay independent of one another.
            var l_ayarlar_sorumluluk_merkezi_TapGesturerecognizer = new TapGestureRecognizer();
            l_ayarlar_sorumluluk_merkezi.GestureRecognizers.Add(l_ayarlar_sorumluluk_merkezi_TapGesturerecognizer);
            stackLayoutY.Children.Add(l_ayarlar_sorumluluk_merkezi);
            // Final toggle. Nothing reads the flag after this point, so the value it leaves behind
            // has no effect.
            if (tersSiraRenk)
            {
                tersSiraRenk = false;
            }
            else
            {
                tersSiraRenk = true;
            }

            // The outer container has zero padding, margin and spacing, so the title and the
            // ScrollView sit flush against each other and against the edges of the view.
            var stackLayoutYAnaMenu = new StackLayout() { Padding = new Thickness(0), Margin = new Thickness(0), Spacing = 0, HorizontalOptions = LayoutOptions.FillAndExpand, VerticalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Vertical };

            // The title is sized 20 and bold. Its colors are given as RGB bytes through
            // Color.FromRgb rather than hex strings. Because it lies outside the ScrollView, it
            // stays visible while the rows scroll beneath it.
            var aBaslikAnaMenu = new Label()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize =20,
                
                BackgroundColor =Color.FromRgb(180,135,90),
                TextColor = Color.FromRgb(240, 230, 220),
                FontAttributes = FontAttributes.Bold,
                Text = AppResource.caridetay_ozet
            };

            
            // The title is added first so that it sits above the ScrollView in the vertical stack.
            stackLayoutYAnaMenu.Children.Add(aBaslikAnaMenu);

            // The ScrollView is added before its Content is assigned. The result is the same
            // either way, because the ScrollView keeps the reference and shows stackLayoutY once
            // it is set.
            stackLayoutYAnaMenu.Children.Add(sv);
            // Placing the long row stack inside the ScrollView lets all sections be reached on
            // small screens.
            sv.Content = stackLayoutY;

            // Replaces whatever the view displayed before. On a repeated InitView call, this is
            // the moment the earlier tree stops being shown.
            Content = stackLayoutYAnaMenu;
        }
    }
}
