/*
 * Shows a popup for choosing a report date range, either as a named period or as start and end
 * dates set through hidden date pickers. The constructor only stores the host page, the host
 * layout, the initial period kind and the initial dates. Show then loads the XAML, builds a
 * three-row grid of caption and value label pairs, computes the range with TarihAyarla and
 * attaches the popup to the host layout. Tapping the period row opens a nested list popup, and the
 * chosen entry is mapped back to enum_tarih_cinsi before TarihAyarla recomputes both dates.
 * Tapping a date row opens the matching picker, and picking a date switches the kind to
 * ozel_tarih. The continue button raises OnRaporBaslangicBitisTarihiSelected with the shared
 * _baslangic_tarihi and _bitis_tarihi fields.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Rapor.Genel;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
    public partial class RaporBaslangicBitisTarihiSecimi : PopupGorunumBase
    {
        /// <summary>
        /// Both pickers stay invisible. Tapping a date label focuses one of them to open the date
        /// dialog, and its DateSelected handler writes the result back into the range fields.
        /// </summary>
        DatePicker dp_baslangis_tarihi;
        DatePicker dp_bitis_tarihi;
        /// <summary>
        /// These value labels sit in the right-hand column. They are kept as fields so that the
        /// selection handlers can rewrite their text after Show has built them.
        /// </summary>
        Label l_tarih_cinsi;
        Label l_baslangic_tarihi;
        Label l_bitis_tarihi;

        /// <summary>
        /// The current range, shared by every handler. The end value is moved to late in its day
        /// when it comes from the end picker and for most computed periods.
        /// </summary>
        DateTime _baslangic_tarihi;
        DateTime _bitis_tarihi;
        /// <summary>
        /// The selected period kind. TarihAyarla reads it to derive both dates, and any manual date
        /// pick resets it to ozel_tarih.
        /// </summary>
        enum_tarih_cinsi _tarih_cinsi;

        /// <summary>
        /// Raised with the nested list popup just before that popup is shown, so the host can track
        /// it. OnClosePopup is raised when the nested popup is cancelled or a choice is made in it.
        /// </summary>
        public event SetPopupHandler OnOpenPopup;
        public delegate void SetPopupHandler(PopupGorunumBase view);

        public event ClosePopupHandler OnClosePopup;
        public delegate void ClosePopupHandler();

        /// <summary>
        /// Raised by the continue button with the current start and end dates. The popup does not
        /// close itself when this is raised.
        /// </summary>
        public delegate void RaporBaslangicBitisTarihiSecimiHandler(RaporBaslangicBitisTarihiSecimi sender, DateTime baslangic, DateTime bitis);
        public event RaporBaslangicBitisTarihiSecimiHandler OnRaporBaslangicBitisTarihiSelected;

        /// <summary>
        /// Only stores the arguments. No controls exist until Show runs InitializeComponent, so the
        /// label and picker fields are null before then.
        /// </summary>
        public RaporBaslangicBitisTarihiSecimi(ContentPage parent_page, AbsoluteLayout parent_view, enum_tarih_cinsi tarih_cinsi,DateTime baslangic_tarihi,DateTime bitis_tarihi)
        {
            _parent_page = parent_page;
            _parent_view = parent_view;

            _baslangic_tarihi = baslangic_tarihi;
            _bitis_tarihi = bitis_tarihi;
            _tarih_cinsi = tarih_cinsi;
        }

        public void Show()
        {
            // InitializeComponent runs in Show rather than in the constructor. The XAML elements
            // v_navigasyon, b_rapor_olustur, anayapi, scroll_view and s_hersey can therefore be
            // used only from this point on.
            InitializeComponent();

            v_navigasyon._BaslikText = AppResource.genel_tarih_secimi;
            v_navigasyon._MultiSelect = false;
            v_navigasyon._FilitrelemeGoster = false;
            v_navigasyon._AramaGoster = false;
            v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
            v_navigasyon.OnBaslikClicked += V_navigasyon_OnBaslikClicked;
            b_rapor_olustur.Text = AppResource.genel_devam;

            #region GRID YAPISININ OLUSTURULMASI                         /// YAPI BASLANGIC


            // The grid has two columns: a fixed 120-unit column for captions and a star column
            // that takes the remaining width for the tappable values.
            Grid grid = new Grid
            {
                ColumnSpacing = 0,
                RowSpacing = 1,
                Margin = new Thickness(0, 0, 0, 0),
                RowDefinitions = new RowDefinitionCollection(),
                ColumnDefinitions = new ColumnDefinitionCollection()
            };

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // RowIndex places each caption and value pair in the next row. Secili flips after
            // every row so that rows alternate background colours, and it starts false, so the
            // first row uses the unselected colours.
            int RowIndex = 0;
            bool Secili = false;


            // Runs before the labels are built, so the value labels show the range derived from
            // the initial kind. With ozel_tarih, the constructor dates pass through unchanged.
            TarihAyarla();

            #endregion
            #region LABEL ADRESLERIN OLUSTURULMASI
            GridLength Yukseklik = new GridLength(50, GridUnitType.Absolute);

            // The text colours are the same for both states. Only the backgrounds differ between
            // alternating rows.
            Color RenkSecilmisSatirText = Color.FromHex("#101010");
            Color RenkSecilmisSatir = Color.FromHex("#E9E9E9");
            Color RenkSecilmemisSatirText = Color.FromHex("#101010");
            Color RenkSecilmemisSatir = Color.FromHex("#F0F0F0");
            Color RenkSecilmisSatirDeger = Color.FromHex("#005d8d");
            Color RenkSecilmemisSatirDeger = Color.FromHex("#005d8d");

            {
                // The pickers are added to anayapi rather than to the grid. This lets Focus open
                // their dialog while the pickers themselves stay hidden.
                dp_baslangis_tarihi = new DatePicker { IsVisible = false };
                dp_bitis_tarihi = new DatePicker { IsVisible = false };

                dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
                dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;

                anayapi.Children.Add(dp_baslangis_tarihi);
                anayapi.Children.Add(dp_bitis_tarihi);

            }

            #endregion
            #region DETAY SAHASINDAKI LABELLARIN OLUSTURULUYOR                    /// YAPI BASLANGIC


            RowDefinition Rowlbl0 = new RowDefinition { Height = Yukseklik };

            grid.RowDefinitions.Add(Rowlbl0);

            {
                // The caption is InputTransparent, so taps on it do nothing. Only the value label
                // in column 1 carries a tap recognizer.
                Label l_tarih = new Label();
                l_tarih.InputTransparent = true;
                l_tarih.Margin = new Thickness(0, 0, 0, 0);
                l_tarih.Text = AppResource.genel_tarih + " : ";
                l_tarih.HorizontalTextAlignment = TextAlignment.End;
                l_tarih.VerticalTextAlignment = TextAlignment.Center;
                l_tarih.FontSize = 14;
                l_tarih.FontAttributes = FontAttributes.Italic;

                if (Secili)
                {
                    l_tarih.TextColor = RenkSecilmisSatirText;
                    l_tarih.BackgroundColor = RenkSecilmisSatir;
                }
                else
                {
                    l_tarih.TextColor = RenkSecilmemisSatirText;
                    l_tarih.BackgroundColor = RenkSecilmemisSatir;
                }

                Grid.SetRow(l_tarih, RowIndex);
                Grid.SetColumn(l_tarih, 0);
                grid.Children.Add(l_tarih);
            }

            l_tarih_cinsi = new Label();
            l_tarih_cinsi.Margin = new Thickness(0, 0, 0, 0);
            l_tarih_cinsi.HorizontalTextAlignment = TextAlignment.Start;
            l_tarih_cinsi.VerticalTextAlignment = TextAlignment.Center;
            l_tarih_cinsi.FontSize = 14;
            l_tarih_cinsi.FontAttributes = FontAttributes.Bold;

            if (Secili)
            {
                l_tarih_cinsi.TextColor = RenkSecilmisSatirDeger;
                l_tarih_cinsi.BackgroundColor = RenkSecilmisSatir;

            }
            else
            {
                l_tarih_cinsi.TextColor = RenkSecilmemisSatirDeger;
                l_tarih_cinsi.BackgroundColor = RenkSecilmemisSatir;
            }
            TapGestureRecognizer gestureRecognizer = new TapGestureRecognizer();
            gestureRecognizer.Tapped += Tarih_Cinsi_Tapped;
            l_tarih_cinsi.GestureRecognizers.Add(gestureRecognizer);

            l_tarih_cinsi.Text = GetTarihCinsiString();

            Grid.SetRow(l_tarih_cinsi, RowIndex);
            Grid.SetColumn(l_tarih_cinsi, 1);
            grid.Children.Add(l_tarih_cinsi);

            // Trace of the alternation: the period row is built with false, the start row with
            // true and the end row with false again.
            if (Secili)
            {
                Secili = false;
            }
            else
            {
                Secili = true;
            }
            RowIndex += 1;



            #endregion
            #region SATIR1
            RowDefinition Row1 = new RowDefinition { Height = Yukseklik };

            grid.RowDefinitions.Add(Row1);

            {

                Label l_text = new Label();
                l_text.InputTransparent = true;
                l_text.Margin = new Thickness(0, 0, 0, 0);
                l_text.Text = AppResource.genel_baslangic_tarihi + " : ";
                l_text.HorizontalTextAlignment = TextAlignment.End;
                l_text.VerticalTextAlignment = TextAlignment.Center;
                l_text.FontSize = 14;
                l_text.FontAttributes = FontAttributes.Italic;

                if (Secili)
                {
                    l_text.TextColor = RenkSecilmisSatirText;
                    l_text.BackgroundColor = RenkSecilmisSatir;
                }
                else
                {
                    l_text.TextColor = RenkSecilmemisSatirText;
                    l_text.BackgroundColor = RenkSecilmemisSatir;
                }




                Grid.SetRow(l_text, RowIndex);
                Grid.SetColumn(l_text, 0);
                grid.Children.Add(l_text);
            }

            l_baslangic_tarihi = new Label();
            l_baslangic_tarihi.Margin = new Thickness(0, 0, 0, 0);
            l_baslangic_tarihi.HorizontalTextAlignment = TextAlignment.Start;
            l_baslangic_tarihi.VerticalTextAlignment = TextAlignment.Center;
            l_baslangic_tarihi.FontSize = 14;
            l_baslangic_tarihi.FontAttributes = FontAttributes.Bold;

            if (Secili)
            {
                l_baslangic_tarihi.TextColor = RenkSecilmisSatirDeger;
                l_baslangic_tarihi.BackgroundColor = RenkSecilmisSatir;

            }
            else
            {
                l_baslangic_tarihi.TextColor = RenkSecilmemisSatirDeger;
                l_baslangic_tarihi.BackgroundColor = RenkSecilmemisSatir;
            }
            TapGestureRecognizer gestureRecognizer1 = new TapGestureRecognizer();
            gestureRecognizer1.Tapped += Baslangic_Tarihi_Tapped;
            l_baslangic_tarihi.GestureRecognizers.Add(gestureRecognizer1);

            // The dd.MM.yyyy format shows only the date, so the time part of the range, such as
            // the end-of-day time on the end date, is never displayed.
            l_baslangic_tarihi.Text = _baslangic_tarihi.ToString("dd.MM.yyyy");


            Grid.SetRow(l_baslangic_tarihi, RowIndex);
            Grid.SetColumn(l_baslangic_tarihi, 1);
            grid.Children.Add(l_baslangic_tarihi);

            if (Secili)
            {
                Secili = false;
            }
            else
            {
                Secili = true;
            }
            RowIndex += 1;

            #endregion
            #region SATIR2
            RowDefinition Row2 = new RowDefinition { Height = Yukseklik };

            grid.RowDefinitions.Add(Row2);

            {

                Label l_text = new Label();
                l_text.InputTransparent = true;
                l_text.Margin = new Thickness(0, 0, 0, 0);
                l_text.Text = AppResource.genel_bitis_tarihi + " : ";
                l_text.HorizontalTextAlignment = TextAlignment.End;
                l_text.VerticalTextAlignment = TextAlignment.Center;
                l_text.FontSize = 14;
                l_text.FontAttributes = FontAttributes.Italic;

                if (Secili)
                {
                    l_text.TextColor = RenkSecilmisSatirText;
                    l_text.BackgroundColor = RenkSecilmisSatir;
                }
                else
                {
                    l_text.TextColor = RenkSecilmemisSatirText;
                    l_text.BackgroundColor = RenkSecilmemisSatir;
                }




                Grid.SetRow(l_text, RowIndex);
                Grid.SetColumn(l_text, 0);
                grid.Children.Add(l_text);
            }

            l_bitis_tarihi = new Label();
            l_bitis_tarihi.Margin = new Thickness(0, 0, 0, 0);
            l_bitis_tarihi.HorizontalTextAlignment = TextAlignment.Start;
            l_bitis_tarihi.VerticalTextAlignment = TextAlignment.Center;
            l_bitis_tarihi.FontSize = 14;
            l_bitis_tarihi.FontAttributes = FontAttributes.Bold;

            if (Secili)
            {
                l_bitis_tarihi.TextColor = RenkSecilmisSatirDeger;
                l_bitis_tarihi.BackgroundColor = RenkSecilmisSatir;

            }
            else
            {
                l_bitis_tarihi.TextColor = RenkSecilmemisSatirDeger;
                l_bitis_tarihi.BackgroundColor = RenkSecilmemisSatir;
            }
            TapGestureRecognizer gestureRecognizer2 = new TapGestureRecognizer();
            gestureRecognizer2.Tapped += Bitis_Tarihi_Tapped;
            l_bitis_tarihi.GestureRecognizers.Add(gestureRecognizer2);

            l_bitis_tarihi.Text = _bitis_tarihi.ToString("dd.MM.yyyy");


            Grid.SetRow(l_bitis_tarihi, RowIndex);
            Grid.SetColumn(l_bitis_tarihi, 1);
            grid.Children.Add(l_bitis_tarihi);

            if (Secili)
            {
                Secili = false;
            }
            else
            {
                Secili = true;
            }
            RowIndex += 1;
            #endregion
            #region GRID ADRESLERIN OLUSTURULMASI                   /// YAPI BASLANGIC

            // The grid goes inside the scroll view, so the rows can scroll when the popup is
            // shorter than the grid.
            scroll_view.Content = grid;


            #endregion
            #region EVENTLER

            b_rapor_olustur.Clicked += B_rapor_olustur_Clicked;
            EkranGuncelle();
            #endregion


            // The percentages become proportions: 98 / 100 = 0.98 of the host width and height.
            // Under AbsoluteLayoutFlags.All, the 0.5, 0.5 position centres the panel.
            double popup_width = 98;
            double popup_heght = 98;

            AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, popup_width / 100, popup_heght / 100));
            AbsoluteLayout.SetLayoutFlags(s_hersey, AbsoluteLayoutFlags.All);
            // The popup itself covers the whole host layout, with proportional bounds of 0, 0, 1,
            // 1. s_hersey is the visible 98% panel inside it.
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);


        }


        public void EkranGuncelle()
        {
        }

        /// <summary>
        /// Passes the fields exactly as they are. If nothing has subscribed, the tap has no effect.
        /// </summary>
        void B_rapor_olustur_Clicked(object sender, EventArgs e)
        {
            if (OnRaporBaslangicBitisTarihiSelected != null)
                OnRaporBaslangicBitisTarihiSelected(this,_baslangic_tarihi,_bitis_tarihi);
        }

        void Tarih_Cinsi_Tapped(object sender, EventArgs e)
        {
            GenelListSecimiSettings settings = new GenelListSecimiSettings();
            settings.secili_kodlar = "";
            settings.MultiSelect = false;
            settings.BaslikOzel = AppResource.genel_tarih_secimi;
            settings.liste = new List<GenelList>();

            // Each period name gets its list index as its Kod ("0", "1", …), which
            // TarihCinsi_OnItemSelected parses back. The index-to-enum switch there depends on
            // this list keeping the same order as its cases.
            List<string> list = RaporHelper.GetTarihCinsleriList();
            int list_sira = 0;
            foreach (string item in list)
            {
                settings.liste.Add(new GenelList(list_sira.ToString(), item));
                list_sira++;
            }
            settings.GenislikYuzdesi = 95;
            settings.YukseklikYuzdesi = 95;
            settings.AramaGoster = true;
            settings.KodGoster = false;
            GenelListSecimi secimview = new GenelListSecimi(_parent_page, _parent_view, settings);
            // The host is told about the nested popup before it is shown. Its handlers are
            // attached before Show, so a selection cannot arrive before they exist.
            OnOpenPopup(secimview);
            secimview.OnItemSelected += TarihCinsi_OnItemSelected;
            secimview.OnCancel += Secimview_OnCancel;
            secimview.Show();
        }

        /// <summary>
        /// Only raises OnClosePopup. _tarih_cinsi and both dates stay as they were.
        /// </summary>
        private void Secimview_OnCancel()
        {
            OnClosePopup();
        }

        /// <summary>
        /// The list runs in single-select mode, so SelectedItem[0] is the one chosen entry.
        /// </summary>
        void TarihCinsi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
            // The nested popup is taken off the host layout before the state changes.
            _parent_view.Children.Remove(sender);
            OnClosePopup();


            // Kod is the index string built in Tarih_Cinsi_Tapped. For example, the third entry
            // has Kod "2", which maps to dun. A code outside 0–18 matches no case and leaves
            // _tarih_cinsi unchanged.
            switch (Int32.Parse(SelectedItem[0].Kod))
            {
                case 0:
                    _tarih_cinsi = enum_tarih_cinsi.ozel_tarih;
                    break;
                case 1:
                    _tarih_cinsi = enum_tarih_cinsi.tum_zamanlar;
                    break;

                case 2:
                    _tarih_cinsi = enum_tarih_cinsi.dun;
                    break;
                case 3:
                    _tarih_cinsi = enum_tarih_cinsi.bugun;
                    break;
                case 4:
                    _tarih_cinsi = enum_tarih_cinsi.bu_hafta;
                    break;
                case 5:
                    _tarih_cinsi = enum_tarih_cinsi.bu_ay;
                    break;
                case 6:
                    _tarih_cinsi = enum_tarih_cinsi.bu_yil;
                    break;
                case 7:
                    _tarih_cinsi = enum_tarih_cinsi.gecen_hafta;
                    break;
                case 8:
                    _tarih_cinsi = enum_tarih_cinsi.gecen_ay;
                    break;
                case 9:
                    _tarih_cinsi = enum_tarih_cinsi.gecen_yil;
                    break;
                case 10:
                    _tarih_cinsi = enum_tarih_cinsi.son_3_ay;
                    break;
                case 11:
                    _tarih_cinsi = enum_tarih_cinsi.son_6_ay;
                    break;
                case 12:
                    _tarih_cinsi = enum_tarih_cinsi.son_12_ay;
                    break;
                case 13:
                    _tarih_cinsi = enum_tarih_cinsi.son_7_gun;
                    break;
                case 14:
                    _tarih_cinsi = enum_tarih_cinsi.son_15_gun;
                    break;
                case 15:
                    _tarih_cinsi = enum_tarih_cinsi.son_30_gun;
                    break;
                case 16:
                    _tarih_cinsi = enum_tarih_cinsi.son_60_gun;
                    break;
                case 17:
                    _tarih_cinsi = enum_tarih_cinsi.son_90_gun;
                    break;
                case 18:
                    _tarih_cinsi = enum_tarih_cinsi.son_365_gun;
                    break;
            }
            // Disposes the nested popup after use. Setting the parameter to null clears only the
            // local reference.
            sender.Dispose();
            sender = null;
            GC.Collect();
            // Must run after the switch. It recomputes both dates from the new kind and overwrites
            // any earlier manual picks, and then the three labels are refreshed from the fields.
            TarihAyarla();
            l_baslangic_tarihi.Text = _baslangic_tarihi.ToString("dd.MM.yyyy");
            l_bitis_tarihi.Text = _bitis_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = GetTarihCinsiString();
        }

        /// <summary>
        /// Maps the kind to display text, mostly from AppResource. tum_zamanlar and son_15_gun
        /// return fixed Turkish strings, and any value not listed returns an empty string.
        /// </summary>
        public string GetTarihCinsiString()
        {
            switch (_tarih_cinsi)
            {
                case enum_tarih_cinsi.ozel_tarih:
                    return AppResource.enum_tarih_cinsi_OzelTarih;
                case enum_tarih_cinsi.tum_zamanlar:
                    return "Tüm zamanlar";
                case enum_tarih_cinsi.dun:
                    return AppResource.enum_tarih_cinsi_Dun;
                case enum_tarih_cinsi.bugun:
                    return AppResource.enum_tarih_cinsi_Bugun;
                case enum_tarih_cinsi.bu_hafta:
                    return AppResource.enum_tarih_cinsi_BuHafta;
                case enum_tarih_cinsi.bu_ay:
                    return AppResource.enum_tarih_cinsi_BuAy;
                case enum_tarih_cinsi.bu_yil:
                    return AppResource.enum_tarih_cinsi_BuYil;
                case enum_tarih_cinsi.gecen_hafta:
                    return AppResource.enum_tarih_cinsi_GecenHafta;
                case enum_tarih_cinsi.gecen_ay:
                    return AppResource.enum_tarih_cinsi_GecenAy;
                case enum_tarih_cinsi.gecen_yil:
                    return AppResource.enum_tarih_cinsi_GecenYil;
                case enum_tarih_cinsi.son_3_ay:
                    return AppResource.enum_tarih_cinsi_Son3Ay;
                case enum_tarih_cinsi.son_6_ay:
                    return AppResource.enum_tarih_cinsi_Son6Ay;
                case enum_tarih_cinsi.son_12_ay:
                    return AppResource.enum_tarih_cinsi_Son12Ay;
                case enum_tarih_cinsi.son_7_gun:
                    return AppResource.enum_tarih_cinsi_Son7Gun;
                case enum_tarih_cinsi.son_30_gun:
                    return AppResource.enum_tarih_cinsi_Son30Gun;
                case enum_tarih_cinsi.son_15_gun:
                    return "Son 15 gün";
                case enum_tarih_cinsi.son_60_gun:
                    return AppResource.enum_tarih_cinsi_Son60Gun;
                case enum_tarih_cinsi.son_90_gun:
                    return AppResource.enum_tarih_cinsi_Son90Gun;
                case enum_tarih_cinsi.son_365_gun:
                    return AppResource.enum_tarih_cinsi_Son365Gun;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Overwrites both range fields from _tarih_cinsi and the current clock. Only ozel_tarih
        /// keeps the existing values. It is called from Show and after a period is chosen.
        /// </summary>
        public void TarihAyarla()
        {
            // Every variable starts at the current moment. A kind not listed in the switch
            // therefore sets both start and end to now.
            DateTime BeginDate = DateTime.Now;
            DateTime EndDate = DateTime.Now;
            DateTime SelectedDate = DateTime.Now;

            DateTime TodayDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
            // The end of today is midnight plus 23 h 59 min 59 s and 99 ms. Each
            // AddHours(23)…AddMilliseconds(99) chain below adds the same end-of-day offset.
            DateTime TodayLastDate = TodayDate.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);

            DateTime MonthsFirstDate = new DateTime(TodayDate.Year, TodayDate.Month, 1);
            // The first of next month minus one day is the last day of this month. In a 30-day
            // month, for example, this gives the 30th, which is then moved to the end-of-day time.
            DateTime MonthsLastDate = MonthsFirstDate.AddMonths(1).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);

            DateTime YearsFirstDate = new DateTime(TodayDate.Year, 1, 1);
            // This is one millisecond before next year starts, which is the last instant of 31
            // December of the current year.
            DateTime YearsLastDate = YearsFirstDate.AddYears(1).AddMilliseconds(-1);

            switch (_tarih_cinsi)
            {
                case enum_tarih_cinsi.ozel_tarih:
                    BeginDate = _baslangic_tarihi;
                    EndDate = _bitis_tarihi;
                    break;
                case enum_tarih_cinsi.tum_zamanlar:
                    // The range runs from ten years before the start of this year to the start of
                    // the year ten years ahead.
                    BeginDate = YearsFirstDate.AddYears(-10);
                    EndDate = YearsFirstDate.AddYears(10);
                    break;
                case enum_tarih_cinsi.dun:
                    BeginDate = TodayDate.AddDays(-1);
                    EndDate = TodayLastDate.AddDays(-1);
                    break;
                case enum_tarih_cinsi.bugun:
                    BeginDate = TodayDate;
                    // Both bugun and bu_hafta end at the current moment, not at the end of the
                    // day.
                    EndDate = SelectedDate;
                    break;
                case enum_tarih_cinsi.bu_hafta:
                    // Weeks start on Monday; see StartOfWeek for how the day is found.
                    BeginDate = StartOfWeek(TodayDate, DayOfWeek.Monday);
                    EndDate = SelectedDate;
                    break;
                case enum_tarih_cinsi.bu_ay:
                    BeginDate = MonthsFirstDate;
                    EndDate = MonthsLastDate;
                    break;
                case enum_tarih_cinsi.bu_yil:
                    BeginDate = YearsFirstDate;
                    EndDate = YearsLastDate;
                    break;
                case enum_tarih_cinsi.gecen_hafta:
                    // Last week runs from Monday to Sunday: from this week's Monday minus 7 days
                    // to the day before this week's Monday, at the end-of-day time.
                    BeginDate = StartOfWeek(TodayDate, DayOfWeek.Monday).AddDays(-7);
                    EndDate = StartOfWeek(TodayDate, DayOfWeek.Monday).AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                    break;
                case enum_tarih_cinsi.gecen_ay:
                    // Last month runs from the first of the previous month to the day before the
                    // first of this month.
                    BeginDate = MonthsFirstDate.AddMonths(-1);
                    EndDate = MonthsFirstDate.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                    break;
                case enum_tarih_cinsi.gecen_yil:
                    BeginDate = YearsFirstDate.AddYears(-1);
                    EndDate = YearsFirstDate.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
                    break;
                case enum_tarih_cinsi.son_3_ay:
                    // Month-based ranges include the current month. If the current month is month
                    // 5, AddMonths(-2) starts on the first of month 3, so the range covers months
                    // 3, 4 and 5 up to the end of today. The -5 and -11 offsets below likewise
                    // give 6 and 12 months.
                    BeginDate = MonthsFirstDate.AddMonths(-2);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_6_ay:
                    BeginDate = MonthsFirstDate.AddMonths(-5);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_12_ay:
                    BeginDate = MonthsFirstDate.AddMonths(-11);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_7_gun:
                    // Day counts include today: going back 6 days and counting today gives 7
                    // calendar days. The -14, -29, -59, -89 and -364 offsets follow the same rule.
                    BeginDate = TodayDate.AddDays(-6);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_15_gun:
                    BeginDate = TodayDate.AddDays(-14);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_30_gun:
                    BeginDate = TodayDate.AddDays(-29);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_60_gun:
                    BeginDate = TodayDate.AddDays(-59);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_90_gun:
                    BeginDate = TodayDate.AddDays(-89);
                    EndDate = TodayLastDate;
                    break;
                case enum_tarih_cinsi.son_365_gun:
                    BeginDate = TodayDate.AddDays(-364);
                    EndDate = TodayLastDate;
                    break;
            }

            _baslangic_tarihi = BeginDate;
            _bitis_tarihi = EndDate;
        }

        /// <summary>
        /// The handler is detached while Date is assigned, because changing Date raises
        /// DateSelected. Without this, merely opening the picker would switch the kind to
        /// ozel_tarih. The handler is then reattached, and Focus opens the dialog.
        /// </summary>
        void Baslangic_Tarihi_Tapped(object sender, EventArgs e)
        {
            dp_baslangis_tarihi.DateSelected -= baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Date = _baslangic_tarihi;
            dp_baslangis_tarihi.DateSelected += baslangis_tarihi_DateSelected;
            dp_baslangis_tarihi.Focus();
        }

        void Bitis_Tarihi_Tapped(object sender, EventArgs e)
        {
            dp_bitis_tarihi.DateSelected -= bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Date = _bitis_tarihi;
            dp_bitis_tarihi.DateSelected += bitis_tarihi_DateSelected;
            dp_bitis_tarihi.Focus();
        }

        private void baslangis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            // The start takes the picked date as it is. Any manual pick flips the kind to
            // ozel_tarih, so a later TarihAyarla keeps these dates.
            _baslangic_tarihi = e.NewDate;
            _tarih_cinsi = enum_tarih_cinsi.ozel_tarih;
            l_baslangic_tarihi.Text = _baslangic_tarihi.ToString("dd.MM.yyyy"); 
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }

        private void bitis_tarihi_DateSelected(object sender, DateChangedEventArgs e)
        {
            // The end is moved to the end-of-day time of the picked day, so that the whole picked
            // day falls inside the range.
            _bitis_tarihi = e.NewDate.Date.AddHours(23).AddMinutes(59).AddSeconds(59).AddMilliseconds(99);
            _tarih_cinsi = enum_tarih_cinsi.ozel_tarih;
            l_bitis_tarihi.Text = _bitis_tarihi.ToString("dd.MM.yyyy");
            l_tarih_cinsi.Text = AppResource.enum_tarih_cinsi_OzelTarih;
        }

        /// <summary>
        /// Cancelling from the navigation bar hides the popup without raising any event, so no
        /// dates are passed back.
        /// </summary>
        void V_navigasyon_OnVazgecClicked()
        {
            _Hide();
        }

        void V_navigasyon_OnBaslikClicked()
        {

        }

        /// <summary>
        /// Disposes and clears Popup when it is set, then forces a garbage collection. When Popup
        /// is null, the dispose step is skipped.
        /// </summary>
        void Popup_OnCancel()
        {
            if (Popup != null)
                Popup.Dispose();
            Popup = null;
            GC.Collect();
        }

        /// <summary>
        /// Shows an alert on the host page with a single button labelled AppResource.genel_tamam.
        /// </summary>
        public void HataGoster(string baslik, string text)
        {
            _parent_page.DisplayAlert(baslik, text, AppResource.genel_tamam);
        }

        /// <summary>
        /// Steps back to the most recent startOfWeek day, with DayOfWeek running from Sunday = 0 to
        /// Saturday = 6. For Wednesday, 3 − 1 = 2, so it goes back two days. For Sunday, 0 − 1 =
        /// −1, and adding 7 gives 6, so it goes back to the previous Monday. .Date then drops the
        /// time part.
        /// </summary>
        private static DateTime StartOfWeek(DateTime dt, DayOfWeek startOfWeek)
        {
            int diff = dt.DayOfWeek - startOfWeek;
            if (diff < 0)
            {
                diff += 7;
            }

            return dt.AddDays(-1 * diff).Date;
        }
    }
}
