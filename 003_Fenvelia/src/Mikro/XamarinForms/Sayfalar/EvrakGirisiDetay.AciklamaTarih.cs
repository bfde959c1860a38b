/*
 * Handles taps on a document's header fields: the six description fields, the document number,
 * three dates and the account. Each tap handler first works out from user parameters whether the
 * user may edit that field and shows a warning and stops if not. Text fields then open a
 * VeriGirisi popup, which is stored in the shared _evrakgirisi.Popup slot and shown over _anayapi;
 * its OnChanged handler writes the value back through a setter on _evrakgirisi._evrak. Date fields
 * reuse one hidden DatePicker each, kept in the dp_* fields across taps. The account handler runs
 * a chain of guards before opening the account selection.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Utility;

using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.CariHesaplar.CariAdresleri;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class EvrakGirisiDetay : ContentView
	{
		/// <summary>
		/// Opens the editor for description 6. The same shape repeats for descriptions 5 to 1
		/// below; only the parameter names, the field read and the OnChanged handler differ.
		/// </summary>
		private void Detayview_aciklama6_OnTapped(object sender, EventArgs e)
		{
			// The general permission is the default. The two blocks below can replace it, either
			// granting or revoking, for purchase dispatch notes and purchase requests.
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama6")._GetBoolean;

			// The per-type override applies only when the document is of that type and its
			// "EvrakBazli" switch is on. For example, on a purchase dispatch note with the switch
			// on, a false general flag and a true AlisIrsaliyesiAciklama6Degistirme gives yetki =
			// true.
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama6Degistirme")._GetBoolean;
			}
			// A document has a single evraktipi, so at most one of these two overrides ever takes
			// effect.
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama6Degistirme")._GetBoolean;
			}


			// The result is the last value assigned: the general flag, or the override for the
			// document's type.
			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// Builds the settings for a single-line text-entry popup, titled with the generic
			// description label.
			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.genel_aciklama;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			// Input is capped at 127 characters for each description field.
			settings.MaxTextLengt = 127;
			// Preloads the current value, so the popup opens showing what the document already
			// holds.
			settings.DefaultDeger = _evrakgirisi._evrak.aciklama6;

			// The popup is given both the owning screen and the layout it is shown over. It is
			// stored in Popup so the screen knows a dialog is open.
			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			// OnChanged is tied to this field's own handler, so the confirmed text lands in
			// aciklama6. Cancel goes to the screen's shared handler.
			evraktipsec.OnChanged += aciklama6_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Runs when the user confirms the popup. The popup is taken out of _anayapi and the Popup
		/// slot is cleared before the value is applied.
		/// </summary>
		private void aciklama6_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			// Removing the popup from the layout hides it; clearing Popup frees the slot for the
			// next dialog.
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			// The cast expects the popup to deliver a string. A null passes through as null, while
			// any other type would throw before the popup is disposed.
			_evrakgirisi._evrak.SetAciklama6((string)Veri);
			// The popup is disposed only after Veri has been read from it and passed to the
			// document.
			sender.Dispose();
			sender = null;
			// Requests a full garbage collection after each popup is closed. Every confirm handler
			// in this class repeats this step.
			GC.Collect();
		}
		/// <summary>
		/// Same permission logic and popup setup as description 6, using the Aciklama5 parameters
		/// and field.
		/// </summary>
		private void Detayview_aciklama5_OnTapped(object sender, EventArgs e)
		{
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama5")._GetBoolean;

			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama5Degistirme")._GetBoolean;
			}
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama5Degistirme")._GetBoolean;
			}

			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.genel_aciklama;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.aciklama5;

			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			evraktipsec.OnChanged += aciklama5_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Confirm handler for description 5: closes and disposes the popup and stores the text
		/// through SetAciklama5.
		/// </summary>
		private void aciklama5_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			_evrakgirisi._evrak.SetAciklama5((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Same permission logic and popup setup, using the Aciklama4 parameters and field.
		/// </summary>
		private void Detayview_aciklama4_OnTapped(object sender, EventArgs e)
		{
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama4")._GetBoolean;

			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama4Degistirme")._GetBoolean;
			}
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama4Degistirme")._GetBoolean;
			}


			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.genel_aciklama;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.aciklama4;

			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			evraktipsec.OnChanged += aciklama4_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Stores the confirmed text through SetAciklama4 after detaching the popup.
		/// </summary>
		private void aciklama4_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			_evrakgirisi._evrak.SetAciklama4((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Same permission logic and popup setup, using the Aciklama3 parameters and field.
		/// </summary>
		private void Detayview_aciklama3_OnTapped(object sender, EventArgs e)
		{
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama3")._GetBoolean;

			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama3Degistirme")._GetBoolean;
			}
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama3Degistirme")._GetBoolean;
			}


			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.genel_aciklama;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.aciklama3;

			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			evraktipsec.OnChanged += aciklama3_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Stores the confirmed text through SetAciklama3 after detaching the popup.
		/// </summary>
		private void aciklama3_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			_evrakgirisi._evrak.SetAciklama3((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Same permission logic and popup setup, using the Aciklama2 parameters and field.
		/// </summary>
		private void Detayview_aciklama2_OnTapped(object sender, EventArgs e)
		{
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama2")._GetBoolean;

			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama2Degistirme")._GetBoolean;
			}
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama2Degistirme")._GetBoolean;
			}


			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.genel_aciklama;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.aciklama2;

			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			evraktipsec.OnChanged += aciklama2_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Stores the confirmed text through SetAciklama2 after detaching the popup.
		/// </summary>
		private void aciklama2_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			_evrakgirisi._evrak.SetAciklama2((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Same permission logic and popup setup, using the Aciklama1 parameters and field.
		/// </summary>
		private void Detayview_aciklama1_OnTapped(object sender, EventArgs e)
		{
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAciklama1")._GetBoolean;

			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiAciklama1Degistirme")._GetBoolean;
			}
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepAciklama1Degistirme")._GetBoolean;
			}


			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.genel_aciklama;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.aciklama1;

			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			evraktipsec.OnChanged += aciklama1_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Stores the confirmed text through SetAciklama1 after detaching the popup.
		/// </summary>
		private void aciklama1_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			_evrakgirisi._evrak.SetAciklama1((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Opens the editor for the document number. It follows the description pattern, with one
		/// extra rule that can only deny.
		/// </summary>
		private void Detayview_belgeno_OnTapped(object sender, EventArgs e)
		{
			var yetki = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeBelgeNo")._GetBoolean;

			// The per-type overrides work exactly as for the descriptions. They are evaluated
			// first, so the rule below has the final say.
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI &&
				AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiBelgeNoDegistirme")._GetBoolean;
			}
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATINALMATALEP &&
				AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepEvrakBazliAlanOzellikleriniKullan")._GetBoolean)
			{
				yetki = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepBelgeNoDegistirme")._GetBoolean;
			}
			//Satış Kontrollü İade Alış Faturası girilirken Bazı alanların değiştirilmesine müsaade edilmemesi isteniyor.
			if (_evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi)
			{
				// Forcing false here wins over every parameter above, including a granted per-type
				// override.
				yetki = false;
			}
			if (!yetki)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = AppResource.evrakgirisi_belge_no;
			settings.GenislikYuzdesi = 95f;
			settings.YukseklikYuzdesi = 30f;
			settings.TextSize = 16f;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.YaziMetni;
			// The document number is limited to 20 characters, shorter than the 127 used for
			// descriptions.
			settings.MaxTextLengt = 20;
			settings.DefaultDeger = _evrakgirisi._evrak.BelgeNo;

			VeriGirisi evraktipsec = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = evraktipsec;

			evraktipsec.OnChanged += belgeno_OnChanged;
			evraktipsec.OnCancel += _evrakgirisi.Popup_OnCancel;
			evraktipsec.Show();

		}
		/// <summary>
		/// Confirm handler for the document number. It follows the same close, store and dispose
		/// order as the description handlers.
		/// </summary>
		private void belgeno_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;


			_evrakgirisi._evrak.SetBelgeNo((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the document date (BelgeTarihi). It has only a general permission flag, with no
		/// per-type override.
		/// </summary>
		private void Detayview_belgetarihi_OnTapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeBelgeTarihi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// The picker is created on the first tap only. It stays invisible and is added to
			// _anayapi, then reused for every later tap. Its DateSelected handler is attached once
			// here and re-attached in the step below.
			if (dp_belgetarihi == null)
			{
				dp_belgetarihi = new DatePicker();
				dp_belgetarihi.IsVisible = false;
				dp_belgetarihi.DateSelected += belgetarihi_DateSelected;
				_anayapi.Children.Add(dp_belgetarihi);
			}
			// Set Date before Focus so the dialog opens on the document's current value. The
			// handler is detached meanwhile, so only a date picked in the dialog is written back.
			dp_belgetarihi.DateSelected -= belgetarihi_DateSelected;
			dp_belgetarihi.Date = _evrakgirisi._evrak.BelgeTarihi;
			dp_belgetarihi.DateSelected += belgetarihi_DateSelected;

			// Focusing the hidden picker is what opens the date dialog.
			dp_belgetarihi.Focus();

		}
		/// <summary>
		/// Writes the picked date to the document without further checks.
		/// </summary>
		private void belgetarihi_DateSelected(object sender, DateChangedEventArgs e)
		{
			_evrakgirisi._evrak.SetBelgeTarihi(e.NewDate);
		}
		/// <summary>
		/// Edits the main document date, which is also the lower bound checked for the delivery
		/// date.
		/// </summary>
		private void Detayview_tarih_OnTapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeTarih")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}


			// Once a promotion has been applied, the date is locked until it is cancelled. A fixed
			// warning text is shown in that case.
			if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
				return;
			}

			// The picker is created lazily and hidden, the same way as the document-date picker.
			if (dp_evraktarihi == null)
			{
				dp_evraktarihi = new DatePicker();
				dp_evraktarihi.IsVisible = false;
				dp_evraktarihi.DateSelected += evraktarihi_DateSelected;
				_anayapi.Children.Add(dp_evraktarihi);

			}
			// The detach, assign and reattach order matches the document-date picker, here seeded
			// from EvrakTarihi so that reseeding does not call SetEvrakTarihi.
			dp_evraktarihi.DateSelected -= evraktarihi_DateSelected;
			dp_evraktarihi.Date = _evrakgirisi._evrak.EvrakTarihi;
			dp_evraktarihi.DateSelected += evraktarihi_DateSelected;

			dp_evraktarihi.Focus();
		}
		/// <summary>
		/// Stores the new document date. Changing it does not revisit an already set delivery date.
		/// </summary>
		private void evraktarihi_DateSelected(object sender, DateChangedEventArgs e)
		{
			_evrakgirisi._evrak.SetEvrakTarihi(e.NewDate);
		}
		/// <summary>
		/// Edits the delivery date (SevkTeslimTarihi), guarded only by its general permission flag.
		/// </summary>
		private void Detayview_teslimtarihi_OnTapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeTeslimTarihi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}


			if (dp_teslimtarihi == null)
			{
				dp_teslimtarihi = new DatePicker();
				dp_teslimtarihi.IsVisible = false;
				dp_teslimtarihi.DateSelected += teslimtarihi_DateSelected;

				_anayapi.Children.Add(dp_teslimtarihi);
			}
			// Reseeds from SevkTeslimTarihi on every tap. After a rejected pick the picker still
			// shows the rejected date, so reseeding on the next tap is what restores the stored
			// value.
			dp_teslimtarihi.DateSelected -= teslimtarihi_DateSelected;
			dp_teslimtarihi.Date = _evrakgirisi._evrak.SevkTeslimTarihi;
			dp_teslimtarihi.DateSelected += teslimtarihi_DateSelected;


			dp_teslimtarihi.Focus();
		}
		private void teslimtarihi_DateSelected(object sender, DateChangedEventArgs e)
		{
			// The delivery date may equal the document date but not precede it. For example, with
			// EvrakTarihi on the 10th, picking the 10th is stored, while picking the 9th only
			// shows the warning and leaves SevkTeslimTarihi unchanged.
			if (e.NewDate >= _evrakgirisi._evrak.EvrakTarihi)
			{
				_evrakgirisi._evrak.SetSevkTeslimTarihi(e.NewDate);
			}
			else
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_teslim_tarihi_evrak_tarihinden_once_olamaz);
			}
		}
		/// <summary>
		/// Changes the document's account. The guards run in order and the first one that fails
		/// shows a warning and returns.
		/// </summary>
		private void Detayview_carikod_OnTapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeCari")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			// Orders are split by VerilenTeklifMi, so each order is checked against exactly one of
			// the two "ZiyaretDisiGirebilir" parameters.
			if (!AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisZiyaretDisiGirebilir")._GetBoolean &&
					 !_evrakgirisi._evrak.VerilenTeklifMi && _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifZiyaretDisiGirebilir")._GetBoolean && _evrakgirisi._evrak.VerilenTeklifMi &&
					 _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SIPARIS)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			// Each remaining block pairs one document type with its own parameter. A false
			// parameter blocks only documents of that type, and types not listed here skip
			// straight to the item check.
			if (!AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisZiyaretDisiGirebilir")._GetBoolean &&
							 _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.PROFORMA_SIPARIS)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiZiyaretDisiGirebilir")._GetBoolean &&
						   _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_FATURASI)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepZiyaretDisiGirebilir")._GetBoolean &&
									 _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IADE_TALEP)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepZiyaretDisiGirebilir")._GetBoolean &&
			   _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IADE_TALEP)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiZiyaretDisiGirebilir")._GetBoolean &&
			  _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SATIS_IRSALIYESI)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("TahsilatMakbuzuZiyaretDisiGirebilir")._GetBoolean &&
				_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.TAHSILAT)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiZiyaretDisiGirebilir")._GetBoolean &&
		   _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_FATURASI)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiZiyaretDisiGirebilir")._GetBoolean &&
	  _evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.ALIS_IRSALIYESI)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			// With at least one line item, for example GetKalemSayisi() == 3, the account can
			// change only if EvrakGirisiSepetteUrunVarkenCariDegisebilir is true. An empty
			// document skips this check.
			if (_evrakgirisi._evrak.GetKalemSayisi() != 0 && !AppBase.KullaniciParametreleri._GetParametre("EvrakGirisiSepetteUrunVarkenCariDegisebilir")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
				return;
			}

			// The same promotion lock as the document date.
			if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
				return;
			}

			// During order fulfillment, the account is locked once any order has been linked. If
			// fulfillment has no linked orders yet, the change is allowed.
			if (_evrakgirisi._evrak.sipariskarsilamami && _evrakgirisi._evrak.GetSiparisler().Count != 0)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_karsilamada_urun_varken_degistiremezsiniz);
				return;
			}

			// Reached only after every guard above has passed.
			CariSecimiAc();
		}

		/// <summary>
		/// Runs when an address is chosen in the account selection. It removes the selector from
		/// _anayapi, clears the Popup slot and disposes the selector, following the same order as
		/// the text popups.
		/// </summary>
		private void Carisecimi_OnCariAdresSelected(CariSecimi sender, string Tag, CariAdres SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			// Only the address number is taken from the selection, and it is stored as the
			// document's shipping address number. SelectedItem must not be null here.
			_evrakgirisi._evrak.SetSevkAdresNo(SelectedItem.adr_adres_no);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
	}
}
