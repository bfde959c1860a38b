/*
 * Handles taps on the shipment and e-waybill detail fields of the document entry view, letting the
 * user change each field and writing the choice back onto _evrakgirisi._evrak. Each tap handler
 * first reads a boolean user parameter, and when it is false it shows the "no permission" warning
 * and returns. Picker popups (CariSecimi, GenelListSecimi, VeriGirisi) are built on _anayapi,
 * stored in _evrakgirisi.Popup and shown; cancel is routed to _evrakgirisi.Popup_OnCancel, while
 * each selection handler tears the popup down and applies the value. Date fields instead use
 * hidden DatePicker controls that are created on first tap and then reused.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariPersoneller;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.StokHareket;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Subeler;
using Fenvelia.Mikro.Siparis;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;


namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class EvrakGirisiDetay : ContentView
	{
		#region  - EIrsaliye Evrak Detaylari

		/// <summary>
		/// Reads only the first selected item, whose Kod must be an integer string: it is parsed
		/// and cast to enum_sth_eirs_senaryo, so Kod "3" becomes (enum_sth_eirs_senaryo)3. A
		/// non-numeric Kod makes int.Parse throw, and an empty list fails at index 0.
		/// </summary>
		void eirsaliyesenaryosecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)

		{
			// Every selection handler in this file follows the same teardown order: detach the
			// popup from _anayapi, clear _evrakgirisi.Popup, write the value to the document, then
			// dispose the popup and force a garbage collection.
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSenaryo((enum_sth_eirs_senaryo)int.Parse(SelectedItem[0].Kod));
			sender.Dispose();
			sender = null;
			GC.Collect();
		}


		/// <summary>
		/// The date picker is never shown as a visible control; calling Focus on the hidden picker
		/// is what brings up the date selection for the user.
		/// </summary>
		void OnMatbuBelgeTarihi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeMatbuTarihi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// The picker is created lazily on the first tap, subscribed once, and added to
			// _anayapi while hidden. Later taps reuse the same instance rather than adding another
			// one.
			if (dp_matbubelgetarihi == null)
			{
				dp_matbubelgetarihi = new DatePicker();
				dp_matbubelgetarihi.IsVisible = false;
				dp_matbubelgetarihi.DateSelected += matbubelgetarihi_DateSelected;
				this._anayapi.Children.Add(dp_matbubelgetarihi);
			}
			// The handler is detached before Date is set so that this programmatic assignment
			// cannot raise DateSelected and write the stored value back. It is re-attached before
			// Focus so that only the user's own pick reaches the document.
			dp_matbubelgetarihi.DateSelected -= matbubelgetarihi_DateSelected;
			// Seeds the picker with the document's current printed-document date, read from
			// GetEIrsaliyeDetaylari.
			dp_matbubelgetarihi.Date = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_matbu_tarih;
			dp_matbubelgetarihi.DateSelected += matbubelgetarihi_DateSelected;
			dp_matbubelgetarihi.Focus();
		}

		/// <summary>
		/// DateSelected fires only when the date changes, so choosing the same day as the seeded
		/// one writes nothing to the document.
		/// </summary>
		void matbubelgetarihi_DateSelected(object sender, DateChangedEventArgs e)
		{
			_evrakgirisi._evrak.SetEIrsaliyeMatbuBelgeTarihi(e.NewDate);
		}


		/// <summary>
		/// Uses the same hidden-picker pattern as the printed-document date, but with its own
		/// permission parameter and its own picker field, seeded from eir_bitis_zamani.
		/// </summary>
		void OnBitisZamani_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeBitisZamani")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			if (dp_bitiszamani == null)
			{
				dp_bitiszamani = new DatePicker();
				dp_bitiszamani.IsVisible = false;
				dp_bitiszamani.DateSelected += bitiszamani_DateSelected;
				this._anayapi.Children.Add(dp_bitiszamani);
			}
			dp_bitiszamani.DateSelected -= bitiszamani_DateSelected;
			dp_bitiszamani.Date = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_bitis_zamani;
			dp_bitiszamani.DateSelected += bitiszamani_DateSelected;
			dp_bitiszamani.Focus();
		}

		void bitiszamani_DateSelected(object sender, DateChangedEventArgs e)
		{
			// A Xamarin.Forms DatePicker holds a date only, so e.NewDate is midnight of the chosen
			// day and carries no time of day.
			_evrakgirisi._evrak.SetEIrsaliyeBitisZamani(e.NewDate);
		}

		/// <summary>
		/// Uses the same pattern again, with the HakDegistirebilmeBaslamaZamani permission and a
		/// picker seeded from eir_baslama_zamani.
		/// </summary>
		void OnBaslamaZamani_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeBaslamaZamani")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			if (dp_baslamazamani == null)
			{
				dp_baslamazamani = new DatePicker();
				dp_baslamazamani.IsVisible = false;
				dp_baslamazamani.DateSelected += baslamazamani_DateSelected;
				this._anayapi.Children.Add(dp_baslamazamani);
			}
			dp_baslamazamani.DateSelected -= baslamazamani_DateSelected;
			dp_baslamazamani.Date = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_baslama_zamani;
			dp_baslamazamani.DateSelected += baslamazamani_DateSelected;
			dp_baslamazamani.Focus();
		}

		void baslamazamani_DateSelected(object sender, DateChangedEventArgs e)
		{
			_evrakgirisi._evrak.SetEIrsaliyeBaslamaZamani(e.NewDate);
		}


		void OnAsilTeslimTarihi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAsilTeslimTarihi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			if (dp_asilteslimtarihi == null)
			{
				dp_asilteslimtarihi = new DatePicker();
				dp_asilteslimtarihi.IsVisible = false;
				dp_asilteslimtarihi.DateSelected += asilteslimtarihi_DateSelected;
				this._anayapi.Children.Add(dp_asilteslimtarihi);
			}
			dp_asilteslimtarihi.DateSelected -= asilteslimtarihi_DateSelected;
			// Unlike the other date fields, this picker is seeded with DateTime.Now rather than
			// the stored delivery date, so it always opens on today. If the user confirms today
			// unchanged, no DateSelected fires and nothing is written.
			dp_asilteslimtarihi.Date = DateTime.Now;
			dp_asilteslimtarihi.DateSelected += asilteslimtarihi_DateSelected;
			dp_asilteslimtarihi.Focus();
		}

		void asilteslimtarihi_DateSelected(object sender, DateChangedEventArgs e)
		{
			_evrakgirisi._evrak.SetEIrsaliyeTeslimTarihi(e.NewDate);
		}


		/// <summary>
		/// After the permission check, copies the customer-list defaults from user parameters,
		/// builds CariSecimiSettings from the display parameters, and opens a customer picker at
		/// 95% of the width and height. Enum.Parse throws if CariSecimiDefaultSecenek does not
		/// match an enum_CariListelemeSecenekleri name, and the sort-order integer is cast without
		/// a range check.
		/// </summary>
		void OnZincirBayi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeZincirBayi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// CariListelemeSecenek and CariListelemeAktifGrup are static on AppBase, so each
			// opening resets them to the user's defaults, overwriting whatever an earlier customer
			// picker left there.
			AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
			AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;
			CariSecimiSettings cssettings = new CariSecimiSettings();
			cssettings._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
			cssettings._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
			cssettings._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
			cssettings._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
			cssettings._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
			cssettings.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
			cssettings.GenislikYuzdesi = 95.0;
			cssettings.YukseklikYuzdesi = 95.0;
			CariSecimi cariselect = new CariSecimi(_evrakgirisi, this._anayapi, cssettings);
			_evrakgirisi.Popup = cariselect;
			cariselect.OnCariSelected += ZincirBayi_OnCariSelected;
			cariselect.OnCancel += _evrakgirisi.Popup_OnCancel;
			cariselect.Show();
		}
		/// <summary>
		/// Stores the chosen customer's cari_kod as the chain dealer code of the e-waybill.
		/// </summary>
		void ZincirBayi_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
		{
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeZincirBayi(SelectedItem.cari_kod);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}


		/// <summary>
		/// Follows the same flow as the chain dealer picker, with its own permission parameter; the
		/// chosen cari_kod goes to SetEIrsaliyeZincirToptanci.
		/// </summary>
		void OnZincirToptanci_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeZincirToptanci")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
			AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;
			CariSecimiSettings cssettings = new CariSecimiSettings();
			cssettings._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
			cssettings._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
			cssettings._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
			cssettings._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
			cssettings._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
			cssettings.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
			cssettings.GenislikYuzdesi = 95.0;
			cssettings.YukseklikYuzdesi = 95.0;
			CariSecimi cariselect = new CariSecimi(_evrakgirisi, this._anayapi, cssettings);
			_evrakgirisi.Popup = cariselect;
			cariselect.OnCariSelected += ZincirToptanci_OnCariSelected;
			cariselect.OnCancel += _evrakgirisi.Popup_OnCancel;
			cariselect.Show();
		}
		void ZincirToptanci_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
		{
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeZincirToptanci(SelectedItem.cari_kod);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}


		/// <summary>
		/// Follows the same customer-picker flow; here the selected customer's cari_kod becomes the
		/// carrier firm code.
		/// </summary>
		void OnTasiyiciFirmaKodu_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeTasiyiciFirmaKodu")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			AppBase.CariListelemeSecenek = (enum_CariListelemeSecenekleri)Enum.Parse(typeof(enum_CariListelemeSecenekleri), AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultSecenek")._GetString);
			AppBase.CariListelemeAktifGrup = AppBase.KullaniciParametreleri._GetParametre("CariSecimiDefaultAktifGrup")._GetString;
			CariSecimiSettings cssettings = new CariSecimiSettings();
			cssettings._KilitliCarileriKirmiziGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKilitlileriKirmiziGoster")._GetBoolean;
			cssettings._ListelemeCariBakiyeGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariBakiyeGoster")._GetBoolean;
			cssettings._EFaturaAktif = AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean;
			cssettings._ListelemeCariKoduGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariKoduGoster")._GetBoolean;
			cssettings._ListelemeCariIsmiGoster = AppBase.KullaniciParametreleri._GetParametre("ListelemeCariIsmiGoster")._GetBoolean;
			cssettings.SiralamaSekli = (CariSiralamaSekli)AppBase.KullaniciParametreleri._GetParametre("ListelemeCariSiralamaSekli")._GetInt;
			cssettings.GenislikYuzdesi = 95.0;
			cssettings.YukseklikYuzdesi = 95.0;
			CariSecimi cariselect = new CariSecimi(_evrakgirisi, this._anayapi, cssettings);
			_evrakgirisi.Popup = cariselect;
			cariselect.OnCariSelected += TasiyiciFirmaKodu_OnCariSelected;
			cariselect.OnCancel += _evrakgirisi.Popup_OnCancel;
			cariselect.Show();
		}
		void TasiyiciFirmaKodu_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
		{
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeTasiyiciFirmaKodu(SelectedItem.cari_kod);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}


		void OnSevkyetkilisi_Tapped(object sender, EventArgs e)
		{
		}


		#endregion

		/// <summary>
		/// Opens a single-select, searchable list of delivery types from SiparislerSqlite with
		/// codes visible. secili_kodlar is empty, so nothing is pre-selected.
		/// </summary>
		void Detayview_teslimturu_OnTapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSiparisTeslimTuru")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings lssettings = new GenelListSecimiSettings();
			lssettings.secili_kodlar = "";
			lssettings.MultiSelect = false;
			lssettings.BaslikOzel = AppResource.evrakgirisi_teslim_turu_secimi;
			lssettings.liste = SiparislerSqlite.GetTeslimTurleriListItems();
			lssettings.GenislikYuzdesi = 95.0;
			lssettings.YukseklikYuzdesi = 95.0;
			lssettings.AramaGoster = true;
			lssettings.KodGoster = true;

			GenelListSecimi genellistsecimi = new GenelListSecimi(_evrakgirisi, this._anayapi, lssettings);
			_evrakgirisi.Popup = genellistsecimi;
			genellistsecimi.OnItemSelected += teslimturu_OnItemSelected;
			genellistsecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			genellistsecimi.Show();
		}
		/// <summary>
		/// Because MultiSelect is off, only SelectedItem[0] is read; its Kod is stored as the order
		/// delivery type.
		/// </summary>
		void teslimturu_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetSip_TeslimTuru(SelectedItem[0].Kod);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// The representative list is narrowed by the GorebilecegiTemsilciler parameter string,
		/// which is passed to GetCariPersonelGenelList, so the user sees only the representatives
		/// that parameter allows.
		/// </summary>
		void Detayview_temsilci_OnTapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeTemsilci")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings lssettings = new GenelListSecimiSettings();
			lssettings.secili_kodlar = "";
			lssettings.MultiSelect = false;
			lssettings.BaslikOzel = AppResource.genel_temsilciler;
			lssettings.liste = CariPersonelSqlite.GetCariPersonelGenelList(AppBase.KullaniciParametreleri._GetParametre("GorebilecegiTemsilciler")._GetString);

			lssettings.GenislikYuzdesi = 95.0;
			lssettings.YukseklikYuzdesi = 95.0;
			lssettings.AramaGoster = true;
			lssettings.KodGoster = true;
			GenelListSecimi genellistsecimi = new GenelListSecimi(_evrakgirisi, this._anayapi, lssettings);
			_evrakgirisi.Popup = genellistsecimi;
			genellistsecimi.OnItemSelected += temsilci_OnItemSelected;
			genellistsecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			genellistsecimi.Show();
		}
		void temsilci_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			// Writes the chosen representative's Kod as the document's representative code.
			_evrakgirisi._evrak.SetTemsilciKodu(SelectedItem[0].Kod);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Permission starts from the general HakDegistirebilmeEvrakSira parameter. For purchase
		/// waybills and purchase requests, when that type's per-document field settings are
		/// switched on, the type-specific parameter replaces the general one entirely, whether it
		/// is stricter or looser.
		/// </summary>
		void Detayview_evraksira_OnTapped(object sender, EventArgs e)
		{
			bool can_change_evraksira = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeEvrakSira")._GetBoolean;
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.AlisIrsaliyesi)
				if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
					can_change_evraksira = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakSiraDegistirme")._GetBoolean;


			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatinAlmaTalebi)
				if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
					can_change_evraksira = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakSiraDegistirme")._GetBoolean;


			// Example: the general right is true and the document is an AlisIrsaliyesi with
			// AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan on and
			// AlisIrsaliyesiEvrakSiraDegistirme false. can_change_evraksira ends up false, so the
			// warning is shown.
			if (!can_change_evraksira)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// Opens an integer entry popup, 95% wide and 30% high, pre-filled with the document's
			// current sequence number EvrakNoSira.
			VeriGirisiSettings vgsettings = new VeriGirisiSettings();
			vgsettings.BaslikOzel = AppResource.evrakgirisi_evrak_sira;
			vgsettings.GenislikYuzdesi = 95.0;
			vgsettings.YukseklikYuzdesi = 30.0;
			vgsettings.TextSize = 16.0;
			vgsettings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Int;
			vgsettings.DefaultDeger = _evrakgirisi._evrak.EvrakNoSira;

			VeriGirisi vgsiralama = new VeriGirisi(_evrakgirisi, this._anayapi, vgsettings);
			_evrakgirisi.Popup = vgsiralama;
			vgsiralama.OnChanged += evraksira_OnChanged;
			vgsiralama.OnCancel += _evrakgirisi.Popup_OnCancel;
			vgsiralama.Show();
		}
		void evraksira_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			this._anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			// Veri is unboxed with (int), which relies on the popup returning a boxed int for
			// VeriTipi.Int; any other boxed type would throw InvalidCastException here.
			_evrakgirisi._evrak.SetEvraknoSira((int)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}


	}

}
