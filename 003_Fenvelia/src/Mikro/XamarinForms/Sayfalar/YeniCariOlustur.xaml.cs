/*
 * Builds the new-customer form entirely in code. The constructor first seeds a fresh Cari record,
 * with one address and one contact, from the user's parameters. It then adds one grid row per
 * field whose "YeniCariGorme..." key is true, in a fixed order split by two header rows, and ends
 * with a save button. Free-text fields become Entry controls, while coded fields become tappable
 * Label controls. Every control is stored in a field shared with the rest of this partial class,
 * so a hidden row leaves its field null; EkranGuncelle runs only after all visible controls exist.
 */
using Acr.UserDialogs;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.CariHesaplar.CariYetkilileri;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class YeniCariOlustur : ContentPage
    {
        /// <summary>
        /// All setup happens in this one constructor, in three stages that depend on each other.
        /// The record is seeded first, because the prefix picker later reads cari_kod_prefix from
        /// it. Next the grid is built. EkranGuncelle runs last, with every visible control in
        /// place. Reordering the stages changes which prefix the picker selects and which controls
        /// EkranGuncelle can reach.
        /// </summary>
        public YeniCariOlustur()
        {
            // InitializeComponent must come first. v_navigasyon and s_ana are used below but are
            // never created in this constructor, so touching them before this call would meet
            // unset references.
            InitializeComponent();

            // The navigation bar hides its update control on this page and shows the page title
            // from AppResource.
            v_navigasyon.GuncellemeGoster = false;
            v_navigasyon.BaslikText = AppResource.anamenu_yeni_cari_olustur;
            // The subtitle joins the firm ID and the user name. With firm ID "5" and user "demo"
            // it reads "5 (demo)".
            v_navigasyon.AltBaslikText = AppBase._FirmaID + " (" + AppBase._KullaniciAdi + ")";
            // Back presses on the bar go to Navigasyon_OnGeriClicked. The handler is attached once
            // for the life of this page instance.
            v_navigasyon.OnGeriClicked += Navigasyon_OnGeriClicked;

            // A new record is made for every page instance, so each opening starts from the
            // parameter defaults and not from an earlier entry.
            _yeni_cari = new Cari();
            // A new Cari must already carry usable CariAdresleri and CariYetkilileri collections,
            // because an item is added to each straight away. All later code works only with index
            // 0 of each collection.
            _yeni_cari.CariAdresleri.Add(new CariAdres());
            _yeni_cari.CariYetkilileri.Add(new CariYetkili());

            // The single address and the single contact both get address number 1, so the two stay
            // on the same number. Changing one without the other would leave them on different
            // numbers.
            _yeni_cari.CariAdresleri[0].adr_adres_no = 1;
            _yeni_cari.CariYetkilileri[0].mye_adres_no = 1;

            // Defaults come from the user's parameter store. Each key is read once and its value
            // is copied into the record: text values through _GetString, numeric ones through
            // _GetInt. These lines only fill the record. The controls created further down start
            // with empty text, and the blocks that create them do not copy these values.
            _yeni_cari.cari_kod = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanCariKod")._GetString;
            _yeni_cari.cari_unvan1 = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanCariUnvan1")._GetString;
            _yeni_cari.cari_unvan2 = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanCariUnvan2")._GetString;
            // The representative code is the only default read from "CariPersonelKodu" rather than
            // from a "YeniCariVarsayilan..." key. Changing that general parameter therefore also
            // changes what new records start with.
            _yeni_cari.cari_temsilci_kodu = AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString;
            // The currency keys are shifted by one against the record fields. "...DovizCinsi1"
            // fills cari_doviz_cinsi, "...DovizCinsi2" fills cari_doviz_cinsi1, and
            // "...DovizCinsi3" fills cari_doviz_cinsi2. The 1-2-3 numbering of the keys also
            // matches the three currency rows and the labels l_dovizcinsi1 to l_dovizcinsi3
            // further down.
            _yeni_cari.cari_doviz_cinsi = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanCariDovizCinsi1")._GetInt;
            _yeni_cari.cari_doviz_cinsi1 = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanCariDovizCinsi2")._GetInt;
            _yeni_cari.cari_doviz_cinsi2 = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanCariDovizCinsi3")._GetInt;
            _yeni_cari.cari_grup_kodu = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanGrupKodu")._GetString;
            _yeni_cari.cari_sektor_kodu = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanSektorKodu")._GetString;
            _yeni_cari.cari_bolge_kodu = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanBolgeKodu")._GetString;
            // The tax office default goes into cari_vdaire_adi. Its row below is shown by
            // "YeniCariGormeVergiDairesi" and made editable by "YeniCariDegistirmeVergiDairesi".
            _yeni_cari.cari_vdaire_adi = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanVergiDairesi")._GetString;
            // The tax number default goes into cari_VergiKimlikNo. Its row below uses the
            // "...VergiNo" visibility and editing keys.
            _yeni_cari.cari_VergiKimlikNo = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanVergiNo")._GetString;
            _yeni_cari.cari_wwwadresi = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanWebAdresi")._GetString;
            _yeni_cari.cari_Email = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanEmailAdresi")._GetString;
            // cari_CepTel reads the key "YeniCariVarsayilanYetkiliCepTel". The contact's mobile
            // further down reads "YeniCariVarsayilanYetkiliCepTelefonu". The two names are close,
            // but they are separate keys feeding separate fields.
            _yeni_cari.cari_CepTel = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliCepTel")._GetString;
            // Price list, payment plan and both warehouse defaults are numbers read with _GetInt.
            // The discount code between them stays text.
            _yeni_cari.cari_satis_fk = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanFiyatListeNo")._GetInt;
            _yeni_cari.cari_satis_isk_kod = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanIskontoKodu")._GetString;
            // The payment plan number lands in cari_odemeplan_no. Its row further down is a
            // tappable label, not an entry.
            _yeni_cari.cari_odemeplan_no = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanOdemePlani")._GetInt;
            _yeni_cari.cari_VarsayilanGirisDepo = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanVarsayilanGirisDepo")._GetInt;
            _yeni_cari.cari_VarsayilanCikisDepo = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanVarsayilanCikisDepo")._GetInt;
            // The address defaults fill the one address added above. Index 0 is valid here only
            // because exactly one address was added before these lines.
            _yeni_cari.CariAdresleri[0].adr_cadde = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanAdres1")._GetString;
            _yeni_cari.CariAdresleri[0].adr_sokak = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanAdres2")._GetString;
            _yeni_cari.CariAdresleri[0].adr_posta_kodu = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanPostaKodu")._GetString;
            _yeni_cari.CariAdresleri[0].adr_ilce = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanIlce")._GetString;
            _yeni_cari.CariAdresleri[0].adr_il = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanIl")._GetString;
            _yeni_cari.CariAdresleri[0].adr_tel_bolge_kodu = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanTelBolgeKodu")._GetString;
            _yeni_cari.CariAdresleri[0].adr_tel_no1 = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanTelNo1")._GetString;
            _yeni_cari.CariAdresleri[0].adr_tel_no2 = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanTelNo2")._GetString;
            _yeni_cari.CariAdresleri[0].adr_tel_faxno = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanFaksNo")._GetString;
            _yeni_cari.CariAdresleri[0].adr_ozel_not = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanOzelNot")._GetString;
            // The contact defaults fill the single contact at index 0 in the same way.
            _yeni_cari.CariYetkilileri[0].mye_isim = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliAdi")._GetString;
            _yeni_cari.CariYetkilileri[0].mye_soyisim = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliSoyAdi")._GetString;
            // The contact title is stored as an int in the parameter and cast to
            // enum_CariYetkiliUnvan. C# does not check such casts, so a number with no matching
            // member is kept as it is and is not rejected here.
            _yeni_cari.CariYetkilileri[0].mye_unvan = (enum_CariYetkiliUnvan)AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliUnvani")._GetInt;
            // The form of address stays a plain int; no enum cast is applied to it.
            _yeni_cari.CariYetkilileri[0].mye_hitap = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliHitapSekli")._GetInt;
            // The contact mobile and email defaults close the seeding. Nothing after this line
            // writes to the record.
            _yeni_cari.CariYetkilileri[0].mye_cep_telno = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliCepTelefonu")._GetString;
            _yeni_cari.CariYetkilileri[0].mye_email_adres = AppBase.KullaniciParametreleri._GetParametre("YeniCariVarsayilanYetkiliEMailAdresi")._GetString;

            // The prefix list is the parameter text split on commas, with no trimming. "120,320"
            // gives "120" and "320", while "120, 320" gives "120" and " 320" with a leading space.
            // String.Split always returns at least one item, so an empty parameter gives a single
            // empty prefix.
            string[] prefixler = AppBase.KullaniciParametreleri._GetParametre("YeniCariCariKodOnEk")._GetString.Split(',');
            // A new list replaces the one from the field initializer. Field initializers run
            // before this body, so the initializer's prefixes are replaced here before the picker
            // is bound to the list.
            Kod_Prefixleri = new List<string>();
            // Pieces are added in parameter order, so picker index i shows piece i of
            // "YeniCariCariKodOnEk".
            foreach (string deger in prefixler)
            {
                Kod_Prefixleri.Add(deger);
            }

            // The form is a grid inside a ScrollView, so a long form scrolls instead of being cut
            // off. The grid is attached to the page only at the end, after all rows have been
            // added.
            ScrollView pn_detay = new ScrollView();

            // The grid has two columns: a fixed 120-unit title column and a star column that takes
            // all remaining width for the values.
            Grid pn_icerik = new Grid();
            // ColumnSpacing 0 puts titles and values edge to edge. RowSpacing 1 leaves a 1-unit
            // gap between rows, through which the page background shows.
            pn_icerik.ColumnSpacing = 0;
            pn_icerik.RowSpacing = 1;
            pn_icerik.Margin = new Thickness(0);
            // Rows are defined as the form is built. Each visible field, each header and the
            // button adds its own RowDefinition, so the grid ends with exactly as many rows as
            // there are visible fields, plus two headers and one button row.
            pn_icerik.RowDefinitions = new RowDefinitionCollection();
            pn_icerik.ColumnDefinitions = new ColumnDefinitionCollection();
            pn_icerik.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(120, GridUnitType.Absolute) });
            pn_icerik.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            // satirsayisi is the index of the next row to fill. Every block that adds a
            // RowDefinition must also place its controls at satirsayisi and then increment it, so
            // the index always equals the number of rows defined so far.
            int satirsayisi = 0;
            // gri_cizgi is the stripe flag. It starts false, so the first visible field row gets
            // the #F0F0F0 background.
            bool gri_cizgi = false;

            // Header rows are 25 units tall, with light text on a dark background, and span both
            // columns. Only the two section headers use these settings.
            GridLength buton_row_boyut = new GridLength(25, GridUnitType.Absolute);
            Color formlabel_buton_yazirengi = Color.FromHex("#e2e2e2");
            Color formlabel_buton_arkaplanrengi = Color.FromHex("#4b2300");
            LayoutOptions formlabel_buton_ver = new LayoutOptions(LayoutAlignment.Fill, true);
            LayoutOptions formlabel_buton_hor = new LayoutOptions(LayoutAlignment.Fill, true);
            TextAlignment formlabel_buton_yatay = TextAlignment.Center;
            TextAlignment formlabel_buton_dikey = TextAlignment.Center;
            double formlabel_buton_font = 16;
            // A span of 2 makes a header cover the title column and the value column together.
            int formlabel_buton_span = 2;

            // Field rows are 50 units tall. Titles are right-aligned in italic size 14, so they
            // sit against their value. Values are left-aligned in bold size 14.
            GridLength form_row_boyut = new GridLength(50, GridUnitType.Absolute);
            TextAlignment formlabel_yatay = TextAlignment.End;
            TextAlignment formlabel_dikey = TextAlignment.Center;
            double formlabel_font = 14;
            Thickness formlabel_margin = new Thickness(0, 0, 0, 0);
            var formlabel_font_style = FontAttributes.Italic;
            // The two title text colors have the same value, and so do the two value text colors.
            // Only the backgrounds differ: #F0F0F0 when gri_cizgi is false and #E9E9E9 when it is
            // true. Rows therefore alternate by background alone.
            var formlabel_yazi_renk_gri = Color.FromHex("#101010");
            var formlabel_arka_renk_gri = Color.FromHex("#F0F0F0");
            var formlabel_yazi_renk_mavi = Color.FromHex("#101010");
            var formlabel_arka_renk_mavi = Color.FromHex("#E9E9E9");
            TextAlignment form_yatay = TextAlignment.Start;
            TextAlignment form_dikey = TextAlignment.Center;
            // Value controls fill and expand in both directions, so each one covers its whole cell
            // and shows the row background edge to edge.
            LayoutOptions form_ver = new LayoutOptions(LayoutAlignment.Fill, true);
            LayoutOptions form_hor = new LayoutOptions(LayoutAlignment.Fill, true);
            double form_font = 14;
            Thickness form_margin = new Thickness(0, 0, 0, 0);
            var form_font_style = FontAttributes.Bold;
            Color form_yazi_renk_gri = Color.FromHex("#005d8d");
            Color form_arka_renk_gri = Color.FromHex("#F0F0F0");
            Color form_yazi_renk_mavi = Color.FromHex("#005d8d");
            Color form_arka_renk_mavi = Color.FromHex("#E9E9E9");

            //Cari Kodu
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeCariKod")._GetBoolean)
            {
                // Cari code row, shown only when "YeniCariGormeCariKod" is true. As the first
                // possible row it takes index 0 while gri_cizgi is still false, so it gets
                // #F0F0F0. Every field block below follows the same sequence: add a row, place the
                // title in column 0, place the value in column 1, flip gri_cizgi, then increment
                // satirsayisi.
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                // The title label is InputTransparent, so it ignores touches. Its text is the
                // resource string followed by " : ".
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.evrakgirisi_cari_kodu + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                // The flag picks the title colors: the "mavi" set when true, the "gri" set when
                // false. This must match the branch used for the value control in the same row.
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                // The title takes column 0 of the current row. Its value control must use the same
                // satirsayisi, or the two end up on different rows.
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // The code cell holds two controls side by side, the prefix picker and the code
                // entry. A horizontal stack with no spacing lets both share one grid cell.
                StackLayout st_kodlar = new StackLayout();
                st_kodlar.Spacing = 0;
                st_kodlar.Orientation = StackOrientation.Horizontal;
                st_kodlar.Margin = new Thickness(0);
                st_kodlar.Padding = new Thickness(0);
                st_kodlar.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
                st_kodlar.HorizontalOptions = new LayoutOptions(LayoutAlignment.Fill, true);

                // The prefix picker is 100 units wide and does not expand, which leaves the rest
                // of the cell to the code entry.
                p_kod = new Picker();
                p_kod.Margin = form_margin;
                p_kod.HorizontalOptions = new LayoutOptions(LayoutAlignment.Start, false);
                p_kod.MinimumWidthRequest = 100;
                p_kod.WidthRequest = 100;
                p_kod.VerticalOptions = form_ver;
                // The picker shows Kod_Prefixleri directly, so it lists exactly the pieces split
                // from "YeniCariCariKodOnEk", in the same order.
                p_kod.ItemsSource = Kod_Prefixleri;
                // The change handler is attached before SelectedIndex is set below. Moving from
                // the initial -1 to a valid index raises SelectedIndexChanged, so
                // P_kod_SelectedIndexChanged runs during construction, before e_kod and every
                // later control has been created.
                p_kod.SelectedIndexChanged += P_kod_SelectedIndexChanged;
                // sira counts list positions while scanning. se_sira is the index to select, and
                // it stays 0 when no prefix matches.
                int sira = 0;
                int se_sira = 0;
                // The search runs only when the record's cari_kod_prefix is not the empty string.
                // A null value also enters the loop but matches no piece, so index 0 is kept. For
                // example, with pieces "120", "320", "153" and cari_kod_prefix "320", the loop
                // stops at sira 1 and the picker selects "320".
                if (_yeni_cari.cari_kod_prefix != "")
                {
                    foreach (string deger in Kod_Prefixleri)
                    {
                        // The comparison is exact and case-sensitive. "320" does not match the "
                        // 320" produced when the parameter has a space after a comma.
                        if (deger == _yeni_cari.cari_kod_prefix)
                        {
                            // Breaking on the first hit means the first matching position wins
                            // when the same prefix appears twice in the parameter.
                            se_sira = sira;
                            break;
                        }
                        sira++;
                    }
                }
                // Selection is skipped for an empty list, which leaves the picker with nothing
                // selected.
                if (Kod_Prefixleri.Count > 0)
                {
                    p_kod.SelectedIndex = se_sira;
                }
                // The picker and the code entry both take the current row background, so the whole
                // code cell matches its title.
                if (gri_cizgi)
                {
                    p_kod.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    p_kod.BackgroundColor = form_arka_renk_gri;
                }
                st_kodlar.Children.Add(p_kod);

                // The code entry starts with empty text. The record's default cari_kod, set at the
                // top, is not written into it by this block.
                e_kod = new Entry();
                e_kod.Margin = form_margin;
                e_kod.HorizontalOptions = form_hor;
                e_kod.VerticalOptions = form_ver;
                // Text is set to an empty string explicitly, so code that reads e_kod.Text right
                // after construction sees "" and can measure its length.
                e_kod.Text = "";
                e_kod.Placeholder = AppResource.evrakgirisi_cari_kodu;
                // Every placeholder uses the same light gray, RGB 200,200,200, to keep hints apart
                // from entered text.
                e_kod.PlaceholderColor = Color.FromRgb(200, 200, 200);
                // A single key, "YeniCariGirislerBuyukKarakterOlsun", switches every entry on this
                // form to an all-capitals keyboard. Each entry block reads it again, so all
                // entries follow the same setting. It only sets the on-screen keyboard; it does
                // not rewrite the stored text.
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_kod.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                // When "YeniCariDegistirmeCariKod" is false, the entry is still shown but
                // disabled, so the user can see the code but not change it. Showing and editing
                // are controlled by separate keys.
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeCariKod")._GetBoolean)
                {
                    e_kod.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_kod.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_kod.BackgroundColor = form_arka_renk_gri;
                }
                // The entry is added to the stack after the picker, so it sits to the right of the
                // prefix.
                st_kodlar.Children.Add(e_kod);

                // The stack, not the entry itself, is placed in column 1, so picker and entry
                // together fill the value cell.
                Grid.SetRow(st_kodlar, satirsayisi);
                Grid.SetColumn(st_kodlar, 1);
                pn_icerik.Children.Add(st_kodlar);
                // Flipping gri_cizgi after each field row gives the next visible field the other
                // background. Hidden fields never flip it, so the stripes alternate across
                // whatever subset of fields is shown.
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                // Incrementing only after the row is complete keeps satirsayisi pointing at the
                // next free row.
                satirsayisi++;
            }
            // First title row, gated by "YeniCariGormeCariUnvan1". If the code row is hidden, this
            // row becomes row 0 and takes #F0F0F0 instead of #E9E9E9. Each row's index and color
            // depend on how many rows above it are visible.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeCariUnvan1")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.evrakgirisi_cari_unvani + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // e_unvan1 is created only inside this block. When the row is hidden, the field
                // keeps its null value, and any code that reads e_unvan1.Text must allow for that.
                e_unvan1 = new Entry();
                e_unvan1.Margin = form_margin;
                e_unvan1.HorizontalOptions = form_hor;
                e_unvan1.VerticalOptions = form_ver;
                e_unvan1.Text = "";
                // The placeholder appends " 1" to the shared title text, and the second title row
                // appends " 2". That suffix is how the two rows are told apart, since the second
                // row has a blank title.
                e_unvan1.Placeholder = AppResource.evrakgirisi_cari_unvani + " 1";
                e_unvan1.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_unvan1.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                // Editing is gated by "YeniCariDegistirmeCariUnvan1", independently of the
                // visibility key above. A row can be shown but locked; a hidden row is never
                // created at all.
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeCariUnvan1")._GetBoolean)
                {
                    e_unvan1.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_unvan1.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_unvan1.BackgroundColor = form_arka_renk_gri;
                }
                // Unlike the code row, the entry goes straight into column 1 with no wrapping
                // stack. Every later value control is placed this way too.
                Grid.SetRow(e_unvan1, satirsayisi);
                Grid.SetColumn(e_unvan1, 1);
                pn_icerik.Children.Add(e_unvan1);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                // After this row, satirsayisi counts the code row and this row only if both are
                // visible. With both shown it is 2 here; with the code row hidden it is 1.
                satirsayisi++;
            }
            // Second title row, gated by "YeniCariGormeCariUnvan2". Its title label is blank, so
            // on screen it reads as a continuation of the first title row.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeCariUnvan2")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = "", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // e_unvan2 follows the same rules as e_unvan1. The capitals keyboard comes from
                // the shared key, and the entry is disabled unless "YeniCariDegistirmeCariUnvan2"
                // is true.
                e_unvan2 = new Entry();
                e_unvan2.Margin = form_margin;
                e_unvan2.HorizontalOptions = form_hor;
                e_unvan2.VerticalOptions = form_ver;
                e_unvan2.Text = "";
                e_unvan2.Placeholder = AppResource.evrakgirisi_cari_unvani + " 2";
                e_unvan2.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_unvan2.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeCariUnvan2")._GetBoolean)
                {
                    e_unvan2.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_unvan2.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_unvan2.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_unvan2, satirsayisi);
                Grid.SetColumn(e_unvan2, 1);
                pn_icerik.Children.Add(e_unvan2);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Tax office row. It is shown by "YeniCariGormeVergiDairesi" and locked when
            // "YeniCariDegistirmeVergiDairesi" is false. Its record default is held in
            // cari_vdaire_adi.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeVergiDairesi")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.caridetay_vergi_dairesi + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // e_vergi_dairesi stays null when this row is hidden, like every control created
                // in a gated block.
                e_vergi_dairesi = new Entry();
                e_vergi_dairesi.Margin = form_margin;
                e_vergi_dairesi.HorizontalOptions = form_hor;
                e_vergi_dairesi.VerticalOptions = form_ver;
                e_vergi_dairesi.Text = "";
                e_vergi_dairesi.Placeholder = AppResource.caridetay_vergi_dairesi;
                e_vergi_dairesi.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_vergi_dairesi.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeVergiDairesi")._GetBoolean)
                {
                    e_vergi_dairesi.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_vergi_dairesi.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_vergi_dairesi.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_vergi_dairesi, satirsayisi);
                Grid.SetColumn(e_vergi_dairesi, 1);
                pn_icerik.Children.Add(e_vergi_dairesi);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Tax number row, gated by "YeniCariGormeVergiNo" and "YeniCariDegistirmeVergiNo". The
            // record's default for it is held in cari_VergiKimlikNo.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeVergiNo")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.caridetay_vergi_no + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // e_vergi_no is given the same settings as the text entries. Its keyboard changes
                // only when the shared capitals key is on, and this block sets no other keyboard
                // type.
                e_vergi_no = new Entry();
                e_vergi_no.Margin = form_margin;
                e_vergi_no.HorizontalOptions = form_hor;
                e_vergi_no.VerticalOptions = form_ver;
                e_vergi_no.Text = "";
                e_vergi_no.Placeholder = AppResource.caridetay_vergi_no;
                e_vergi_no.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_vergi_no.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeVergiNo")._GetBoolean)
                {
                    e_vergi_no.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_vergi_no.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_vergi_no.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_vergi_no, satirsayisi);
                Grid.SetColumn(e_vergi_no, 1);
                pn_icerik.Children.Add(e_vergi_no);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Email row for the record itself; its default is in cari_Email. The contact's own
            // email row comes later, under the contacts header, and uses different keys.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeEmailAdresi")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_eposta + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_email = new Entry();
                e_email.Margin = form_margin;
                e_email.HorizontalOptions = form_hor;
                e_email.VerticalOptions = form_ver;
                e_email.Text = "";
                e_email.Placeholder = AppResource.genel_eposta;
                e_email.PlaceholderColor = Color.FromRgb(200, 200, 200);
                // Because the capitals key covers every entry, turning it on also gives the email
                // entry an all-capitals keyboard.
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_email.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeEmailAdresi")._GetBoolean)
                {
                    e_email.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_email.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_email.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_email, satirsayisi);
                Grid.SetColumn(e_email, 1);
                pn_icerik.Children.Add(e_email);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Mobile phone row in the main section, gated by "YeniCariGormeYetkiliCepTel" and
            // "YeniCariDegistirmeYetkiliCepTel"; its default fills cari_CepTel. The contact mobile
            // row further down uses the longer "...YetkiliCepTelefonu" keys, so renaming one set
            // must leave the other alone.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliCepTel")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_cep_telefonu + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // e_cep_tel and e_yetkili_cep_telefonu use the same title and placeholder text,
                // genel_cep_telefonu. On screen they differ only by the section header above them.
                e_cep_tel = new Entry();
                e_cep_tel.Margin = form_margin;
                e_cep_tel.HorizontalOptions = form_hor;
                e_cep_tel.VerticalOptions = form_ver;
                e_cep_tel.Text = "";
                e_cep_tel.Placeholder = AppResource.genel_cep_telefonu;
                e_cep_tel.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_cep_tel.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                // When editing is off the mobile entry is disabled, but it still shows whatever
                // text it is given.
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliCepTel")._GetBoolean)
                {
                    e_cep_tel.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_cep_tel.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_cep_tel.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_cep_tel, satirsayisi);
                Grid.SetColumn(e_cep_tel, 1);
                pn_icerik.Children.Add(e_cep_tel);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Web address row, gated by "YeniCariGormeWebAdresi"; its default is in
            // cari_wwwadresi.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeWebAdresi")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_web_adresi + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // The title and the placeholder both come from genel_web_adresi, with " : " added
                // only to the title.
                e_web_adresi = new Entry();
                e_web_adresi.Margin = form_margin;
                e_web_adresi.HorizontalOptions = form_hor;
                e_web_adresi.VerticalOptions = form_ver;
                e_web_adresi.Text = "";
                e_web_adresi.Placeholder = AppResource.genel_web_adresi;
                e_web_adresi.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_web_adresi.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeWebAdresi")._GetBoolean)
                {
                    e_web_adresi.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_web_adresi.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_web_adresi.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_web_adresi, satirsayisi);
                Grid.SetColumn(e_web_adresi, 1);
                pn_icerik.Children.Add(e_web_adresi);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            //Cari Doviz Cinsi 1
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeCariDovizCinsi1")._GetBoolean)
            {
                // First currency row, gated by "YeniCariGormeCariDovizCinsi1". Its title appends "
                // 1 : " to the currency text. The value is a tappable Label, not an Entry, so this
                // row has no editing key and no keyboard setting.
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.evrakgirisi_doviz_cinsi + " 1 : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // l_dovizcinsi1 is given no Text here, so its cell stays blank until something
                // assigns it. Its font and alignment come from the value settings, not the title
                // ones.
                l_dovizcinsi1 = new Label();
                l_dovizcinsi1.Margin = form_margin;
                l_dovizcinsi1.HorizontalTextAlignment = form_yatay;
                l_dovizcinsi1.VerticalTextAlignment = form_dikey;
                l_dovizcinsi1.FontSize = form_font;
                l_dovizcinsi1.FontAttributes = form_font_style;
                // Tap rows take the value text color as well as the background, because a Label
                // draws its own text.
                if (gri_cizgi)
                {
                    l_dovizcinsi1.TextColor = form_yazi_renk_mavi;
                    l_dovizcinsi1.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_dovizcinsi1.TextColor = form_yazi_renk_gri;
                    l_dovizcinsi1.BackgroundColor = form_arka_renk_gri;
                }
                // Tapping the value label raises OnDovizCinsi1_Tapped through this recognizer.
                // Each tappable row creates its own TapGestureRecognizer, so every label has its
                // own handler.
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnDovizCinsi1_Tapped;
                l_dovizcinsi1.GestureRecognizers.Add(tapGestureRecognizer);
                // The label itself fills column 1, so a tap anywhere in the value cell reaches the
                // recognizer.
                Grid.SetRow(l_dovizcinsi1, satirsayisi);
                Grid.SetColumn(l_dovizcinsi1, 1);
                pn_icerik.Children.Add(l_dovizcinsi1);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Second currency row, gated by "...DovizCinsi2". Through the shifted mapping at the
            // top, its default sits in cari_doviz_cinsi1.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeCariDovizCinsi2")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.evrakgirisi_doviz_cinsi + " 2 : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_dovizcinsi2 = new Label();
                l_dovizcinsi2.Margin = form_margin;
                l_dovizcinsi2.HorizontalTextAlignment = form_yatay;
                l_dovizcinsi2.VerticalTextAlignment = form_dikey;
                l_dovizcinsi2.FontSize = form_font;
                l_dovizcinsi2.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_dovizcinsi2.TextColor = form_yazi_renk_mavi;
                    l_dovizcinsi2.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_dovizcinsi2.TextColor = form_yazi_renk_gri;
                    l_dovizcinsi2.BackgroundColor = form_arka_renk_gri;
                }
                // Its recognizer calls OnDovizCinsi2_Tapped.
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnDovizCinsi2_Tapped;
                l_dovizcinsi2.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_dovizcinsi2, satirsayisi);
                Grid.SetColumn(l_dovizcinsi2, 1);
                pn_icerik.Children.Add(l_dovizcinsi2);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Third currency row, gated by "...DovizCinsi3". Its default sits in
            // cari_doviz_cinsi2, and taps go to OnDovizCinsi3_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeCariDovizCinsi3")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.evrakgirisi_doviz_cinsi + " 3 : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_dovizcinsi3 = new Label();
                l_dovizcinsi3.Margin = form_margin;
                l_dovizcinsi3.HorizontalTextAlignment = form_yatay;
                l_dovizcinsi3.VerticalTextAlignment = form_dikey;
                l_dovizcinsi3.FontSize = form_font;
                l_dovizcinsi3.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_dovizcinsi3.TextColor = form_yazi_renk_mavi;
                    l_dovizcinsi3.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_dovizcinsi3.TextColor = form_yazi_renk_gri;
                    l_dovizcinsi3.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnDovizCinsi3_Tapped;
                l_dovizcinsi3.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_dovizcinsi3, satirsayisi);
                Grid.SetColumn(l_dovizcinsi3, 1);
                pn_icerik.Children.Add(l_dovizcinsi3);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Representative row, gated by "YeniCariGormeTemsilci". Tap rows have no editing key;
            // the only input wired in this block is the tap handler OnTemsilci_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeTemsilci")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_temsilci + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // l_temsilci starts without text, while the record already holds the
                // "CariPersonelKodu" value in cari_temsilci_kodu.
                l_temsilci = new Label();
                l_temsilci.Margin = form_margin;
                l_temsilci.HorizontalTextAlignment = form_yatay;
                l_temsilci.VerticalTextAlignment = form_dikey;
                l_temsilci.FontSize = form_font;
                l_temsilci.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_temsilci.TextColor = form_yazi_renk_mavi;
                    l_temsilci.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_temsilci.TextColor = form_yazi_renk_gri;
                    l_temsilci.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnTemsilci_Tapped;
                l_temsilci.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_temsilci, satirsayisi);
                Grid.SetColumn(l_temsilci, 1);
                pn_icerik.Children.Add(l_temsilci);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Group row, gated by "YeniCariGormeGrupKodu". Its default is the text in
            // cari_grup_kodu, and taps go to OnGrup_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeGrupKodu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_grup + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_grup = new Label();
                l_grup.Margin = form_margin;
                l_grup.HorizontalTextAlignment = form_yatay;
                l_grup.VerticalTextAlignment = form_dikey;
                l_grup.FontSize = form_font;
                l_grup.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_grup.TextColor = form_yazi_renk_mavi;
                    l_grup.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_grup.TextColor = form_yazi_renk_gri;
                    l_grup.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnGrup_Tapped;
                l_grup.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_grup, satirsayisi);
                Grid.SetColumn(l_grup, 1);
                pn_icerik.Children.Add(l_grup);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Sector row, gated by "YeniCariGormeSektorKodu". Its default is in cari_sektor_kodu,
            // and taps go to OnSektor_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeSektorKodu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_sektor + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_sektor = new Label();
                l_sektor.Margin = form_margin;
                l_sektor.HorizontalTextAlignment = form_yatay;
                l_sektor.VerticalTextAlignment = form_dikey;
                l_sektor.FontSize = form_font;
                l_sektor.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_sektor.TextColor = form_yazi_renk_mavi;
                    l_sektor.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_sektor.TextColor = form_yazi_renk_gri;
                    l_sektor.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnSektor_Tapped;
                l_sektor.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_sektor, satirsayisi);
                Grid.SetColumn(l_sektor, 1);
                pn_icerik.Children.Add(l_sektor);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Region row, gated by "YeniCariGormeBolgeKodu", titled with genel_bolgesi. Its
            // default is in cari_bolge_kodu, and taps go to OnBolgesi_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeBolgeKodu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_bolgesi + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_bolge = new Label();
                l_bolge.Margin = form_margin;
                l_bolge.HorizontalTextAlignment = form_yatay;
                l_bolge.VerticalTextAlignment = form_dikey;
                l_bolge.FontSize = form_font;
                l_bolge.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_bolge.TextColor = form_yazi_renk_mavi;
                    l_bolge.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_bolge.TextColor = form_yazi_renk_gri;
                    l_bolge.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnBolgesi_Tapped;
                l_bolge.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_bolge, satirsayisi);
                Grid.SetColumn(l_bolge, 1);
                pn_icerik.Children.Add(l_bolge);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Price list row. Unlike the text codes above, its default cari_satis_fk is numeric,
            // read with _GetInt. Taps go to OnFiyatListesi_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeFiyatListeNo")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_fiyat_listesi + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_fiyat_listesi = new Label();
                l_fiyat_listesi.Margin = form_margin;
                l_fiyat_listesi.HorizontalTextAlignment = form_yatay;
                l_fiyat_listesi.VerticalTextAlignment = form_dikey;
                l_fiyat_listesi.FontSize = form_font;
                l_fiyat_listesi.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_fiyat_listesi.TextColor = form_yazi_renk_mavi;
                    l_fiyat_listesi.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_fiyat_listesi.TextColor = form_yazi_renk_gri;
                    l_fiyat_listesi.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnFiyatListesi_Tapped;
                l_fiyat_listesi.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_fiyat_listesi, satirsayisi);
                Grid.SetColumn(l_fiyat_listesi, 1);
                pn_icerik.Children.Add(l_fiyat_listesi);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Discount row. Its default text is in cari_satis_isk_kod, and taps go to
            // OnIskontoKodu_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeIskontoKodu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_iskonto + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_iskonto_kodu = new Label();
                l_iskonto_kodu.Margin = form_margin;
                l_iskonto_kodu.HorizontalTextAlignment = form_yatay;
                l_iskonto_kodu.VerticalTextAlignment = form_dikey;
                l_iskonto_kodu.FontSize = form_font;
                l_iskonto_kodu.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_iskonto_kodu.TextColor = form_yazi_renk_mavi;
                    l_iskonto_kodu.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_iskonto_kodu.TextColor = form_yazi_renk_gri;
                    l_iskonto_kodu.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnIskontoKodu_Tapped;
                l_iskonto_kodu.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_iskonto_kodu, satirsayisi);
                Grid.SetColumn(l_iskonto_kodu, 1);
                pn_icerik.Children.Add(l_iskonto_kodu);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Payment plan row. Its default number is in cari_odemeplan_no, and taps go to
            // OnOdemePlani_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeOdemePlani")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_odeme_plani + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_odeme_plani = new Label();
                l_odeme_plani.Margin = form_margin;
                l_odeme_plani.HorizontalTextAlignment = form_yatay;
                l_odeme_plani.VerticalTextAlignment = form_dikey;
                l_odeme_plani.FontSize = form_font;
                l_odeme_plani.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_odeme_plani.TextColor = form_yazi_renk_mavi;
                    l_odeme_plani.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_odeme_plani.TextColor = form_yazi_renk_gri;
                    l_odeme_plani.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnOdemePlani_Tapped;
                l_odeme_plani.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_odeme_plani, satirsayisi);
                Grid.SetColumn(l_odeme_plani, 1);
                pn_icerik.Children.Add(l_odeme_plani);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Entry warehouse row, gated by "YeniCariGormeVarsayilanGirisDepo". The default key
            // "YeniCariVarsayilanVarsayilanGirisDepo" has "Varsayilan" twice and this visibility
            // key has it once, so the two cannot be formed from one shared suffix.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeVarsayilanGirisDepo")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_giris_depo + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_giris_depo = new Label();
                l_giris_depo.Margin = form_margin;
                l_giris_depo.HorizontalTextAlignment = form_yatay;
                l_giris_depo.VerticalTextAlignment = form_dikey;
                l_giris_depo.FontSize = form_font;
                l_giris_depo.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_giris_depo.TextColor = form_yazi_renk_mavi;
                    l_giris_depo.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_giris_depo.TextColor = form_yazi_renk_gri;
                    l_giris_depo.BackgroundColor = form_arka_renk_gri;
                }
                // Taps go to OnGirisDepo_Tapped; the default number is in
                // cari_VarsayilanGirisDepo.
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnGirisDepo_Tapped;
                l_giris_depo.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_giris_depo, satirsayisi);
                Grid.SetColumn(l_giris_depo, 1);
                pn_icerik.Children.Add(l_giris_depo);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Exit warehouse row, gated by "YeniCariGormeVarsayilanCikisDepo". Its default is in
            // cari_VarsayilanCikisDepo, read from the key with the doubled "Varsayilan", and taps
            // go to OnCikisDepo_Tapped.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeVarsayilanCikisDepo")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_cikis_depo + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_cikis_depo = new Label();
                l_cikis_depo.Margin = form_margin;
                l_cikis_depo.HorizontalTextAlignment = form_yatay;
                l_cikis_depo.VerticalTextAlignment = form_dikey;
                l_cikis_depo.FontSize = form_font;
                l_cikis_depo.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_cikis_depo.TextColor = form_yazi_renk_mavi;
                    l_cikis_depo.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_cikis_depo.TextColor = form_yazi_renk_gri;
                    l_cikis_depo.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnCikisDepo_Tapped;
                l_cikis_depo.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_cikis_depo, satirsayisi);
                Grid.SetColumn(l_cikis_depo, 1);
                pn_icerik.Children.Add(l_cikis_depo);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Address section header. It is always added, whatever the visibility keys say, so it
            // shows even when every address row below is hidden. It takes a 25-unit row.
            pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = buton_row_boyut });
            // The header text is cari_adres, the same text used for the first address row's title
            // below.
            Label lb_siparisler = new Label();
            lb_siparisler.Text = AppResource.cari_adres;
            lb_siparisler.TextColor = formlabel_buton_yazirengi;
            lb_siparisler.BackgroundColor = formlabel_buton_arkaplanrengi;
            lb_siparisler.VerticalOptions = formlabel_buton_ver;
            lb_siparisler.HorizontalOptions = formlabel_buton_hor;
            lb_siparisler.HorizontalTextAlignment = formlabel_buton_yatay;
            lb_siparisler.VerticalTextAlignment = formlabel_buton_dikey;
            lb_siparisler.FontSize = formlabel_buton_font;

            Grid.SetRow(lb_siparisler, satirsayisi);
            Grid.SetColumn(lb_siparisler, 0);
            // The span of 2 makes the header cover both columns, so no separate title label is
            // needed.
            Grid.SetColumnSpan(lb_siparisler, formlabel_buton_span);
            pn_icerik.Children.Add(lb_siparisler);
            // The header advances satirsayisi but does not flip gri_cizgi, so the striping carries
            // on across it. With an odd number of visible rows above it, the first address row
            // gets #E9E9E9.
            satirsayisi++;

            //Cari Adres 0
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeAdres1")._GetBoolean)
            {
                // First address line, gated by "YeniCariGormeAdres1". Its default was put in
                // adr_cadde of the single address.
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.cari_adres + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_adres1 = new Entry();
                e_adres1.Margin = form_margin;
                e_adres1.HorizontalOptions = form_hor;
                e_adres1.VerticalOptions = form_ver;
                e_adres1.Text = "";
                // The placeholder appends " 1" to cari_adres, and the next row appends " 2".
                e_adres1.Placeholder = AppResource.cari_adres + " 1";
                e_adres1.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_adres1.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                // "YeniCariDegistirmeAdres1" locks only this line; each address line has its own
                // editing key.
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeAdres1")._GetBoolean)
                {
                    e_adres1.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_adres1.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_adres1.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_adres1, satirsayisi);
                Grid.SetColumn(e_adres1, 1);
                pn_icerik.Children.Add(e_adres1);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Second address line, gated by "YeniCariGormeAdres2". Like the second title row, its
            // title is blank. Its default is in adr_sokak.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeAdres2")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = "", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_adres2 = new Entry();
                e_adres2.Margin = form_margin;
                e_adres2.HorizontalOptions = form_hor;
                e_adres2.VerticalOptions = form_ver;
                e_adres2.Text = "";
                e_adres2.Placeholder = AppResource.cari_adres + " 2";
                e_adres2.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_adres2.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeAdres2")._GetBoolean)
                {
                    e_adres2.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_adres2.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_adres2.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_adres2, satirsayisi);
                Grid.SetColumn(e_adres2, 1);
                pn_icerik.Children.Add(e_adres2);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Postal code row, gated by "YeniCariGormePostaKodu". Its default is in
            // adr_posta_kodu.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormePostaKodu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_posta_kodu + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // The postal code entry gets the same generic keyboard handling as the text
                // fields.
                e_posta_kodu = new Entry();
                e_posta_kodu.Margin = form_margin;
                e_posta_kodu.HorizontalOptions = form_hor;
                e_posta_kodu.VerticalOptions = form_ver;
                e_posta_kodu.Text = "";
                e_posta_kodu.Placeholder = AppResource.genel_posta_kodu;
                e_posta_kodu.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_posta_kodu.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmePostaKodu")._GetBoolean)
                {
                    e_posta_kodu.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_posta_kodu.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_posta_kodu.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_posta_kodu, satirsayisi);
                Grid.SetColumn(e_posta_kodu, 1);
                pn_icerik.Children.Add(e_posta_kodu);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // District row, gated by "YeniCariGormeIlce". It comes before the province row on
            // screen. Its default is in adr_ilce.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeIlce")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_ilce + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_ilce = new Entry();
                e_ilce.Margin = form_margin;
                e_ilce.HorizontalOptions = form_hor;
                e_ilce.VerticalOptions = form_ver;
                e_ilce.Text = "";
                e_ilce.Placeholder = AppResource.genel_ilce;
                e_ilce.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_ilce.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeIlce")._GetBoolean)
                {
                    e_ilce.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_ilce.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_ilce.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_ilce, satirsayisi);
                Grid.SetColumn(e_ilce, 1);
                pn_icerik.Children.Add(e_ilce);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Province row, gated by "YeniCariGormeIl". Its default is in adr_il.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeIl")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_il + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_il = new Entry();
                e_il.Margin = form_margin;
                e_il.HorizontalOptions = form_hor;
                e_il.VerticalOptions = form_ver;
                e_il.Text = "";
                e_il.Placeholder = AppResource.genel_il;
                e_il.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_il.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeIl")._GetBoolean)
                {
                    e_il.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_il.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_il.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_il, satirsayisi);
                Grid.SetColumn(e_il, 1);
                pn_icerik.Children.Add(e_il);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Phone area code row, gated by "YeniCariGormeTelBolgeKodu". Its default is in
            // adr_tel_bolge_kodu of the single address.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeTelBolgeKodu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_telefon_bolge_kodu + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_tel_bolge_kodu = new Entry();
                e_tel_bolge_kodu.Margin = form_margin;
                e_tel_bolge_kodu.HorizontalOptions = form_hor;
                e_tel_bolge_kodu.VerticalOptions = form_ver;
                e_tel_bolge_kodu.Text = "";
                e_tel_bolge_kodu.Placeholder = AppResource.genel_telefon_bolge_kodu;
                e_tel_bolge_kodu.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_tel_bolge_kodu.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeTelBolgeKodu")._GetBoolean)
                {
                    e_tel_bolge_kodu.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_tel_bolge_kodu.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_tel_bolge_kodu.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_tel_bolge_kodu, satirsayisi);
                Grid.SetColumn(e_tel_bolge_kodu, 1);
                pn_icerik.Children.Add(e_tel_bolge_kodu);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // First phone number row, titled with cari_tel1. Its default is in adr_tel_no1.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeTelNo1")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.cari_tel1 + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_tel_no1 = new Entry();
                e_tel_no1.Margin = form_margin;
                e_tel_no1.HorizontalOptions = form_hor;
                e_tel_no1.VerticalOptions = form_ver;
                e_tel_no1.Text = "";
                e_tel_no1.Placeholder = AppResource.cari_tel1;
                e_tel_no1.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_tel_no1.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeTelNo1")._GetBoolean)
                {
                    e_tel_no1.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_tel_no1.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_tel_no1.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_tel_no1, satirsayisi);
                Grid.SetColumn(e_tel_no1, 1);
                pn_icerik.Children.Add(e_tel_no1);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Second phone number row, titled with cari_tel2. Its default is in adr_tel_no2.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeTelNo2")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.cari_tel2 + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_tel_no2 = new Entry();
                e_tel_no2.Margin = form_margin;
                e_tel_no2.HorizontalOptions = form_hor;
                e_tel_no2.VerticalOptions = form_ver;
                e_tel_no2.Text = "";
                e_tel_no2.Placeholder = AppResource.cari_tel2;
                e_tel_no2.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_tel_no2.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeTelNo2")._GetBoolean)
                {
                    e_tel_no2.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_tel_no2.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_tel_no2.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_tel_no2, satirsayisi);
                Grid.SetColumn(e_tel_no2, 1);
                pn_icerik.Children.Add(e_tel_no2);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Fax row, gated by "YeniCariGormeFaksNo". Its default is in adr_tel_faxno.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeFaksNo")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_faks + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_faks_no = new Entry();
                e_faks_no.Margin = form_margin;
                e_faks_no.HorizontalOptions = form_hor;
                e_faks_no.VerticalOptions = form_ver;
                e_faks_no.Text = "";
                e_faks_no.Placeholder = AppResource.genel_faks;
                e_faks_no.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_faks_no.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeFaksNo")._GetBoolean)
                {
                    e_faks_no.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_faks_no.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_faks_no.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_faks_no, satirsayisi);
                Grid.SetColumn(e_faks_no, 1);
                pn_icerik.Children.Add(e_faks_no);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Special note row, gated by "YeniCariGormeOzelNot". The note is a single-line Entry
            // in a 50-unit row, and its default is in adr_ozel_not.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeOzelNot")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_ozel_not + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_ozel_not = new Entry();
                e_ozel_not.Margin = form_margin;
                e_ozel_not.HorizontalOptions = form_hor;
                e_ozel_not.VerticalOptions = form_ver;
                e_ozel_not.Text = "";
                e_ozel_not.Placeholder = AppResource.genel_ozel_not;
                e_ozel_not.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_ozel_not.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeOzelNot")._GetBoolean)
                {
                    e_ozel_not.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_ozel_not.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_ozel_not.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_ozel_not, satirsayisi);
                Grid.SetColumn(e_ozel_not, 1);
                pn_icerik.Children.Add(e_ozel_not);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Contacts section header. Like the address header, it is always added and does not
            // flip gri_cizgi.
            pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = buton_row_boyut });
            Label lb_notlar = new Label();
            // Its text is caridetay_yetkililer. The rows below belong to the single contact at
            // index 0.
            lb_notlar.Text = AppResource.caridetay_yetkililer;
            lb_notlar.TextColor = formlabel_buton_yazirengi;
            lb_notlar.BackgroundColor = formlabel_buton_arkaplanrengi;
            lb_notlar.VerticalOptions = formlabel_buton_ver;
            lb_notlar.HorizontalOptions = formlabel_buton_hor;
            lb_notlar.HorizontalTextAlignment = formlabel_buton_yatay;
            lb_notlar.VerticalTextAlignment = formlabel_buton_dikey;
            lb_notlar.FontSize = formlabel_buton_font;

            Grid.SetRow(lb_notlar, satirsayisi);
            Grid.SetColumn(lb_notlar, 0);
            Grid.SetColumnSpan(lb_notlar, formlabel_buton_span);
            pn_icerik.Children.Add(lb_notlar);
            // After this increment, satirsayisi is the index of the first contact row.
            satirsayisi++;

            //Cari Yetkili 0
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliHitapSekli")._GetBoolean)
            {
                // Form-of-address row, gated by "YeniCariGormeYetkiliHitapSekli". It is a tap row
                // whose handler is OnHitapSekli_Tapped, and its default is the int in mye_hitap.
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_hitap_sekli + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                // l_hitap_sekli starts blank, even though mye_hitap was already given a number at
                // the top.
                l_hitap_sekli = new Label();
                l_hitap_sekli.Margin = form_margin;
                l_hitap_sekli.HorizontalTextAlignment = form_yatay;
                l_hitap_sekli.VerticalTextAlignment = form_dikey;
                l_hitap_sekli.FontSize = form_font;
                l_hitap_sekli.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_hitap_sekli.TextColor = form_yazi_renk_mavi;
                    l_hitap_sekli.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_hitap_sekli.TextColor = form_yazi_renk_gri;
                    l_hitap_sekli.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnHitapSekli_Tapped;
                l_hitap_sekli.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_hitap_sekli, satirsayisi);
                Grid.SetColumn(l_hitap_sekli, 1);
                pn_icerik.Children.Add(l_hitap_sekli);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Contact first name row, gated by "YeniCariGormeYetkiliAdi". Its default is in
            // mye_isim.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliAdi")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_yetkili_adi + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_yetkili_adi = new Entry();
                e_yetkili_adi.Margin = form_margin;
                e_yetkili_adi.HorizontalOptions = form_hor;
                e_yetkili_adi.VerticalOptions = form_ver;
                e_yetkili_adi.Text = "";
                e_yetkili_adi.Placeholder = AppResource.genel_yetkili_adi;
                e_yetkili_adi.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_yetkili_adi.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliAdi")._GetBoolean)
                {
                    e_yetkili_adi.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_yetkili_adi.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_yetkili_adi.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_yetkili_adi, satirsayisi);
                Grid.SetColumn(e_yetkili_adi, 1);
                pn_icerik.Children.Add(e_yetkili_adi);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Contact surname row, gated by "YeniCariGormeYetkiliSoyAdi". Its default is in
            // mye_soyisim.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliSoyAdi")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_yetkili_soyadi + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_yetkili_soyadi = new Entry();
                e_yetkili_soyadi.Margin = form_margin;
                e_yetkili_soyadi.HorizontalOptions = form_hor;
                e_yetkili_soyadi.VerticalOptions = form_ver;
                e_yetkili_soyadi.Text = "";
                e_yetkili_soyadi.Placeholder = AppResource.genel_yetkili_soyadi;
                e_yetkili_soyadi.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_yetkili_soyadi.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliSoyAdi")._GetBoolean)
                {
                    e_yetkili_soyadi.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_yetkili_soyadi.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_yetkili_soyadi.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_yetkili_soyadi, satirsayisi);
                Grid.SetColumn(e_yetkili_soyadi, 1);
                pn_icerik.Children.Add(e_yetkili_soyadi);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Contact title row, gated by "YeniCariGormeYetkiliUnvani". It is a tap row whose
            // handler is OnYetkiliUnvani_Tapped, and its default is the enum cast into mye_unvan
            // at the top.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliUnvani")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.cari_yetkili_unvan + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                l_yetkili_unvani = new Label();
                l_yetkili_unvani.Margin = form_margin;
                l_yetkili_unvani.HorizontalTextAlignment = form_yatay;
                l_yetkili_unvani.VerticalTextAlignment = form_dikey;
                l_yetkili_unvani.FontSize = form_font;
                l_yetkili_unvani.FontAttributes = form_font_style;
                if (gri_cizgi)
                {
                    l_yetkili_unvani.TextColor = form_yazi_renk_mavi;
                    l_yetkili_unvani.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    l_yetkili_unvani.TextColor = form_yazi_renk_gri;
                    l_yetkili_unvani.BackgroundColor = form_arka_renk_gri;
                }
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += OnYetkiliUnvani_Tapped;
                l_yetkili_unvani.GestureRecognizers.Add(tapGestureRecognizer);
                Grid.SetRow(l_yetkili_unvani, satirsayisi);
                Grid.SetColumn(l_yetkili_unvani, 1);
                pn_icerik.Children.Add(l_yetkili_unvani);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Contact mobile row, gated by "YeniCariGormeYetkiliCepTelefonu". Its default is in
            // mye_cep_telno. This is a separate control from e_cep_tel in the main section.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliCepTelefonu")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_cep_telefonu + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_yetkili_cep_telefonu = new Entry();
                e_yetkili_cep_telefonu.Margin = form_margin;
                e_yetkili_cep_telefonu.HorizontalOptions = form_hor;
                e_yetkili_cep_telefonu.VerticalOptions = form_ver;
                e_yetkili_cep_telefonu.Text = "";
                e_yetkili_cep_telefonu.Placeholder = AppResource.genel_cep_telefonu;
                e_yetkili_cep_telefonu.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_yetkili_cep_telefonu.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliCepTelefonu")._GetBoolean)
                {
                    e_yetkili_cep_telefonu.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_yetkili_cep_telefonu.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_yetkili_cep_telefonu.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_yetkili_cep_telefonu, satirsayisi);
                Grid.SetColumn(e_yetkili_cep_telefonu, 1);
                pn_icerik.Children.Add(e_yetkili_cep_telefonu);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // Contact email row, gated by "YeniCariGormeYetkiliEMailAdresi". It uses the same
            // genel_eposta title as the main email row, and its default is in mye_email_adres.
            if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGormeYetkiliEMailAdresi")._GetBoolean)
            {
                pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = form_row_boyut });
                Label l_evrakno = new Label() { InputTransparent = true, Margin = formlabel_margin, Text = AppResource.genel_eposta + " : ", HorizontalTextAlignment = formlabel_yatay, VerticalTextAlignment = formlabel_dikey, FontSize = formlabel_font, FontAttributes = formlabel_font_style };
                if (gri_cizgi)
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_mavi;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_mavi;
                }
                else
                {
                    l_evrakno.TextColor = formlabel_yazi_renk_gri;
                    l_evrakno.BackgroundColor = formlabel_arka_renk_gri;
                }
                Grid.SetRow(l_evrakno, satirsayisi);
                Grid.SetColumn(l_evrakno, 0);
                pn_icerik.Children.Add(l_evrakno);

                e_yetkili_email_adresi = new Entry();
                e_yetkili_email_adresi.Margin = form_margin;
                e_yetkili_email_adresi.HorizontalOptions = form_hor;
                e_yetkili_email_adresi.VerticalOptions = form_ver;
                e_yetkili_email_adresi.Text = "";
                e_yetkili_email_adresi.Placeholder = AppResource.genel_eposta;
                e_yetkili_email_adresi.PlaceholderColor = Color.FromRgb(200, 200, 200);
                if (AppBase.KullaniciParametreleri._GetParametre("YeniCariGirislerBuyukKarakterOlsun")._GetBoolean)
                {
                    e_yetkili_email_adresi.Keyboard = Keyboard.Create(KeyboardFlags.CapitalizeCharacter);
                }
                if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliEMailAdresi")._GetBoolean)
                {
                    e_yetkili_email_adresi.IsEnabled = false;
                }
                if (gri_cizgi)
                {
                    e_yetkili_email_adresi.BackgroundColor = form_arka_renk_mavi;
                }
                else
                {
                    e_yetkili_email_adresi.BackgroundColor = form_arka_renk_gri;
                }
                Grid.SetRow(e_yetkili_email_adresi, satirsayisi);
                Grid.SetColumn(e_yetkili_email_adresi, 1);
                pn_icerik.Children.Add(e_yetkili_email_adresi);
                if (gri_cizgi)
                {
                    gri_cizgi = false;
                }
                else
                {
                    gri_cizgi = true;
                }
                satirsayisi++;
            }
            // The button row is twice the height of a field row, 2 × 50 = 100 units. It is always
            // added, so the form ends in a save button even when every field is hidden.
            pn_icerik.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(form_row_boyut.Value * 2, GridUnitType.Absolute) });
            //Butonlar
            b_onay = new Button();
            // The save button is created in every case and wired to B_onay_Clicked.
            b_onay.Text = AppResource.genel_kaydet;
            b_onay.Margin = new Thickness(0, 5, 0, 5);
            b_onay.Clicked += B_onay_Clicked;
            // The style is looked up by key in the application resources. "as Style" gives null
            // when that resource is not a Style, which leaves the button with its default look.
            b_onay.Style = Application.Current.Resources["buttonStyle"] as Style;

            // The button goes into the row just defined, index satirsayisi, which was added for
            // it.
            Grid.SetRow(b_onay, satirsayisi);
            Grid.SetColumn(b_onay, 0);
            // The button spans both columns and has 5 units of space above and below within its
            // 100-unit row.
            Grid.SetColumnSpan(b_onay, 2);
            pn_icerik.Children.Add(b_onay);

            if (gri_cizgi)
            {
                gri_cizgi = false;
            }
            else
            {
                gri_cizgi = true;
            }
            satirsayisi++;
            // The grid becomes the scroll view's content only after every row is in place.
            pn_detay.Content = pn_icerik;
            // The scroll view is added to s_ana, a container this constructor uses but does not
            // create.
            s_ana.Children.Add(pn_detay);

            // EkranGuncelle is called last, after every control that will exist has been created.
            // Controls for hidden rows are still null at this point.
            EkranGuncelle();
        }
    }
}
