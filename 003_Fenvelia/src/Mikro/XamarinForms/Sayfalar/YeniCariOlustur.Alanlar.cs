using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YeniCariOlustur : ContentPage
    {
        Cari _yeni_cari;
        List<string> Kod_Prefixleri = new List<string>() { "120 ", "320 ", "153 ", "121 ", "500 ", "600 " };
        public PopupGorunumBase Popup = null;

        Picker p_kod;
        Entry e_kod;
        Entry e_unvan1;
        Entry e_unvan2;
        Entry e_vergi_dairesi;
        Entry e_vergi_no;
        Entry e_email;
        Entry e_cep_tel;
        Entry e_web_adresi;
        Entry e_adres1;
        Entry e_adres2;
        Entry e_posta_kodu;
        Entry e_ilce;
        Entry e_il;
        Entry e_tel_bolge_kodu;
        Entry e_tel_no1;
        Entry e_tel_no2;
        Entry e_faks_no;
        Entry e_ozel_not;
        Entry e_yetkili_adi;
        Entry e_yetkili_soyadi;
        Entry e_yetkili_cep_telefonu;
        Entry e_yetkili_email_adresi;
        Label l_dovizcinsi1;
        Label l_dovizcinsi2;
        Label l_dovizcinsi3;
        Label l_temsilci;
        Label l_grup;
        Label l_bolge;
        Label l_fiyat_listesi;
        Label l_iskonto_kodu;
        Label l_odeme_plani;
        Label l_giris_depo;
        Label l_cikis_depo;
        Label l_yetkili_unvani;
        Label l_hitap_sekli;
        Label l_sektor;
        Button b_onay;

#if YENICARI_ESKI_KURUCU // repeats YeniCariOlustur.xaml.cs's constructor, which builds the same form (prefix picker, currency labels) from the user's parameters
        public YeniCariOlustur()
        {
            InitializeComponent();

            p_kod.ItemsSource = Kod_Prefixleri;
            p_kod.SelectedIndex = 0;

            l_dovizcinsi1.Text = Sabitler.SISTEM_PARA_BIRIMI;
            l_dovizcinsi2.Text = Sabitler.SISTEM_PARA_BIRIMI;
            l_dovizcinsi3.Text = Sabitler.SISTEM_PARA_BIRIMI;
        }
#endif

#if YENICARI_ESKI_SURUM // another version of the page: OnSizeAllocated, OnAppearing, AlanlariDuzenle, Entry_TextChanged, OnDisappearing, b_onay_Clicked use Cihazlar, Tamsayilar, Sabitler, App and Cari fields (vergi_no, cari_adres1 ...) that stand nowhere; YeniCariOlustur.Onay's B_onay_Clicked saves the form
        double width, height;
        protected override void OnSizeAllocated(double width, double height)
        {
            try
            {
                this.width = width;
                this.height = height;

                base.OnSizeAllocated(width, height);

                // The root layout is sized to the whole page on each size change, such as
                // rotation.
                anayapi.WidthRequest = width;
                anayapi.HeightRequest = height;
            }
            catch (Exception ex) { Cihazlar.Bildirim.Cikti("Ekran Boyutlandırma Hatası - YeniCariOlustur! <" + ex.Message + "> <" + ex.InnerException + ">"); }
        }

        protected override void OnAppearing()
        {
            try
            {
            }
            catch (Exception ex) { Cihazlar.Bildirim.Cikti("YeniCariOlustur Açılış Hatası! <" + ex.Message + "> <" + ex.InnerException + ">"); }
        }

        private void AlanlariDuzenle()
        {
            try
            {
                _yeni_cari = new Cari();

                // Prefixes from the picker end in a space, as in "120 ", so all spaces are
                // removed; "120 0001" is saved as "1200001".
                _yeni_cari.cari_kod = e_kod.Text.Replace(" ", "");
                _yeni_cari.cari_unvan1 = e_unvan1.Text;
                _yeni_cari.cari_unvan2 = e_unvan2.Text;

                // Herhangi Birisinde Değer Var ise Sıfırlanmasın
                if (e_vergi_dairesi.Text.Length > 0) { _yeni_cari.vergi_dairesi = e_vergi_dairesi.Text; }

                // Vergi Numarası
                if (e_vergi_no.Text.Length > 0)
                {
                    _yeni_cari.vergi_no = e_vergi_no.Text;

                    // Kuruma Göre VKN ve TCKN Atanacak
                    if (e_vergi_no.Text.Length == 11) { _yeni_cari.tc_kimlik_no = e_vergi_no.Text; }
                    else { _yeni_cari.vergi_no = e_vergi_no.Text; }
                }

                _yeni_cari.cari_adres1 = e_adres1.Text;
                _yeni_cari.cari_adres2 = e_adres2.Text;
                _yeni_cari.cari_adres_il = e_il.Text;
                _yeni_cari.cari_adres_ilce = e_ilce.Text;

                // The country code is always 90, whatever the user enters.
                _yeni_cari.cari_tel_ulke_kodu = "90";
                // Parentheses and spaces are removed, so "(212)" is saved as "212".
                _yeni_cari.cari_tel_bolge_kodu = e_tel_bolge_kodu.Text.Replace("(", "").Replace(")", "").Replace(" ", "");
                _yeni_cari.cari_tel_no1 = e_tel_no1.Text;
                _yeni_cari.cari_tel_no2 = e_tel_no2.Text;

                // Cep Telefonu
                if (e_cep_tel.Text.Length > 0)
                {
                    // The mobile number is cut by fixed positions: characters 1–3 become the area
                    // code and the 7 characters from position 6 become the number, so the text
                    // must be at least 13 characters long or Substring throws and the catch below
                    // skips every later field.
                    _yeni_cari.cari_e_islem_cep_bolge_kodu = e_cep_tel.Text.Substring(1, 3);
                    _yeni_cari.cari_e_islem_cep_telefonu = e_cep_tel.Text.Substring(6, 7).Replace(" ", "");
                }

                _yeni_cari.cari_e_islem_adresi = e_email.Text;

                // Cari Döviz Cinsi
                int? index1 = Sabitler.DOVIZCINSLERI.IndexOf(l_dovizcinsi1.Text);
                // IndexOf gives -1 for a currency not in the list; index 0 is used instead so the
                // record always gets a valid currency kind.
                _yeni_cari.cari_doviz_cinsi = index1 == -1 ? 0 : index1; // Listede Bulunmuyorsa Hata Almamak için Varsayılan Değer Atadık

                _yeni_cari.cari_temsilci_kod = l_temsilci.Text;
                // int.Parse throws on empty or non-numeric label text; any throw here leaves every
                // later field of the record unset, because the single catch ends the method.
                _yeni_cari.grup_id = int.Parse(l_grup.Text);
                _yeni_cari.cari_bolge_kodu = l_bolge.Text;
                _yeni_cari.fiyat_liste_no = int.Parse(l_fiyat_listesi.Text);
                _yeni_cari.cari_iskonto_kod = l_iskonto_kodu.Text;
                _yeni_cari.vade_tarih_baz = int.Parse(l_odeme_plani.Text);
                _yeni_cari.cari_gir_depo_no = int.Parse(l_giris_depo.Text);
                _yeni_cari.cari_cikis_depo_no = int.Parse(l_cikis_depo.Text);
                _yeni_cari.yetkili_cep_telefonu = e_yetkili_cep_telefonu.Text;
                _yeni_cari.yetkili_e_islem_adresi = e_yetkili_email_adresi.Text;
                _yeni_cari.cari_sektor_kodu = l_sektor.Text;
            }
            catch (Exception ex) { Cihazlar.Bildirim.Cikti("YeniCariOlustur AlanlariDuzenle Hatası! <" + ex.Message + "> <" + ex.InnerException + ">"); }
        }

        private void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                Entry entry = ((Entry)sender);
                string text = entry.Text;

                if (entry == e_kod)
                {
                    // Above 10 characters the text is cleaned and rewritten; setting Text raises
                    // this handler again, so the rewritten value must stay within the limit to
                    // avoid repeated warnings.
                    if (text.Length > 10)
                    {
                        e_kod.Text = Tamsayilar.GetPlain(Tamsayilar.GetSplit(text.Trim().Replace(" ", "")));
                        Cihazlar.Bildirim.Hata("Cari Kod Bilgisi 12 Haneden Fazla Olamaz!");
                    }
                }

                else if (entry == e_vergi_no)
                {
                    // Up to 11 characters are allowed, covering both the 10-digit tax number and
                    // the 11-digit personal ID.
                    if (text.Length > 11)
                    {
                        e_vergi_no.Text = Tamsayilar.GetPlain(Tamsayilar.GetSplit(text.Trim().Replace(" ", "")));
                        Cihazlar.Bildirim.Hata("Vergi Numarası 10 veya 11 Haneden Fazla Olamaz!");
                    }
                }
            }
            catch (Exception ex) { Cihazlar.Bildirim.Cikti("YeniCariOlustur KullaniciAdi Hatası! <" + ex.Message + ">"); }
        }

        protected override async void OnDisappearing()
        {
            try
            {
                base.OnDisappearing();

                // Nothing is saved unless a record object exists when the page closes.
                if (_yeni_cari != null)
                {
                    AlanlariDuzenle();

                    // Defaults are applied after the fields are filled and before the insert, so
                    // the stored row carries both.
                    _yeni_cari.CariVarsayilanGuncelle();
                    // The record is written before the caches are reloaded, so the reloaded lists
                    // contain it.
                    await App.Veritabani.InsertOrReplaceAllWithChildrenAsync(new List<Cari>() { _yeni_cari }, true);

                    // The customer, address and contact caches are all rebuilt because the insert
                    // with children can add rows to each table.
                    App.Veritabani.CARILER = await App.Veritabani.GetAllWithChildrenAsync<Cari>();
                    App.Veritabani.TUM_ADRESLER = await App.Veritabani.GetAllWithChildrenAsync<CariAdresBilgileri>();
                    App.Veritabani.TUM_ILETISIMLER = await App.Veritabani.GetAllWithChildrenAsync<CariIletisimBilgileri>();
                }
            }
            catch (Exception ex) { Cihazlar.Bildirim.Cikti("YeniCariOlustur OnDisappearing Hatası! <" + ex.Message + "> <" + ex.InnerException + ">"); }
        }

        private void b_onay_Clicked(object sender, EventArgs e)
        {
            try
            {
                // Yeni Kod Girilmemişse Sayfa Kapatılıyor.
                if (e_kod != null)
                {
                    // Closing needs a code longer than 3 characters and a first title longer than
                    // 2 characters, both after trimming; the pop starts OnDisappearing, which does
                    // the saving.
                    if (e_kod.Text.Trim().Length > 3 && e_unvan1.Text.Trim().Length > 2)
                    {
                        AlanlariDuzenle();
                        Navigation.PopAsync();
                    }
                    else { Cihazlar.Bildirim.Hata("Cari Kod Bilgisi En Az 4 Haneli Olmalıdır!"); }
                }
                else { Cihazlar.Bildirim.Mesaj("Cari Karta Kayıt Yapılmadan Bu Sayfadan Çıkılamaz."); }
            }
            catch (Exception ex) { Cihazlar.Bildirim.Cikti("YeniCariOlustur OnDisappearing Hatası! <" + ex.Message + ">"); }
        }
#endif
    }
}
