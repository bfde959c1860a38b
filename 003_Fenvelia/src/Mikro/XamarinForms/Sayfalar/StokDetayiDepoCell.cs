/*
 * Shows one stock item's quantities for one warehouse as a striped two-column list cell. The
 * constructor builds a grid: a header row across both columns, then a caption/value row for each
 * unit with a name, an always-present open-order row, and optional in-transit, colour/size hint
 * and shelf rows, depending on the stock record and user parameters. Value labels are kept as
 * fields and stay null when their row is not built. OnBindingContextChanged reads the bound
 * GenelList, parses its Kod as the warehouse number, queries StokSqlite and fills only the labels
 * that exist. The constructor therefore fixes the layout once, and each rebind only rewrites label
 * texts.
 */
using System;

using Xamarin.Forms;

using Fenvelia.Mikro;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Acr.UserDialogs;
using Fenvelia.Mikro.Lisans;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    /// <summary>
    /// A ViewCell whose row set is fixed per stock item at construction, while the warehouse it
    /// shows comes from BindingContext. The same cell can be rebound to another warehouse without
    /// rebuilding its grid.
    /// </summary>
    public class StokDetayiDepoCell : ViewCell
    {
        /// <summary>
        /// Stock record given to the constructor. Its unit names decide which rows exist. Its code,
        /// unit names and coefficients are read again on every rebind.
        /// </summary>
        Fenvelia.Mikro.Stoklar.Stok _stok;

        /// <summary>
        /// Root layout. It is built in the constructor and assigned to View as the last step.
        /// </summary>
        Grid anagrid;
        /// <summary>
        /// Header label spanning both columns. Its text is set only on binding.
        /// </summary>
        Label l_anabaslik;
        /// <summary>
        /// Value labels for units 1 to 4. Each is created only when the matching unit name is not
        /// "", so a null field means "no row" and is skipped during binding.
        /// </summary>
        Label l_miktar_birim1;
        Label l_miktar_birim2;
        Label l_miktar_birim3;
        Label l_miktar_birim4;
        /// <summary>
        /// Always created by the constructor, so it is never null when binding runs.
        /// </summary>
        Label l_aciksiparismiktari;
        /// <summary>
        /// Created only when the StokDetayiVerilenSiparisMiktariGoster parameter is true. Otherwise
        /// it stays null and the queried in-transit value is not shown.
        /// </summary>
        Label l_yoldakimallar;
        /// <summary>
        /// Created only for items with sto_renkDetayli or sto_bedenli_takip set. It holds fixed
        /// text and binding never writes to it.
        /// </summary>
        Label l_renk_beden_aciklama;
        /// <summary>
        /// Created only when RafTakibiAktif is on. Its text is filled on each rebind with shelf
        /// details or a license message.
        /// </summary>
        Label l_raf_aciklama;
        /// <summary>
        /// Fixed once in the constructor from a user parameter and passed to every GetDepoMiktar
        /// call. A later change to that parameter does not affect cells that already exist.
        /// </summary>
        bool OzetTablodanOku = false;
        public StokDetayiDepoCell(Fenvelia.Mikro.Stoklar.Stok stok)
        {
            _stok = stok;

            // Only a true boolean enables summary reading; any other value leaves it false.
            if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_STOK_HAREKETLERI_OZET")._GetBoolean == true)
                OzetTablodanOku = true;
            else
                OzetTablodanOku = false;

            // Rows are appended one by one below. Each block adds its RowDefinition before placing
            // labels at rowcount, so the row index and the row definition count stay in step.
            anagrid = new Grid();
            anagrid.ColumnSpacing = 0;
            anagrid.RowSpacing = 1;
            anagrid.Margin = new Thickness(0);
            anagrid.HorizontalOptions = LayoutOptions.Fill;
            anagrid.VerticalOptions = LayoutOptions.FillAndExpand;
            anagrid.RowDefinitions = new RowDefinitionCollection();
            anagrid.ColumnDefinitions = new ColumnDefinitionCollection();
            // Column 0 is a fixed 120-unit caption column. Column 1 takes all remaining width
            // through a single star share.
            anagrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            anagrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Index of the next grid row to fill. Each block that adds a row increments it once,
            // after placing its labels.
            int rowcount = 0;

            // Stripe toggle. Each row takes the first palette when this is false and the second
            // when it is true, then flips it. For example, with units 1 and 2 named, unit 1 gets
            // the first palette, unit 2 the second, and the open-order row the first again.
            bool alttaraf = false;

            // Header styling: a 25-unit-high row with light text on a dark background, centred and
            // spanning both columns.
            GridLength anabaslikheight = new GridLength(25, GridUnitType.Absolute);
            Color anabaslikToptextColor = Color.FromHex("#e2e2e2");
            Color anabaslikBackcolor = Color.FromHex("#4b2300");
            LayoutOptions anabaslikvaloptions = LayoutOptions.FillAndExpand;
            LayoutOptions anabaslikhalioptions = LayoutOptions.FillAndExpand;
            TextAlignment anabaslikHorizontalAlignment = TextAlignment.Center;
            TextAlignment anabaslikVerticalAlignment = TextAlignment.Center;
            double anabaslikfontsize = 16;
            int anabaslikColumnSpan = 2;

            // Every data row is a fixed 50 units high, so the cell height grows by 50 for each
            // optional row that is built.
            GridLength itemRowHeight = new GridLength(50, GridUnitType.Absolute);
            TextAlignment itemBaslikHorizontalAlignment = TextAlignment.End;
            TextAlignment itemBaslikVerticalAlignment = TextAlignment.Center;
            double itemBaslikfontsize = 14;
            Thickness itemBaslikPadding = new Thickness(0, 0, 0, 0);
            FontAttributes itemBaslikFontAttributes = FontAttributes.Italic;
            Color itemBaslikToptextColor = Color.FromHex("#101010");
            // Caption palettes: the text colour is the same in both, and only the background shade
            // (F0F0F0 vs E9E9E9) changes between stripes.
            Color itemBaslikBacktextColor = Color.FromHex("#F0F0F0");

            Color itemToptextColor = Color.FromHex("#101010");
            Color itemBacktextColor = Color.FromHex("#E9E9E9");
            TextAlignment itemHorizontalAlignment = TextAlignment.Start;
            TextAlignment itemVerticalAlignment = TextAlignment.Center;
            double itemfontsize = 14;
            Thickness itempadding = new Thickness(0, 0, 0, 0);
            FontAttributes itemFontAttributes = FontAttributes.Bold;
            // Value palettes follow the same pattern: blue text in both stripes, with only the
            // background alternating.
            Color itemBaslikToptextColor2 = Color.FromHex("#005d8d");
            Color itemBaslikBacktextColor2 = Color.FromHex("#F0F0F0");

            Color itemToptextColor2 = Color.FromHex("#005d8d");
            Color itemBacktextColor2 = Color.FromHex("#E9E9E9");

            // anabaslik
            anagrid.RowDefinitions.Add(new RowDefinition { Height = anabaslikheight });

            // Created without text. OnBindingContextChanged fills it from the bound GenelList.
            l_anabaslik = new Label()
            {
                TextColor = anabaslikToptextColor,
                BackgroundColor = anabaslikBackcolor,
                VerticalOptions = anabaslikvaloptions,
                HorizontalOptions = anabaslikhalioptions,
                HorizontalTextAlignment = anabaslikHorizontalAlignment,
                VerticalTextAlignment = anabaslikVerticalAlignment,
                FontSize = anabaslikfontsize
            };
            Grid.SetRow(l_anabaslik, rowcount);
            Grid.SetColumn(l_anabaslik, 0);
            // A span of 2 covers both defined columns, making the header a full-width band.
            Grid.SetColumnSpan(l_anabaslik, anabaslikColumnSpan);
            anagrid.Children.Add(l_anabaslik);

            rowcount++;

            // A unit row is built only when its name is not "". The same test repeats for units 2
            // to 4, and each row takes whichever stripe is current at that point.
            if (_stok.sto_birim1_ad != "")
            {
                anagrid.RowDefinitions.Add(new RowDefinition { Height = itemRowHeight });

                // Captions are InputTransparent, so touches on them pass through to the cell.
                Label l_ab1 = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = AppResource.stok_birim1 + " : ",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = itemBaslikFontAttributes

                };
                if (alttaraf == false)
                {
                    l_ab1.TextColor = itemBaslikToptextColor;
                    l_ab1.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_ab1.TextColor = itemToptextColor;
                    l_ab1.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_ab1, rowcount);
                Grid.SetColumn(l_ab1, 0);
                anagrid.Children.Add(l_ab1);

                // The value text stays empty until binding computes the quantity in this unit.
                l_miktar_birim1 = new Label()
                {
                    Margin = itempadding,
                    HorizontalTextAlignment = itemHorizontalAlignment,
                    VerticalTextAlignment = itemVerticalAlignment,
                    FontSize = itemfontsize,
                    FontAttributes = itemFontAttributes
                };
                if (alttaraf == false)
                {
                    l_miktar_birim1.TextColor = itemBaslikToptextColor2;
                    l_miktar_birim1.BackgroundColor = itemBaslikBacktextColor2;
                }
                else
                {
                    l_miktar_birim1.TextColor = itemToptextColor2;
                    l_miktar_birim1.BackgroundColor = itemBacktextColor2;
                }
                Grid.SetRow(l_miktar_birim1, rowcount);
                Grid.SetColumn(l_miktar_birim1, 1);
                anagrid.Children.Add(l_miktar_birim1);

                // Flip the stripe so the next row built uses the other palette.
                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }

            // Unit 2 row. Binding converts the base quantity with sto_birim2_katsayi for it.
            if (_stok.sto_birim2_ad != "")
            {
                anagrid.RowDefinitions.Add(new RowDefinition { Height = itemRowHeight });

                Label l_ab1 = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = AppResource.stok_birim2 + " : ",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = itemBaslikFontAttributes

                };
                if (alttaraf == false)
                {
                    l_ab1.TextColor = itemBaslikToptextColor;
                    l_ab1.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_ab1.TextColor = itemToptextColor;
                    l_ab1.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_ab1, rowcount);
                Grid.SetColumn(l_ab1, 0);
                anagrid.Children.Add(l_ab1);

                l_miktar_birim2 = new Label()
                {
                    Margin = itempadding,
                    HorizontalTextAlignment = itemHorizontalAlignment,
                    VerticalTextAlignment = itemVerticalAlignment,
                    FontSize = itemfontsize,
                    FontAttributes = itemFontAttributes
                };
                if (alttaraf == false)
                {
                    l_miktar_birim2.TextColor = itemBaslikToptextColor2;
                    l_miktar_birim2.BackgroundColor = itemBaslikBacktextColor2;
                }
                else
                {
                    l_miktar_birim2.TextColor = itemToptextColor2;
                    l_miktar_birim2.BackgroundColor = itemBacktextColor2;
                }
                Grid.SetRow(l_miktar_birim2, rowcount);
                Grid.SetColumn(l_miktar_birim2, 1);
                anagrid.Children.Add(l_miktar_birim2);

                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }

            // Unit 3 row, built only if this unit has a name. It is converted the same way as unit
            // 2, with its own coefficient.
            if (_stok.sto_birim3_ad != "")
            {
                anagrid.RowDefinitions.Add(new RowDefinition { Height = itemRowHeight });

                Label l_ab1 = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = AppResource.stok_birim3 + " : ",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = itemBaslikFontAttributes

                };
                if (alttaraf == false)
                {
                    l_ab1.TextColor = itemBaslikToptextColor;
                    l_ab1.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_ab1.TextColor = itemToptextColor;
                    l_ab1.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_ab1, rowcount);
                Grid.SetColumn(l_ab1, 0);
                anagrid.Children.Add(l_ab1);

                l_miktar_birim3 = new Label()
                {
                    Margin = itempadding,
                    HorizontalTextAlignment = itemHorizontalAlignment,
                    VerticalTextAlignment = itemVerticalAlignment,
                    FontSize = itemfontsize,
                    FontAttributes = itemFontAttributes
                };
                if (alttaraf == false)
                {
                    l_miktar_birim3.TextColor = itemBaslikToptextColor2;
                    l_miktar_birim3.BackgroundColor = itemBaslikBacktextColor2;
                }
                else
                {
                    l_miktar_birim3.TextColor = itemToptextColor2;
                    l_miktar_birim3.BackgroundColor = itemBacktextColor2;
                }
                Grid.SetRow(l_miktar_birim3, rowcount);
                Grid.SetColumn(l_miktar_birim3, 1);
                anagrid.Children.Add(l_miktar_birim3);

                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }

            // Unit 4 row, the last unit-driven row. Skipping it leaves l_miktar_birim4 null, so
            // binding writes nothing for it.
            if (_stok.sto_birim4_ad != "")
            {
                anagrid.RowDefinitions.Add(new RowDefinition { Height = itemRowHeight });

                Label l_ab1 = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = AppResource.stok_birim4 + " : ",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = itemBaslikFontAttributes

                };
                if (alttaraf == false)
                {
                    l_ab1.TextColor = itemBaslikToptextColor;
                    l_ab1.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_ab1.TextColor = itemToptextColor;
                    l_ab1.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_ab1, rowcount);
                Grid.SetColumn(l_ab1, 0);
                anagrid.Children.Add(l_ab1);

                l_miktar_birim4 = new Label()
                {
                    Margin = itempadding,
                    HorizontalTextAlignment = itemHorizontalAlignment,
                    VerticalTextAlignment = itemVerticalAlignment,
                    FontSize = itemfontsize,
                    FontAttributes = itemFontAttributes
                };
                if (alttaraf == false)
                {
                    l_miktar_birim4.TextColor = itemBaslikToptextColor2;
                    l_miktar_birim4.BackgroundColor = itemBaslikBacktextColor2;
                }
                else
                {
                    l_miktar_birim4.TextColor = itemToptextColor2;
                    l_miktar_birim4.BackgroundColor = itemBacktextColor2;
                }
                Grid.SetRow(l_miktar_birim4, rowcount);
                Grid.SetColumn(l_miktar_birim4, 1);
                anagrid.Children.Add(l_miktar_birim4);

                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }
            #region Açık Sipariş Miktarı
            // The open-order row has no condition, so it always follows the unit rows.
            anagrid.RowDefinitions.Add(new RowDefinition { Height = itemRowHeight });

            Label l_ab5 = new Label()
            {
                InputTransparent = true,
                Margin = itemBaslikPadding,
                Text = AppResource.siparis_acik_siparis_miktari + " : ",
                HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                VerticalTextAlignment = itemBaslikVerticalAlignment,
                FontSize = itemBaslikfontsize,
                FontAttributes = itemBaslikFontAttributes

            };
            if (alttaraf == false)
            {
                l_ab5.TextColor = itemBaslikToptextColor;
                l_ab5.BackgroundColor = itemBaslikBacktextColor;
            }
            else
            {
                l_ab5.TextColor = itemToptextColor;
                l_ab5.BackgroundColor = itemBacktextColor;
            }
            Grid.SetRow(l_ab5, rowcount);
            Grid.SetColumn(l_ab5, 0);
            anagrid.Children.Add(l_ab5);

            l_aciksiparismiktari = new Label()
            {
                Margin = itempadding,
                HorizontalTextAlignment = itemHorizontalAlignment,
                VerticalTextAlignment = itemVerticalAlignment,
                FontSize = itemfontsize,
                FontAttributes = itemFontAttributes
            };
            if (alttaraf == false)
            {
                l_aciksiparismiktari.TextColor = itemBaslikToptextColor2;
                l_aciksiparismiktari.BackgroundColor = itemBaslikBacktextColor2;
            }
            else
            {
                l_aciksiparismiktari.TextColor = itemToptextColor2;
                l_aciksiparismiktari.BackgroundColor = itemBacktextColor2;
            }
            Grid.SetRow(l_aciksiparismiktari, rowcount);
            Grid.SetColumn(l_aciksiparismiktari, 1);
            anagrid.Children.Add(l_aciksiparismiktari);

            if (alttaraf == true)
                alttaraf = false;
            else
                alttaraf = true;

            rowcount++;
            #endregion

            #region Yoldaki Mallar
            // The in-transit row exists only when this user parameter is true.
            if (AppBase.KullaniciParametreleri._GetParametre("StokDetayiVerilenSiparisMiktariGoster")._GetBoolean == true)
            {
                anagrid.RowDefinitions.Add(new RowDefinition { Height = itemRowHeight });

                Label l_ab4 = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = AppResource.stok_yoldaki_mallar + " : ",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = itemBaslikFontAttributes

                };
                if (alttaraf == false)
                {
                    l_ab4.TextColor = itemBaslikToptextColor;
                    l_ab4.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_ab4.TextColor = itemToptextColor;
                    l_ab4.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_ab4, rowcount);
                Grid.SetColumn(l_ab4, 0);
                anagrid.Children.Add(l_ab4);

                l_yoldakimallar = new Label()
                {
                    Margin = itempadding,
                    HorizontalTextAlignment = itemHorizontalAlignment,
                    VerticalTextAlignment = itemVerticalAlignment,
                    FontSize = itemfontsize,
                    FontAttributes = itemFontAttributes
                };
                if (alttaraf == false)
                {
                    l_yoldakimallar.TextColor = itemBaslikToptextColor2;
                    l_yoldakimallar.BackgroundColor = itemBaslikBacktextColor2;
                }
                else
                {
                    l_yoldakimallar.TextColor = itemToptextColor2;
                    l_yoldakimallar.BackgroundColor = itemBacktextColor2;
                }
                Grid.SetRow(l_yoldakimallar, rowcount);
                Grid.SetColumn(l_yoldakimallar, 1);
                anagrid.Children.Add(l_yoldakimallar);

                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }
            #endregion

            #region Renk Beden Acıklama
            // A full-width hint row for colour- or size-tracked items. Its text is fixed here and
            // not localized through AppResource.
            if (_stok.sto_renkDetayli == true || _stok.sto_bedenli_takip == true)
            {
                // Builds a new GridLength with the same value and unit as itemRowHeight, so this
                // row is also 50 units high.
                anagrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(itemRowHeight.Value, GridUnitType.Absolute) });
                l_renk_beden_aciklama = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = "Renk/Beden detayı için ilgili depoyu seçiniz.",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = FontAttributes.Bold
                };
                if (alttaraf == false)
                {
                    l_renk_beden_aciklama.TextColor = itemBaslikToptextColor;
                    l_renk_beden_aciklama.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_renk_beden_aciklama.TextColor = itemToptextColor;
                    l_renk_beden_aciklama.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_renk_beden_aciklama, rowcount);
                Grid.SetColumn(l_renk_beden_aciklama, 0);
                Grid.SetColumnSpan(l_renk_beden_aciklama, 2);
                anagrid.Children.Add(l_renk_beden_aciklama);

                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }
            #endregion

            #region Raf Açıklama
            // The shelf row exists only when RafTakibiAktif is on. Even then, binding may show a
            // license message instead of shelf data.
            if (AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean == true)
            {
                anagrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(itemRowHeight.Value, GridUnitType.Absolute) });
                // Starts empty. On each rebind it gets either the shelf list or the license error
                // text.
                l_raf_aciklama = new Label()
                {
                    InputTransparent = true,
                    Margin = itemBaslikPadding,
                    Text = "",
                    HorizontalTextAlignment = itemBaslikHorizontalAlignment,
                    VerticalTextAlignment = itemBaslikVerticalAlignment,
                    FontSize = itemBaslikfontsize,
                    FontAttributes = FontAttributes.Bold
                };
                if (alttaraf == false)
                {
                    l_raf_aciklama.TextColor = itemBaslikToptextColor;
                    l_raf_aciklama.BackgroundColor = itemBaslikBacktextColor;
                }
                else
                {
                    l_raf_aciklama.TextColor = itemToptextColor;
                    l_raf_aciklama.BackgroundColor = itemBacktextColor;
                }
                Grid.SetRow(l_raf_aciklama, rowcount);
                Grid.SetColumn(l_raf_aciklama, 0);
                Grid.SetColumnSpan(l_raf_aciklama, 2);
                anagrid.Children.Add(l_raf_aciklama);

                if (alttaraf == true)
                    alttaraf = false;
                else
                    alttaraf = true;

                rowcount++;
            }
            #endregion

            // Set only after every row is added, so the cell shows the complete layout.
            View = anagrid;
        }

        /// <summary>
        /// Runs whenever the cell is given a new BindingContext, for example when a list reuses it
        /// for another warehouse. Quantities are queried afresh each time. A context that is not a
        /// GenelList leaves all texts unchanged.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            GenelList genelList = BindingContext as GenelList;

            if (genelList != null)
            {
                if (l_anabaslik != null)
                {
                    // Kod "0" shows the text alone. Any other code is appended in parentheses:
                    // Text "Main" with Kod "3" gives "Main (3)".
                    if (genelList.Kod != "0")
                        l_anabaslik.Text = genelList.Text + " (" + genelList.Kod + ")";
                    else
                        l_anabaslik.Text = genelList.Text;
                }

                // Kod must be an integer string. int.Parse throws on empty or non-numeric input,
                // so every GenelList bound here needs a numeric Kod.
                int depo = int.Parse(genelList.Kod);

                // Base quantity in unit 1. The unit 2–4 values, the clamp and the display text
                // below are all derived from it.
                double miktarimiz = StokSqlite.GetDepoMiktar(_stok.sto_kod, depo, OzetTablodanOku);

                // Only warehouse code 0 gets this adjustment. Each entry in the comma-separated
                // ToplamDepoMiktarindanCikartilacakDepolar parameter is parsed and its quantity
                // subtracted. Example: base 100 and the parameter "2,5" with 30 and 10 give 60. An
                // empty entry, as from a trailing comma, makes int.Parse throw.
                if (depo == 0)
                {
                    string depolarim = AppBase.KullaniciParametreleri._GetParametre("ToplamDepoMiktarindanCikartilacakDepolar")._GetString;
                    if (depolarim != "")
                    {
                        string[] depos = depolarim.Split(',');

                        foreach (string adepo in depos)
                        {
                            double rafdakimiktar = StokSqlite.GetDepoMiktar(_stok.sto_kod, int.Parse(adepo), OzetTablodanOku);
                            miktarimiz = miktarimiz - rafdakimiktar;
                        }
                    }
                }

                // Negative results are shown as 0 only when DepoMiktarEksileriSifirGoster is true.
                // The clamp happens before unit conversion, so units 2–4 also show 0.
                if (miktarimiz < 0)
                {
                    if (AppBase.KullaniciParametreleri._GetParametre("DepoMiktarEksileriSifirGoster")._GetBoolean == true)
                        miktarimiz = 0;
                }

                // The default text is rounded to two decimals with current-culture ToString. A
                // DepoMiktarGosterimSekli other than "0" or "" replaces it with
                // GenelUtility.MiktariArtiliSekildeGoster output. This alternative format is
                // applied only to unit 1; units 2–4 always use plain rounding.
                string miktarimtext = Math.Round(miktarimiz, 2).ToString();
                string depomiktarGosterimsekli = AppBase.KullaniciParametreleri._GetParametre("DepoMiktarGosterimSekli")._GetString;
                if (depomiktarGosterimsekli != "0" && depomiktarGosterimsekli != "")
                {
                    miktarimtext = GenelUtility.MiktariArtiliSekildeGoster(miktarimiz, depomiktarGosterimsekli);
                }

                // Open-order and in-transit amounts use the raw warehouse code. The code-0
                // subtraction and the negative clamp do not apply to them.
                double aciksiparismiktari = StokSqlite.GetAcikSiparisMiktari(_stok.sto_kod, int.Parse(genelList.Kod));
                double yoldakimal = StokSqlite.GetYoldakiMalMiktari(_stok.sto_kod, int.Parse(genelList.Kod));

                if (l_miktar_birim1 != null)
                {
                    // Unit 1 text is the formatted base quantity followed by the unit name.
                    l_miktar_birim1.Text = miktarimtext + " " + _stok.sto_birim1_ad;
                }

                if (l_miktar_birim2 != null)
                {
                    double birim2 = 0.0;
                    string birim2text = "";
                    string birim2neki = "";

                    // A positive coefficient multiplies; any other value divides by its absolute
                    // value. Example: 24 with coefficient 12 gives 288 and the suffix "(1 unit1 =
                    // 12 unit2)". With -12 it gives 2 and "(1 unit2 = 12 unit1)". A coefficient of
                    // 0 takes the division path, and double division then yields Infinity or NaN
                    // rather than an exception.
                    if (_stok.sto_birim2_katsayi > 0)
                    {
                        birim2 = miktarimiz * Math.Abs(_stok.sto_birim2_katsayi);
                        birim2neki = " (1 " + _stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(_stok.sto_birim2_katsayi), 2).ToString() + " " + _stok.sto_birim2_ad + ")";
                    }
                    else
                    {
                        birim2 = miktarimiz / Math.Abs(_stok.sto_birim2_katsayi);
                        birim2neki = " (1 " + _stok.sto_birim2_ad + " = " + Math.Round(Math.Abs(_stok.sto_birim2_katsayi), 2).ToString() + " " + _stok.sto_birim1_ad + ")";
                    }
                    // The converted amount is rounded to two decimals, followed by the unit 2 name
                    // and the conversion suffix.
                    birim2text = Math.Round(birim2, 2).ToString() + " " + _stok.sto_birim2_ad + birim2neki;

                    l_miktar_birim2.Text = birim2text;
                }

                // Unit 3 uses the same sign rule with sto_birim3_katsayi and names unit 3 in the
                // suffix.
                if (l_miktar_birim3 != null)
                {
                    double birim3 = 0.0;
                    string birim3text = "";
                    string birim3neki = "";

                    if (_stok.sto_birim3_katsayi > 0)
                    {
                        birim3 = miktarimiz * Math.Abs(_stok.sto_birim3_katsayi);
                        birim3neki = " (1 " + _stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(_stok.sto_birim3_katsayi), 2).ToString() + " " + _stok.sto_birim3_ad + ")";
                    }
                    else
                    {
                        birim3 = miktarimiz / Math.Abs(_stok.sto_birim3_katsayi);
                        birim3neki = " (1 " + _stok.sto_birim3_ad + " = " + Math.Round(Math.Abs(_stok.sto_birim3_katsayi), 2).ToString() + " " + _stok.sto_birim1_ad + ")";
                    }
                    birim3text = Math.Round(birim3, 2).ToString() + " " + _stok.sto_birim3_ad + birim3neki;

                    l_miktar_birim3.Text = birim3text;
                }

                // Unit 4 applies the same multiply-or-divide rule with its own coefficient and
                // name.
                if (l_miktar_birim4 != null)
                {
                    double birim4 = 0.0;
                    string birim4text = "";
                    string birim4neki = "";

                    if (_stok.sto_birim4_katsayi > 0)
                    {
                        birim4 = miktarimiz * Math.Abs(_stok.sto_birim4_katsayi);
                        birim4neki = " (1 " + _stok.sto_birim1_ad + " = " + Math.Round(Math.Abs(_stok.sto_birim4_katsayi), 2).ToString() + " " + _stok.sto_birim4_ad + ")";
                    }
                    else
                    {
                        birim4 = miktarimiz / Math.Abs(_stok.sto_birim4_katsayi);
                        birim4neki = " (1 " + _stok.sto_birim4_ad + " = " + Math.Round(Math.Abs(_stok.sto_birim4_katsayi), 2).ToString() + " " + _stok.sto_birim1_ad + ")";
                    }
                    birim4text = Math.Round(birim4, 2).ToString() + " " + _stok.sto_birim4_ad + birim4neki;

                    l_miktar_birim4.Text = birim4text;
                }

                if (l_aciksiparismiktari != null)
                {
                    // Open-order and in-transit amounts are both rounded to two decimals and
                    // labelled with the unit 1 name, with no conversion.
                    l_aciksiparismiktari.Text = Math.Round(aciksiparismiktari, 2).ToString() + " " + _stok.sto_birim1_ad;
                }
                if (l_yoldakimallar != null)
                {
                    l_yoldakimallar.Text = Math.Round(yoldakimal, 2).ToString() + " " + _stok.sto_birim1_ad;
                }

                // The shelf label exists only when shelf tracking was on at construction. The
                // license is checked again on every rebind.
                if (l_raf_aciklama != null)
                {
                    if (LisansSqlite.LisansKontrol(enum_lisans.RafTakibi))
                    {
                        // Builds one line from the shelves returned for this warehouse code.
                        // curcomma is empty for the first entry, so commas appear only between
                        // entries.
                        string rafbilgileri = "BULUNDUĞU RAFLAR : ";
                        string curcomma = "";
                        foreach (GenelListDouble raf in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, depo))
                        {
                            // An empty shelf code is overwritten with "YOK" on the returned object
                            // before display.
                            if (raf.Kod == "")
                            {
                                raf.Kod = "YOK";
                            }
                            // Shelf amounts use plain ToString without rounding, unlike the other
                            // values. Example: A1 with 5 and an unnamed shelf with 2 give
                            // "BULUNDUĞU RAFLAR :  A1 : 5 unit, YOK : 2 unit".
                            rafbilgileri += curcomma + " " + raf.Kod + " : " + raf.Miktar.ToString() + " " + _stok.sto_birim1_ad;
                            curcomma = ",";
                        }
                        l_raf_aciklama.Text = rafbilgileri;
                    }
                    else
                    {
                        // Without the RafTakibi license the row shows the localized license error
                        // instead of shelf data.
                        l_raf_aciklama.Text = AppResource.guncelleme_lisans_hatasi;
                    }
                }
            }
        }
    }
}
