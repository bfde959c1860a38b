/*
 * Handles taps on the header fields of a document being entered: price list, payment plan,
 * responsibility centre, project, branch, company, delivery address and currency. Each tap handler
 * first runs its guards: a user right read from AppBase.KullaniciParametreleri, and for some
 * fields a check that the document has no lines or no applied promotion. It then builds a
 * selection popup, records it in _evrakgirisi.Popup, sends OnCancel to the page's shared
 * Popup_OnCancel and sends OnItemSelected to the matching handler in this file. Each selection
 * handler detaches the popup from _anayapi, clears _evrakgirisi.Popup, writes the choice into
 * _evrakgirisi._evrak through a Set method, disposes the popup and forces a garbage collection.
 * The payment-plan path adds codes -1 and -2, which open a second input (a date or a day count)
 * whose result is stored as a negative day count.
 */
using System;
using System.Collections.Generic;

using FFImageLoading.Forms;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.Firmalar;
using Fenvelia.Mikro.Projeler;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.SorumlulukMerkezleri;
using Fenvelia.Mikro.Subeler;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Essentials;
using Xamarin.Forms;
using ZXing.Net.Mobile.Forms;
using static Fenvelia.Mikro.Utility.VeriGirisiSettings;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
  public partial class EvrakGirisiDetay : ContentView
  {
    #region Event Delegates

    /// <summary>
    /// Price-list tap. The only guard is the user right; unlike the payment-plan and currency taps,
    /// it does not check whether the document already has lines.
    /// </summary>
    void Detayview_fiyatlistesi_OnTapped(object sender, EventArgs e)
    {
      // When the right is missing, a warning is shown and no popup is created, so nothing on the
      // document changes.
      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeFiyatListesi")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_fiyat_listesi_secimi,
        liste = FiyatListesiSqlite.GetFiyatListesiGenelList()
      };

      // Comma-separated list of codes to hide, each removed by exact string match. With "3,5",
      // items with Kod "3" and "5" are dropped. Tokens are not trimmed, so " 5" would match
      // nothing. An empty parameter gives one empty token, which removes only items whose Kod is
      // "".
      var str = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekFiyatListesiNolari")._GetString;
      foreach (var token in str.Split(','))
      {
        string Kod = token;
        settings.liste.RemoveAll(s => s.Kod == Kod);
      }

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      // The popup gets the page and the root layout; storing it in _evrakgirisi.Popup marks it as
      // the open popup until a selection handler sets that back to null.
      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(fiyatlistesi_OnItemSelected);
      // Cancelling is handled by the page's shared handler, so the cancel path never reaches the
      // selection handlers below.
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    /// <summary>
    /// Single-select, so only SelectedItem[0] is read. Its Kod is parsed as an int price-list
    /// number, and a non-numeric Kod would throw FormatException before the document is touched.
    /// </summary>
    void fiyatlistesi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      // The popup is removed from the layout and unregistered before the value is applied;
      // disposal comes last, after the document has been updated.
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      FiyatListesi fiyatListesi = FiyatListesiSqlite.GetFiyatListesi(int.Parse(SelectedItem[0].Kod));
      _evrakgirisi._evrak.SetFiyatListesi(fiyatListesi);

      // Setting sender to null changes only this parameter; the caller's reference to the popup is
      // unaffected.
      sender.Dispose();
      sender = null;

      // Every selection handler in this file ends the same way, with a forced full collection
      // after the popup is disposed.
      GC.Collect();
    }

    /// <summary>
    /// Payment-plan tap. The guards run in this order: the document has no lines, the user has the
    /// right, no promotion is applied. The first failing guard decides which warning is shown.
    /// </summary>
    void Detayview_odemeplani_OnTapped(object sender, EventArgs e)
    {
      if (_evrakgirisi._evrak.GetKalemSayisi() != 0)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeOdemePlani")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
        return;
      }

      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_odeme_plani_secimi,
        liste = new List<GenelList>()
      };
      // Three fixed entries come before the stored plans: "0" (cash), "-1" (pick a date) and "-2"
      // (enter a day count). odemeplani_OnItemSelected dispatches on these codes.
      settings.liste.Add(new GenelList("0", AppResource.genel_pesin));
      settings.liste.Add(new GenelList("-1", AppResource.genel_tarih_secimi));
      settings.liste.Add(new GenelList("-2", AppResource.genel_gun_sayisi_secimi));
      settings.liste.AddRange(OdemePlanlari.OdemePlaniSqlite.GetOdemePlaniGenelList());

      // Filtering also applies to the fixed entries, so listing "0", "-1" or "-2" in this
      // parameter hides the cash, date or day-count option.
      var str = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekOdemePlaniNolari")._GetString;
      foreach (var token in str.Split(','))
      {
        string Kod = token;
        settings.liste.RemoveAll(s => s.Kod == Kod);
      }

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(odemeplani_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void odemeplani_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      // -2 and -1 open a second input. Every other code, including 0 and the stored plan numbers,
      // goes straight to SetOdemePlani.
      int num = int.Parse(SelectedItem[0].Kod);
      switch (num)
      {
        // The day-count popup becomes the new _evrakgirisi.Popup. The list popup that raised this
        // event is still disposed after the switch.
        case -2:
          var settings = new VeriGirisiSettings
          {
            BaslikOzel = AppResource.genel_gun_sayisi,
            GenislikYuzdesi = 95.0,
            YukseklikYuzdesi = 30.0,
            TextSize = 16.0,
            VeriTipi = enum_VeriTipi.VeriTipiInt,
            DefaultDeger = 0
          };
          // The entered number comes back through odemeplanigun_OnChanged, which converts it to a
          // negative day count.
          var popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
          _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
          popup.OnChanged += new VeriGirisi.VeriGirisiHandler(odemeplanigun_OnChanged);
          popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
          popup.Show();
          break;
        case -1:
          // The hidden picker is created once, added to _anayapi and reused on later taps; its
          // DateSelected handler is detached while the date is reset below.
          if (dp_odemeplani == null)
          {
            dp_odemeplani = new DatePicker();
            dp_odemeplani.IsVisible = false;
            dp_odemeplani.DateSelected += new EventHandler<DateChangedEventArgs>(Dp_odemeplani_DateSelected);
            _anayapi.Children.Add(dp_odemeplani);
          }
          dp_odemeplani.DateSelected -= Dp_odemeplani_DateSelected;
          // The picker starts at the document date, so accepting it unchanged gives a difference
          // of 0 days, which is the same value as cash.
          dp_odemeplani.Date = _evrakgirisi._evrak.EvrakTarihi;
          dp_odemeplani.DateSelected += Dp_odemeplani_DateSelected;
          // Focusing the hidden picker starts date entry, and the chosen date arrives in
          // Dp_odemeplani_DateSelected.
          dp_odemeplani.Focus();
          break;
        default:
          _evrakgirisi._evrak.SetOdemePlani(num);
          break;
      }

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    void Dp_odemeplani_DateSelected(object sender, DateChangedEventArgs e)
    {
      // The plan is stored as minus the number of days between the chosen date and the document
      // date. Example: 30 days after the document date gives TotalDays 30, which becomes -30. An
      // earlier date is already negative and is kept as it is.
      var num = (e.NewDate - _evrakgirisi._evrak.EvrakTarihi).TotalDays;
      if (num > 0.0)
        num *= -1.0;
      // The cast truncates toward zero, so a fractional difference caused by a time part on
      // EvrakTarihi, such as -29.5, becomes -29.
      _evrakgirisi._evrak.SetOdemePlani((int)num);
    }

    void odemeplanigun_OnChanged(VeriGirisi sender, string Tag, object Veri)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      // Veri is unboxed as int, which matches the VeriTipiInt setting. An entry of 45 is stored as
      // -45, a negative entry is kept as it is, and 0 stays 0, which is the same as the cash code.
      int gun = (int)Veri;
      if (gun > 0)
        gun *= -1;

      _evrakgirisi._evrak.SetOdemePlani(gun);

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    /// <summary>
    /// Responsibility-centre tap, guarded by the user right and the promotion check but not by the
    /// line count.
    /// </summary>
    void Detayview_sorumlulukmerkezi_OnTapped(object sender, EventArgs e)
    {
      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSorumlulukMerkezi")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
        return;
      }

      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_sorumluluk_merkezi_secimi,
        liste = SorumlulukMerkeziSqlite.GetSorumlulukMerkeziGenelList("")
      };

      var str = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekSorumlulukMerkeziKodlari")._GetString;
      foreach (var token in str.Split(','))
      {
        string Kod = token;
        settings.liste.RemoveAll(s => s.Kod == Kod);
      }

      // The "none" entry with an empty Kod is inserted after filtering, so the hidden-code list
      // cannot remove it, not even through the empty token that an empty parameter produces.
      var genlist = new GenelList();
      genlist.Text = AppResource.genel_yok;
      genlist.Kod = "";
      settings.liste.Insert(0, genlist);

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(sorumlulukmerkezi_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void sorumlulukmerkezi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      string Kod = SelectedItem[0].Kod;

      // An empty Kod means "none" was chosen, and a new, unfilled object is passed to the
      // document; any other code is loaded from the database.
      SorumlulukMerkezi sorumlulukMerkezi = new SorumlulukMerkezi();
      if (Kod != "")
        sorumlulukMerkezi = SorumlulukMerkeziSqlite.GetSorumlulukMerkezi(Kod);

      _evrakgirisi._evrak.SetSorumlulukMerkezi(sorumlulukMerkezi);

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    /// <summary>
    /// Project tap, guarded the same way as the responsibility-centre tap.
    /// </summary>
    void Detayview_proje_OnTapped(object sender, EventArgs e)
    {
      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeProje")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
        return;
      }

      // The project list takes the document's customer code and a boolean parameter, which are
      // passed on to ProjeSqlite to decide whether the list is restricted by that customer.
      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_proje_secimi,
        liste = ProjeSqlite.GetProjeGenelList("", _evrakgirisi._evrak.cari.cari_kod, AppBase.KullaniciParametreleri._GetParametre("ProjelerCariKodaGoreListelensin")._GetBoolean)
      };

      var str = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekProjeKodlari")._GetString;
      foreach (var token in str.Split(','))
      {
        string Kod = token;
        settings.liste.RemoveAll(s => s.Kod == Kod);
      }

      var genlist = new GenelList();
      genlist.Text = AppResource.genel_yok;
      genlist.Kod = "";
      settings.liste.Insert(0, genlist);

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(proje_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void proje_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      string Kod = SelectedItem[0].Kod;

      // As with the responsibility centre, an empty Kod passes a new, unfilled Proje instead of
      // loading one from the database.
      Proje proje = new Proje();
      if (Kod != "")
        proje = ProjeSqlite.GetProje(Kod);

      _evrakgirisi._evrak.SetProje(proje);

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    /// <summary>
    /// Branch tap: there is no hidden-code filtering and no "none" entry, so the choice is always a
    /// branch number from the list.
    /// </summary>
    void Detayview_sube_OnTapped(object sender, EventArgs e)
    {
      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSubeNo")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
        return;
      }

      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_sube_secimi,
        liste = SubeSqlite.GetSubeGenelList()
      };

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(sube_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void sube_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      // The Kod is parsed as an int branch number and the branch is loaded from the database
      // before being set on the document.
      Sube sube = SubeSqlite.GetSube(int.Parse(SelectedItem[0].Kod));
      _evrakgirisi._evrak.SetSube(sube);

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    /// <summary>
    /// Company tap, with the same guards and list handling as the branch tap.
    /// </summary>
    void Detayview_firma_OnTapped(object sender, EventArgs e)
    {
      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeFirmaNo")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
        return;
      }

      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_firma_secimi,
        liste = FirmaSqlite.GetFirmaGenelList()
      };

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(firma_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void firma_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      // The company is loaded by the parsed int number and set on the document.
      Firma firma = FirmaSqlite.GetFirma(int.Parse(SelectedItem[0].Kod));
      _evrakgirisi._evrak.SetFirma(firma);

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    /// <summary>
    /// Delivery-address tap. After the user right, each check below applies to one document type
    /// only, pairing that type with its own parameter. Types without a matching check are not
    /// blocked here.
    /// </summary>
    void Detayview_cariadres_OnTapped(object sender, EventArgs e)
    {
      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeCariAdres")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      // For SIPARIS documents, VerilenTeklifMi decides which of the two parameters applies: false
      // uses this one, true uses the next.
      if (!AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisZiyaretDisiGirebilir")._GetBoolean &&
           !_evrakgirisi._evrak.VerilenTeklifMi && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SIPARIS)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifZiyaretDisiGirebilir")._GetBoolean &&
           _evrakgirisi._evrak.VerilenTeklifMi && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SIPARIS)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SIPARIS_PROFORMA)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SATIS)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALIS_IADE)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.SATIS_IADE)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.IRSALIYE)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("TahsilatMakbuzuZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.TAHSILATMAKBUZU)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALIS)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.evraktipi == Evraklar.enum_GenelEvrakTipleri.ALIS_IRSALIYE)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      var settings = new CariAdresSecimiSettings
      {
        MultiSelect = false,
        GenislikYuzdesi = 95.0,
        YukseklikYuzdesi = 95.0
      };

      // The address popup is built from the document's customer record, so only that customer's
      // addresses are offered.
      var popup = new CariAdresSecimi(_evrakgirisi, _anayapi, true, settings, _evrakgirisi._evrak.cari);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new CariAdresSecimi.CariAdresSecimiHandler(Cariadressecimi_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void Cariadressecimi_OnItemSelected(CariAdresSecimi sender, string Tag, List<CariAdres> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      // Only the selected address's number is stored on the document, not the whole address
      // record.
      _evrakgirisi._evrak.SetSevkAdresNo(SelectedItem[0].adr_adres_no);

      sender.Dispose();
      sender = null;

      GC.Collect();
    }

    /// <summary>
    /// Currency tap, guarded by the empty-document check and the user right but not by the
    /// promotion check.
    /// </summary>
    void Detayview_dovizcinsi_OnTapped(object sender, EventArgs e)
    {
      if (_evrakgirisi._evrak.GetKalemSayisi() != 0)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
        return;
      }

      if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDovizCinsi")._GetBoolean)
      {
        _evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
        return;
      }

      var settings = new GenelListSecimiSettings
      {
        secili_kodlar = "",
        MultiSelect = false,
        BaslikOzel = AppResource.evrakgirisi_cari_doviz_cinsi_secimi,
        liste = new List<GenelList>()
      };

      // The customer's first currency is always listed. cari_doviz_cinsi1 and cari_doviz_cinsi2
      // are added only when they are not 255. Example: values 0, 1, 255 give the list codes "0"
      // and "1".
      int cari_doviz_cinsi1 = _evrakgirisi._evrak.cari.cari_doviz_cinsi;
      string Text1 = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(cari_doviz_cinsi1).Kur_adi;
      settings.liste.Add(new GenelList(cari_doviz_cinsi1.ToString(), Text1));

      if (_evrakgirisi._evrak.cari.cari_doviz_cinsi1 != 255)
      {
        int cari_doviz_cinsi2 = _evrakgirisi._evrak.cari.cari_doviz_cinsi1;
        string Text2 = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(cari_doviz_cinsi2).Kur_adi;
        settings.liste.Add(new GenelList(cari_doviz_cinsi2.ToString(), Text2));
      }
      if (_evrakgirisi._evrak.cari.cari_doviz_cinsi2 != 255)
      {
        int cari_doviz_cinsi3 = _evrakgirisi._evrak.cari.cari_doviz_cinsi2;
        string Text3 = AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(cari_doviz_cinsi3).Kur_adi;
        settings.liste.Add(new GenelList(cari_doviz_cinsi3.ToString(), Text3));
      }

      settings.GenislikYuzdesi = 95.0;
      settings.YukseklikYuzdesi = 95.0;
      settings.AramaGoster = true;
      settings.KodGoster = true;

      var popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
      _evrakgirisi.Popup = (Gorunumler.Parcalar.PopupGorunumBase)popup;
      popup.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(dovizcinsi_OnItemSelected);
      popup.OnCancel += new PopupGorunumBase.CancelHandler(_evrakgirisi.Popup_OnCancel);
      popup.Show();
    }

    void dovizcinsi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
    {
      _anayapi.Children.Remove(sender);
      _evrakgirisi.Popup = null;

      int num = int.Parse(SelectedItem[0].Kod);
      // The chosen currency code is parsed, its rate is read using the DovizFiyatNo parameter, and
      // both are passed together to SetDovizCinsiveKur.
      _evrakgirisi._evrak.SetDovizCinsiveKur(num, Kurlar.KurSqlite.GetKur(num, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString));

      sender.Dispose();
      sender = null;

      GC.Collect();
    }
    #endregion
  }
}
