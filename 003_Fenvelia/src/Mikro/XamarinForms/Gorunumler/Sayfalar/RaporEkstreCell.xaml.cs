/*
 * Fills one row of an account statement list from a CariHesapEkstre record: the date, the due date
 * with its distance in days from today, the document number and kind, the amount and running
 * balance, and the name of the counterparty account. The constructor stores the report's account
 * code and currency, then sets the localized caption labels once. Each time the binding context
 * changes, OnBindingContextChanged rewrites every value label, shows or hides the rows that do not
 * apply, and colors the background by row kind and sign of the amount.
 */
using System;
using Xamarin.Forms;
using Fenvelia.Mikro.CariHesapHareket;
using System.Globalization;
using Fenvelia.Mikro.Enumler;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Sayfalar
{
    public partial class RaporEkstreCell : ViewCell
    {
        /// <summary>
        /// Code of the account the statement is for, compared with each row's cha_kod to decide
        /// which side of the movement is the counterparty.
        /// </summary>
        string _hesap_kodu;
        /// <summary>
        /// Currency code whose Kur_sembol is appended to both the amount and the balance, so every
        /// row shows the same symbol whatever the row holds.
        /// </summary>
        int _doviz_cinsi;
        public RaporEkstreCell(string hesap_kodu,int doviz_cinsi)
        {
            _hesap_kodu = hesap_kodu;
            _doviz_cinsi = doviz_cinsi;

            InitializeComponent();

            l_baslik_tarih.Text = AppResource.genel_tarih + " : ";
            l_baslik_vade.Text = AppResource.genel_vade + " : ";
            l_baslik_evrak_no.Text = AppResource.evrak_seri_sira + " : ";
            l_baslik_evrak_cinsi.Text = AppResource.genel_evrak_cinsi + " : ";
            l_baslik_aciklama.Text = AppResource.genel_aciklama + " : ";

            l_baslik_karsi_hesap_cinsi.Text = "Karşı hesap cinsi : ";
            l_baslik_karsi_hesap.Text = "Karşı hesap : ";


            l_baslik_meblag.Text = AppResource.genel_meblag + " : ";
            l_baslik_bakiye.Text = AppResource.genel_bakiye + " : ";
        }
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // A direct cast, so a binding context of another type throws here; a null context
            // casts to null and the method then does nothing.
            CariHesapEkstre item = (CariHesapEkstre)BindingContext;

            if (item != null)
            {
                l_tarih.Text = item.cha_tarihi.ToString("dd.MM.yyyy");
                // Today at midnight, so the day count depends only on dates and not on the current
                // time of day.
                DateTime simdi = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                TimeSpan gecenzamansuresi = item.cha_vade - simdi;
                // Positive means the due date is ahead and negative means it has passed; for a due
                // date of 10.06 seen on 07.06 this gives 3. The cast drops any fraction toward
                // zero.
                int gelirMiGittiMi = (int)gecenzamansuresi.TotalDays;
                l_vade.Text = item.cha_vade.ToString("dd.MM.yyyy") + " (" + gelirMiGittiMi.ToString() + ")";
                l_evrakno.Text = item.cha_evrakno_seri + "-" + item.cha_evrakno_sira.ToString();

                l_evrakcinsi.Text = (item.cha_evrak_tip).EnumToLocalizedString();
                l_aciklama.Text = item.cha_aciklama;

                
                // The "N" format with tr-TR uses a dot for thousands, a comma for decimals and two
                // decimal places, so 1234.5 becomes "1.234,50".
                l_meblag.Text = item.meblag.ToString("N", new CultureInfo("tr-TR")) 
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_doviz_cinsi).Kur_sembol;

                l_bakiye.Text = item.bakiye.ToString("N", new CultureInfo("tr-TR")) 
                    + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(_doviz_cinsi).Kur_sembol;

                // Rows whose cha_aciklama is exactly "DEVİR" hide the date, document, due date and
                // counterparty rows and show only the description, amount and balance.
                if (item.cha_aciklama == "DEVİR")
                {
                    l_baslik_tarih.IsVisible = false;
                    l_tarih.IsVisible = false;
                    l_baslik_evrak_no.IsVisible = false;
                    l_evrakno.IsVisible = false;
                    l_baslik_evrak_cinsi.IsVisible = false;
                    l_evrakcinsi.IsVisible = false;
                    l_baslik_vade.IsVisible = false;
                    l_vade.IsVisible = false;
                    l_baslik_karsi_hesap_cinsi.IsVisible = false;
                    l_karsi_hesap_cinsi.IsVisible = false;
                    l_baslik_karsi_hesap.IsVisible = false;
                    l_karsi_hesap.IsVisible = false;
                }
                else
                {
                    // Every flag is set back to true because this cell can be bound again to
                    // another row, and labels hidden for an earlier "DEVİR" row would otherwise
                    // stay hidden.
                    l_baslik_tarih.IsVisible = true;
                    l_tarih.IsVisible = true;
                    l_baslik_evrak_no.IsVisible = true;
                    l_evrakno.IsVisible = true;
                    l_baslik_evrak_cinsi.IsVisible = true;
                    l_evrakcinsi.IsVisible = true;
                    l_baslik_vade.IsVisible = true;
                    l_vade.IsVisible = true;
                    l_baslik_karsi_hesap_cinsi.IsVisible = true;
                    l_karsi_hesap_cinsi.IsVisible = true;
                    l_baslik_karsi_hesap.IsVisible = true;
                    l_karsi_hesap.IsVisible = true;
                }

                
                enum_cha_cari_cins hangi_cinsten_karsi_hesap;
                string hangi_koddan_karsi_hesap;

                string karsi_hesap_ismi = "";
                
                // When the statement's account is the row's cari code, the counterparty is the
                // cash or service side; otherwise it is the row's own cari side.
                if (_hesap_kodu == item.cha_kod)
                {
                    hangi_cinsten_karsi_hesap = item.cha_kasa_hizmet;
                    hangi_koddan_karsi_hesap = item.cha_kasa_hizkod;
                }
                else
                {
                    hangi_cinsten_karsi_hesap = item.cha_cari_cins;
                    hangi_koddan_karsi_hesap = item.cha_kod;
                }
                l_karsi_hesap_cinsi.Text = hangi_cinsten_karsi_hesap.EnumToLocalizedString();

                // A cari counterparty with an empty code falls back to the endorsement cari code.
                if (hangi_cinsten_karsi_hesap == enum_cha_cari_cins.cari_hesap && hangi_koddan_karsi_hesap == "")
                {
                    hangi_koddan_karsi_hesap = item.cha_ciro_cari_kodu;
                }

                // A name is looked up only for bank, cari and cash kinds; any other kind, or an
                // empty code, leaves the name empty.
                if (hangi_koddan_karsi_hesap != "")
                {
                    switch (hangi_cinsten_karsi_hesap)
                    {
                        case enum_cha_cari_cins.banka_hesabi:
                            karsi_hesap_ismi = Bankalar.BankaSqlite.GetBanka(hangi_koddan_karsi_hesap).ban_ismi;
                            break;
                        case enum_cha_cari_cins.cari_hesap:
                            karsi_hesap_ismi = CariHesaplar.CariSqlite.GetCariUnvan1(hangi_koddan_karsi_hesap);
                            break;
                        case enum_cha_cari_cins.kasa_hesabi:
                            karsi_hesap_ismi = Kasalar.KasaSqlite.GetKasa(hangi_koddan_karsi_hesap).kas_isim;
                            break;
                    }
                }

                // "DEVİR" rows are gray, a positive amount is green, and zero or a negative amount
                // is red.
                if (item.cha_aciklama == "DEVİR")
                {
                    s_icerik.BackgroundColor = Color.FromRgb(170, 170, 170);
                }
                else
                    if (item.meblag > 0)
                    s_icerik.BackgroundColor = Color.FromRgb(186, 227, 147);
                else
                    s_icerik.BackgroundColor = Color.FromRgb(235, 95, 95);
                
                // Written even for hidden rows, giving for example "(K01) Main cash", or "() "
                // when no code was found.
                l_karsi_hesap.Text = "(" + hangi_koddan_karsi_hesap + ") " + karsi_hesap_ismi;
            }
        }
    }
}
