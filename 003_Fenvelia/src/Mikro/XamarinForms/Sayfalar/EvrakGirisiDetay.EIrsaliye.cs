/*
 * Handles taps on the e-irsaliye detail fields of the document entry view, and writes the user's
 * edits back into `_evrakgirisi._evrak`. Every tap handler first checks a per-user permission
 * parameter. If the check fails, it shows a "no permission" warning and stops. Otherwise it builds
 * a settings object and opens a popup over `_anayapi`. Free-text fields use `VeriGirisi`,
 * pre-filled from `GetEIrsaliyeDetaylari()`. Yes/no and type fields use `GenelListSecimi` with two
 * fixed codes. The popup is recorded in `_evrakgirisi.Popup` while open, and cancelling goes to
 * the shared `Popup_OnCancel`. The matching change or selection handler removes the popup from
 * `_anayapi`, clears `Popup`, calls the document setter, disposes the popup and forces a
 * collection.
 */
using System;
using System.Collections.Generic;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Fenvelia.Mikro;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Fenvelia.Mikro.Utility;
using System.Timers;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class EvrakGirisiDetay : ContentView
	{
		#region e-irsaliye detayları
		/// <summary>
		/// Lets the user edit the second driver's TCKN. The permission key
		/// "HakDegistirebilmeSofor2TCKN" decides whether the editor opens at all. The text handlers
		/// below repeat this same shape and differ only in permission key, title, source field and
		/// change handler.
		/// </summary>
		void OnSofor2TCKN_Tapped(object sender, EventArgs e)
		{
			// `_GetBoolean` on the named user parameter gates editing. When it is false, the
			// warning is shown and the method returns before any popup exists, so the document and
			// `_evrakgirisi.Popup` stay untouched.
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSofor2TCKN")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// The popup is 95% of the host width and 30% of its height, uses text size 16 and
			// Normal (free text) entry, and caps input at 127 characters.
			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Şöför 2 TCKN";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			// Pre-fills the editor with the value currently stored in the document's e-irsaliye
			// details, so confirming without typing writes the same value back.
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_tckn;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			// `Popup` is set before `Show`, so the entry view's shared cancel handler has the open
			// popup available. The change handler resets it to null on confirm.
			_evrakgirisi.Popup = popup;
			popup.OnChanged += sofor2tckn_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Runs when the user confirms in the popup. Teardown happens first: the popup is removed
		/// from `_anayapi` and `Popup` is cleared. Only then is `Veri`, cast to string, stored
		/// through `SetEIrsaliyeSofor2TCKN`, and after that the popup is disposed. A null `Veri`
		/// passes the `(string)` cast as null.
		/// </summary>
		void sofor2tckn_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSofor2TCKN((string)Veri);
			sender.Dispose();
			// Assigning null here only clears the local parameter. The popup was already removed
			// from `_anayapi` and disposed in the steps above.
			sender = null;
			// Forces a full garbage collection after every popup close. The same step ends each
			// change handler in this region.
			GC.Collect();
		}
		/// <summary>
		/// Edits the second driver's surname. It is gated by "HakDegistirebilmeSofor2Soyadi",
		/// pre-filled from `eir_sofor2_soyadi` and saved by `sofor2soyadi_OnChanged`.
		/// </summary>
		void OnSofor2Soyadi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSofor2Soyadi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Şöför 2 Soyadı";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_soyadi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += sofor2soyadi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Stores the confirmed surname with `SetEIrsaliyeSofor2Soyadi`, after the same remove,
		/// clear, then dispose order as the other change handlers.
		/// </summary>
		void sofor2soyadi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSofor2Soyadi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the second driver's first name. It is gated by "HakDegistirebilmeSofor2Adi" and
		/// pre-filled from `eir_sofor2_adi`.
		/// </summary>
		void OnSofor2Adi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSofor2Adi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Şöför 2 Adı";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor2_adi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += sofor2adi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Writes the confirmed name through `SetEIrsaliyeSofor2Adi` once the popup is off
		/// `_anayapi` and `Popup` is null.
		/// </summary>
		void sofor2adi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSofor2Adi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the first driver's TCKN. The source field is `eir_sofor_tckn`, which has no "1" in
		/// its name, while the permission key and setter say "Sofor1". Keep this pairing in mind
		/// when renaming.
		/// </summary>
		void OnSofor1TCKN_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSofor1TCKN")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Şöför 1 TCKN";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_tckn;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += sofor1tckn_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Saves the first driver's TCKN through `SetEIrsaliyeSofor1TCKN`, the counterpart of the
		/// `eir_sofor_tckn` field read in `OnSofor1TCKN_Tapped`.
		/// </summary>
		void sofor1tckn_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSofor1TCKN((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the first driver's surname. It is pre-filled from `eir_sofor_soyadi` and gated by
		/// "HakDegistirebilmeSofor1Soyadi".
		/// </summary>
		void OnSofor1Soyadi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSofor1Soyadi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Şöför 1 Soyadı";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_soyadi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += sofor1soyadi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Stores the confirmed surname with `SetEIrsaliyeSofor1Soyadi`.
		/// </summary>
		void sofor1soyadi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSofor1Soyadi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the first driver's first name. It reads `eir_sofor_adi` and needs
		/// "HakDegistirebilmeSofor1Adi".
		/// </summary>
		void OnSofor1Adi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSofor1Adi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Şöför 1 Adı";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_sofor_adi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += sofor1adi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Writes the confirmed first name through `SetEIrsaliyeSofor1Adi` after detaching the
		/// popup.
		/// </summary>
		void sofor1adi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeSofor1Adi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the free-text detail information. It is gated by "HakDegistirebilmeDetayBilgi",
		/// pre-filled from `eir_detay_bilgi` and limited to 127 characters like the other text
		/// fields.
		/// </summary>
		void OnDetayBilgi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDetayBilgi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Detay bilgi";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_detay_bilgi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += detaybilgi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Stores the confirmed detail text with `SetEIrsaliyeDetayBilgi`.
		/// </summary>
		void detaybilgi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeDetayBilgi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the vehicle type as plain text rather than a list choice. It is pre-filled from
		/// `eir_arac_tipi` and gated by "HakDegistirebilmeAracTipi".
		/// </summary>
		void OnAracTipi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAracTipi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Araç tipi";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_arac_tipi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += aractipi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Saves the entered vehicle type through `SetEIrsaliyeAracTipi`.
		/// </summary>
		void aractipi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeAracTipi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the route code as free text. It is pre-filled from `eir_guzergah_kodu` and gated
		/// by "HakDegistirebilmeGuzergahKodu".
		/// </summary>
		void OnGuzergahKodu_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeGuzergahKodu")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Güzergah kodu";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_guzergah_kodu;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += guzergahkodu_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Stores the confirmed route code with `SetEIrsaliyeGuzergahKodu`.
		/// </summary>
		void guzergahkodu_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeGuzergahKodu((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the transport method as free text. It reads `eir_tasima_yontemi` and needs
		/// "HakDegistirebilmeTasimaYontemi".
		/// </summary>
		void OnTasimaYontemi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeTasimaYontemi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Taşıma yöntemi";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_tasima_yontemi;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += tasimayontemi_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Saves the entered transport method through `SetEIrsaliyeTasimaYontemi`.
		/// </summary>
		void tasimayontemi_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeTasimaYontemi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the stage information number. The field read is `eir_asama_no`, but the matching
		/// setter is named `SetEIrsaliyeAsamaBilgisi`.
		/// </summary>
		void OnAsamaBilgisiNumarasi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeAsamaBilgisiNumarasi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Aşama bilgisi numarası";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_asama_no;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += asamano_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Writes the confirmed stage number through `SetEIrsaliyeAsamaBilgisi`, the setter paired
		/// with `eir_asama_no`.
		/// </summary>
		void asamano_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeAsamaBilgisi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Edits the cargo number as free text. It is pre-filled from `eir_kargo_no` and gated by
		/// "HakDegistirebilmeKargoNumarasi".
		/// </summary>
		void OnKargoNumarasi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeKargoNumarasi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			VeriGirisiSettings settings = new VeriGirisiSettings();
			settings.BaslikOzel = "Kargo numarası";
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 30;
			settings.TextSize = 16;
			settings.VeriTipi = VeriGirisiSettings.enum_VeriTipi.Normal;
			settings.MaxTextLengt = 127;
			settings.DefaultDeger = _evrakgirisi._evrak.GetEIrsaliyeDetaylari().eir_kargo_no;
			VeriGirisi popup = new VeriGirisi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnChanged += kargono_OnChanged;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Stores the confirmed cargo number with `SetEIrsaliyeKargoNumarasi`.
		/// </summary>
		void kargono_OnChanged(VeriGirisi sender, string Tag, object Veri)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeKargoNumarasi((string)Veri);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Asks whether the document is pre-printed, using a two-item list instead of a text box.
		/// It is gated by "HakDegistirebilmeMatbuEvrakMi", and cancel uses the shared handler.
		/// </summary>
		void OnMatbuEvrakMi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeMatbuEvrakMi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings settings = new GenelListSecimiSettings();
			// `secili_kodlar` is an empty string rather than the current flag, and only one item
			// can be picked.
			settings.secili_kodlar = "";
			settings.MultiSelect = false;
			settings.BaslikOzel = "Matbu evrak mı?";
			// Code "0" carries the localized "no" text and code "1" the "yes" text.
			// `matbuevrakmisecimi_OnItemSelected` turns these codes into the boolean.
			settings.liste.Add(new GenelList("0", AppResource.genel_hayir));
			settings.liste.Add(new GenelList("1", AppResource.genel_evet));

			// The list popup takes 95% of both width and height, hides the search box and the code
			// column, and uses text size 18.
			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 95;
			settings.AramaGoster = false;
			settings.KodGoster = false;
			settings.TextSize = 18;
			GenelListSecimi popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnItemSelected += matbuevrakmisecimi_OnItemSelected;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Maps the chosen code to the pre-printed flag. Only "0" gives false, and any other code
		/// gives true, so picking "1" calls `SetEIrsaliyeMatbuMu(true)`. It reads
		/// `SelectedItem[0]`, so the list must hold at least one item. With `MultiSelect` false,
		/// that first item is the single choice.
		/// </summary>
		void matbuevrakmisecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			if (SelectedItem[0].Kod == "0")
			{
				_evrakgirisi._evrak.SetEIrsaliyeMatbuMu(false);
			}
			else
			{
				_evrakgirisi._evrak.SetEIrsaliyeMatbuMu(true);
			}
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Picks the e-irsaliye type from two fixed entries: "0" Sevk and "1" Matbudan. It is gated
		/// by "HakDegistirebilmeEIrsaliyeTipi" and uses the same popup layout as the pre-printed
		/// choice.
		/// </summary>
		void OnEIrsaliyeTipi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeEIrsaliyeTipi")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings settings = new GenelListSecimiSettings();
			settings.secili_kodlar = "";
			settings.MultiSelect = false;
			settings.BaslikOzel = "E-irsaliye tipi";
			// The codes are chosen to equal the numeric values cast to `enum_sth_eirs_tipi` in
			// `eirsaliyetipisecimi_OnItemSelected`. Changing a code here changes which enum value
			// is stored.
			settings.liste.Add(new GenelList("0", "Sevk"));
			settings.liste.Add(new GenelList("1", "Matbudan"));

			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 95;
			settings.AramaGoster = false;
			settings.KodGoster = false;
			settings.TextSize = 18;
			GenelListSecimi popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
			_evrakgirisi.Popup = popup;
			popup.OnItemSelected += eirsaliyetipisecimi_OnItemSelected;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		/// <summary>
		/// Converts the selected code straight into the enum: "1" is parsed to 1 and cast, giving
		/// the enum member whose value is 1. `int.Parse` throws `FormatException` on a non-numeric
		/// code. The cast itself does not check that the enum defines that number.
		/// </summary>
		void eirsaliyetipisecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.SetEIrsaliyeTipi((Fenvelia.Mikro.StokHareket.enum_sth_eirs_tipi)int.Parse(SelectedItem[0].Kod));
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		/// <summary>
		/// Picks the e-irsaliye scenario: "0" is the basic waybill and "1" the Hal-type waybill. It
		/// is gated by "HakDegistirebilmeEIrsaliyeSenaryo" and laid out like the other list
		/// choices.
		/// </summary>
		void OnEIrsaliyeSenaryo_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeEIrsaliyeSenaryo")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings settings = new GenelListSecimiSettings();
			// `secili_kodlar` is left empty and single selection is enforced, matching the other
			// two-option pickers in this region.
			settings.secili_kodlar = "";
			settings.MultiSelect = false;
			settings.BaslikOzel = "E-irsaliye senaryo";
			settings.liste.Add(new GenelList("0", "Temel irsaliye"));
			settings.liste.Add(new GenelList("1", "Hal tipi irsaliye"));

			settings.GenislikYuzdesi = 95;
			settings.YukseklikYuzdesi = 95;
			settings.AramaGoster = false;
			settings.KodGoster = false;
			settings.TextSize = 18;
			GenelListSecimi popup = new GenelListSecimi(_evrakgirisi, _anayapi, settings);
			// As with the other popups, `Popup` is set before `Show` so the shared cancel path can
			// find it. The selection is handled by `eirsaliyesenaryosecimi_OnItemSelected`.
			_evrakgirisi.Popup = popup;
			popup.OnItemSelected += eirsaliyesenaryosecimi_OnItemSelected;
			popup.OnCancel += _evrakgirisi.Popup_OnCancel;
			popup.Show();
		}
		#endregion
	}
}
