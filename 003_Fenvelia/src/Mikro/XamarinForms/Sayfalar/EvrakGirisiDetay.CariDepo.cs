/*
 * Handles the taps on the document-entry detail view that change its customer, trade type, export
 * or import code, normal/return flag and its target, transit and source warehouses. Each tap
 * handler first checks line count, permission parameters or promotion state as needed, then builds
 * a settings object and creates a picker on _anayapi. It stores the picker in _evrakgirisi.Popup,
 * wires OnItemSelected and OnCancel, and shows it. Each selection handler detaches the picker,
 * clears Popup, writes the choice into _evrakgirisi._evrak, disposes the picker and forces a
 * collection. Customer changes go through CariAyarla, and every warehouse change ends in
 * DepolarArasiNakliyeOnaylamaDepoChanged.
 */
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.DisTicaret;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class EvrakGirisiDetay : ContentView
	{
		#region cari secimi

		/// <summary>
		/// The picker is detached and Popup cleared before any checks, so it closes whatever the
		/// outcome. Only a final result of Secilebilir reaches CariAyarla. Any other value is shown
		/// as a localized error, and the document keeps its earlier customer.
		/// </summary>
		void Carisecimi_OnCariSelected(CariSecimi sender, string Tag, Cari SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			enum_evrak_cari_secilebilir_sonuc sonuc = _evrakgirisi._evrak.IsCariSecilebilir(SelectedItem);

			// Stays false unless the document is a sales invoice and EFaturaAktif is on. It is
			// read again below to choose the e-invoice series and reset the sequence.
			bool efaturacarisi_mi = false;
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisFaturasi && AppBase.KullaniciParametreleri._GetParametre("EFaturaAktif")._GetBoolean)
			{
				efaturacarisi_mi = CariSqlite.GetEFaturaCarisiMi(SelectedItem.cari_kod);

				if (efaturacarisi_mi)
				{
					// With EFaturaCarilerineFaturaKesilemez set, the result is forced to
					// EFaturaCarileriSecilemez even if IsCariSecilebilir allowed the customer.
					// Otherwise the series switches to EFaturaEvrakSeri here. That happens before
					// the Secilebilir test, so it applies even when sonuc holds another rejection
					// value.
					if (AppBase.KullaniciParametreleri._GetParametre("EFaturaCarilerineFaturaKesilemez")._GetBoolean)
					{
						sonuc = enum_evrak_cari_secilebilir_sonuc.EFaturaCarileriSecilemez;
					}
					else
					{
						_evrakgirisi._evrak.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EFaturaEvrakSeri")._GetString);
					}
				}
			}

			// The sales waybill counterpart: for an e-waybill customer with EIrsaliyeAktif on, the
			// series becomes EIrsaliyeEvrakSeri. This does not depend on sonuc, and the sequence
			// number is not touched.
			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.SatisIrsaliyesi && AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeAktif")._GetBoolean && CariSqlite.GetEIrsaliyeCarisiMi(SelectedItem.cari_kod))
				_evrakgirisi._evrak.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EIrsaliyeEvrakSeri")._GetString);

			if (sonuc == enum_evrak_cari_secilebilir_sonuc.Secilebilir)
			{
				// For an accepted e-invoice customer the series is set again and the sequence
				// number is set to 0 before the customer is applied.
				if (efaturacarisi_mi)
				{
					_evrakgirisi._evrak.SetEvrakNoSeri(AppBase.KullaniciParametreleri._GetParametre("EFaturaEvrakSeri")._GetString);
					_evrakgirisi._evrak.SetEvraknoSira(0);
				}
				
				CariAyarla(SelectedItem);
			}
			else
			{
				_evrakgirisi.HataGoster(AppResource.genel_hata, EnumUtility.EnumToLocalizedString(sonuc));
			}

			// Dispose runs only after the picker was removed from _anayapi. Setting sender to null
			// clears just the local parameter; GC.Collect forces a full collection right after the
			// picker is released.
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Gathers payment plan, representative code, sales price list, currency and rate from the
		/// customer card and passes them to SetCari in one call. CariKalanKrediHesapla runs last so
		/// the remaining credit is computed for the customer just set. Also used by the export-code
		/// selection.
		/// </summary>
		void CariAyarla(Cari cari)
		{
			int odemeplan_no = cari.cari_odemeplan_no;
			// Defaults to the representative already on the document and is replaced by the card's
			// code only when EvrakGirisindeTemsilciKodunuCariKarttanOku is on.
			string temsilcikodu = _evrakgirisi._evrak.TemsilciKodu;
			if (AppBase.KullaniciParametreleri._GetParametre("EvrakGirisindeTemsilciKodunuCariKarttanOku")._GetBoolean)
				temsilcikodu = cari.cari_temsilci_kodu;
			FiyatListesi fiyatliste = FiyatListesiSqlite.GetFiyatListesi(cari.cari_satis_fk);
			int DovizCinsi = cari.cari_doviz_cinsi;
			// For TL the rate stays a freshly constructed Kur. Any other currency loads its rate
			// for the price type named by DovizFiyatNo; for example, a card currency of 1 reads
			// GetKur(1, that parameter).
			Kur Kur = new Kur();
			if (DovizCinsi != (int)enum_dovizcinsi.TL)
				Kur = KurSqlite.GetKur(DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);

			_evrakgirisi._evrak.SetCari(cari, cari.cari_sevk_adres_no, odemeplan_no, temsilcikodu, fiyatliste, DovizCinsi, Kur);

			CariKalanKrediHesapla();
		}
		#endregion
		#region ticaret turu 

		/// <summary>
		/// Refused once the document has any line items, and refused without
		/// HakDegistirebilmeTicaretTuru. The items check comes first, so an unauthorized user with
		/// a non-empty document sees the items warning.
		/// </summary>
		void Detayview_ticaretturu_OnTapped(object sender, EventArgs e)
		{
			if (_evrakgirisi._evrak.GetKalemSayisi() != 0)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
				return;
			}

			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeTicaretTuru")._GetBoolean)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// The six codes "0" to "5" are parsed back with int.Parse and cast to
			// enum_cha_ticaret_turu, so each code must equal the matching enum value. Picking the
			// row with code "3" sets ticaretturu to (enum_cha_ticaret_turu)3. Search and codes are
			// hidden for this short fixed list.
			Utility.GenelListSecimiSettings listsettings = new Utility.GenelListSecimiSettings();
			listsettings.secili_kodlar = "";
			listsettings.MultiSelect = false;
			listsettings.BaslikOzel = AppResource.evrakgirisi_ticaret_turu_secimi;

			listsettings.liste = new List<Utility.GenelList>();
			listsettings.liste.Add(new Utility.GenelList("0", AppResource.ticaretturu_toptan_yurt_ici_ticaret));
			listsettings.liste.Add(new Utility.GenelList("1", AppResource.ticaretturu_perakende_yurt_ici_ticaret));
			listsettings.liste.Add(new Utility.GenelList("2", AppResource.ticaretturu_ihrac_kayitli_yurt_ici_ticaret));
			listsettings.liste.Add(new Utility.GenelList("3", AppResource.ticaretturu_yurt_disi_ticaret));
			listsettings.liste.Add(new Utility.GenelList("4", AppResource.ticaretturu_yurt_disi_nitelikli_ihrac_kayitli_ticaret));
			listsettings.liste.Add(new Utility.GenelList("5", AppResource.ticaretturu_yurtdisi_nitelikli_yurt_ici_ticaret));

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			listsettings.AramaGoster = false;
			listsettings.KodGoster = false;

			// Popup is assigned before Show so the entry page knows the open picker. Cancel is
			// routed to the page's Popup_OnCancel rather than a handler here.
			GenelListSecimi ListSecimi = new GenelListSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = ListSecimi;
			ListSecimi.OnItemSelected += ticaretturu_OnItemSelected;
			ListSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			ListSecimi.Show();
		}

		/// <summary>
		/// MultiSelect is false, so only SelectedItem[0] is read and its Kod is parsed as the enum
		/// value.
		/// </summary>
		void ticaretturu_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.ticaretturu = (enum_cha_ticaret_turu)int.Parse(SelectedItem[0].Kod);

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		#endregion
		#region ihracat kodu

		/// <summary>
		/// Unlike the trade type, no line-count or permission check runs here. The list comes from
		/// IhracatSqlite, with search and codes shown because it can be long.
		/// </summary>
		void Detayview_ihracatkodu_OnTapped(object sender, EventArgs e)
		{
			Utility.GenelListSecimiSettings listsettings = new Utility.GenelListSecimiSettings();
			listsettings.secili_kodlar = "";
			listsettings.MultiSelect = false;
			listsettings.BaslikOzel = AppResource.evrakgirisi_ihracat_secimi;

			listsettings.liste = DisTicaret.IhracatSqlite.GetIhracatGenelList();

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			listsettings.AramaGoster = true;
			listsettings.KodGoster = true;

			GenelListSecimi ListSecimi = new GenelListSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = ListSecimi;
			ListSecimi.OnItemSelected += ihracatkodu_OnItemSelected;
			ListSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			ListSecimi.Show();
		}

		/// <summary>
		/// Looks up the export record by the chosen code, stores its code with SetEximKodu, then
		/// makes its ihr_Satici the document customer through CariAyarla. That path applies
		/// representative, price list, rate and credit, but skips the IsCariSecilebilir and
		/// e-invoice checks of Carisecimi_OnCariSelected.
		/// </summary>
		void ihracatkodu_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			Ihracat ihr = DisTicaret.IhracatSqlite.GetIhracat(SelectedItem[0].Kod);
			_evrakgirisi._evrak.SetEximKodu(ihr.ihr_kodu);

			// Only a TemsilciCariKartMiAdresMi value of 1 gives true; every other value, including
			// 0, gives false. The flag is passed to GetCariByCariKod together with
			// CariPersonelKodu.
			bool CariKartiVeyaTemsilciMi = false; //false:cari kart true:temsilci
			if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
				CariKartiVeyaTemsilciMi = true;

			CariAyarla(CariSqlite.GetCariByCariKod(ihr.ihr_Satici, CariKartiVeyaTemsilciMi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString));

			// When SatisIrsaliyesiCekiListesiAktif is on, the packing-list flag is set to true. It
			// is never set back to false here.
			if (AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiCekiListesiAktif")._GetBoolean)
				_evrakgirisi._evrak.Parametreler.CekiListesi.Olustur = true;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		#endregion
		#region ithalat kodu

		/// <summary>
		/// Same flow as the export code, with a fixed title text in place of a resource string.
		/// </summary>
		void Detayview_ithalatkodu_OnTapped(object sender, EventArgs e)
		{
			Utility.GenelListSecimiSettings listsettings = new Utility.GenelListSecimiSettings();
			listsettings.secili_kodlar = "";
			listsettings.MultiSelect = false;
			listsettings.BaslikOzel = "İthalat seçimi";

			listsettings.liste = DisTicaret.IthalatSqlite.GetIthalatGenelList();

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			listsettings.AramaGoster = true;
			listsettings.KodGoster = true;

			GenelListSecimi ListSecimi = new GenelListSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = ListSecimi;
			ListSecimi.OnItemSelected += ithalatkodu_OnItemSelected;
			ListSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			ListSecimi.Show();
		}

		/// <summary>
		/// Stores the import record's code only. Unlike the export path, the customer is left
		/// unchanged; the same packing-list flag rule applies.
		/// </summary>
		void ithalatkodu_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			Ithalat ith = DisTicaret.IthalatSqlite.GetIthalat(SelectedItem[0].Kod);
			_evrakgirisi._evrak.SetEximKodu(ith.ith_kodu);

			if (AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiCekiListesiAktif")._GetBoolean)
				_evrakgirisi._evrak.Parametreler.CekiListesi.Olustur = true;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		#endregion
		#region normal iade 

		/// <summary>
		/// Refused when the document has line items, when HakDegistirebilmeNormalIade is off, or
		/// when the document is a SatisKontrolluIadeAlisFaturasiMi invoice. The last two give the
		/// same permission message.
		/// </summary>
		void Detayview_normaliade_OnTapped(object sender, EventArgs e)
		{
			if (_evrakgirisi._evrak.GetKalemSayisi() != 0)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.evrakgirisi_sepette_urun_varken_degistiremezsiniz);
				return;
			}

			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeNormalIade")._GetBoolean || _evrakgirisi._evrak.SatisKontrolluIadeAlisFaturasiMi)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			Utility.GenelListSecimiSettings listsettings = new Utility.GenelListSecimiSettings();
			listsettings.secili_kodlar = "";
			listsettings.MultiSelect = false;
			listsettings.BaslikOzel = AppResource.evrakgirisi_normal_iade_secimi;

			// Codes "0" and "1" are cast to enum_cha_normal_Iade in normaliade_OnItemSelected, so
			// they must match its values.
			listsettings.liste = new List<Utility.GenelList>();
			listsettings.liste.Add(new Utility.GenelList("0", AppResource.evrakgirisi_normal_iade_normal));
			listsettings.liste.Add(new Utility.GenelList("1", AppResource.evrakgirisi_normal_iade_iade));

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			listsettings.AramaGoster = false;
			listsettings.KodGoster = false;

			GenelListSecimi ListSecimi = new GenelListSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = ListSecimi;
			ListSecimi.OnItemSelected += normaliade_OnItemSelected;
			ListSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			ListSecimi.Show();
		}

		/// <summary>
		/// Reads the single selected row and casts its parsed code directly into the document's
		/// normal/return field.
		/// </summary>
		void normaliade_OnItemSelected(GenelListSecimi sender, string Tag, List<Utility.GenelList> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;
			_evrakgirisi._evrak.normaliade = (enum_cha_normal_Iade)int.Parse(SelectedItem[0].Kod);

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		#endregion
		#region hedef depo

		/// <summary>
		/// Permission starts from HakDegistirebilmeHedefDepo. For the three inter-warehouse types,
		/// a nonzero fixed target-depot parameter makes that type's ...Degistirebilir flag replace
		/// the general right, which can grant or deny it. Example: a DepolarArasiSevk document with
		/// DepolarArasiSevkHedefDepoNo = 5 and the change flag false is refused even if the general
		/// right is on. Other document types keep the general right.
		/// </summary>
		void Detayview_hedefdepo_OnTapped(object sender, EventArgs e)
		{
			bool yetkivar = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeHedefDepo")._GetBoolean;

			switch (_evrakgirisi._evrak.evraktipi) 
			{
				case enum_GenelEvrakTipleri.DepolararasiSiparis:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisHedefDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisHedefDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.DepolarArasiSevk:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkHedefDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkHedefDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.DepolararasiNakliye:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeHedefDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeHedefDepoDegistirebilir")._GetBoolean;
					}
					break;
			}

			if (!yetkivar)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// The picker lists only the depots of the document's firm, identified by fir_sirano,
			// with nothing preselected.
			Depolar.DepoSecimiSettings listsettings = new Depolar.DepoSecimiSettings();

			listsettings.firmano = _evrakgirisi._evrak.Firma.fir_sirano;
			listsettings.BaslikOzel = AppResource.evrakgirisi_hedef_depo_secimi;
			listsettings.secili_depo_nolari = "";
			listsettings.MultiSelect = false;

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			DepoSecimi DepoSecimi = new DepoSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = DepoSecimi;
			DepoSecimi.OnItemSelected += HedefDepoSecimi_OnItemSelected;
			DepoSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			DepoSecimi.Show();
		}

		/// <summary>
		/// The first selected depot becomes the target, then DepolarArasiNakliyeOnaylamaDepoChanged
		/// runs so approval-related state follows the new depot.
		/// </summary>
		void HedefDepoSecimi_OnItemSelected(DepoSecimi sender, string Tag, List<Depolar.Depo> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			_evrakgirisi._evrak.SetHedefDepo(SelectedItem[0]);
			DepolarArasiNakliyeOnaylamaDepoChanged();

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		#endregion
		#region nakliye depo

		/// <summary>
		/// Only DepolararasiNakliye documents with a nonzero DepolarArasiNakliyeNakliyeDepoNo use
		/// the type-specific change flag; all other cases use HakDegistirebilmeNakliyeDepo.
		/// </summary>
		void Detayview_nakliyedepo_OnTapped(object sender, EventArgs e)
		{
			bool yetkivar = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeNakliyeDepo")._GetBoolean;

			if (_evrakgirisi._evrak.evraktipi == enum_GenelEvrakTipleri.DepolararasiNakliye && AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeNakliyeDepoNo")._GetInt != 0)
				yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeNakliyeDepoDegistirebilir")._GetBoolean;

			if (!yetkivar)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// SadeceNakliyeDepolar limits the picker to transit depots of the document's firm.
			Depolar.DepoSecimiSettings listsettings = new Depolar.DepoSecimiSettings();
			listsettings.firmano = _evrakgirisi._evrak.Firma.fir_sirano;
			listsettings.SadeceNakliyeDepolar = true;
			listsettings.BaslikOzel = AppResource.evrakgirisi_nakliye_depo_secimi;
			listsettings.secili_depo_nolari = "";
			listsettings.MultiSelect = false;

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			DepoSecimi DepoSecimi = new DepoSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = DepoSecimi;
			DepoSecimi.OnItemSelected += NakliyeDepoSecimi_OnItemSelected;
			DepoSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			DepoSecimi.Show();
		}

		/// <summary>
		/// Same order as the target depot: store the depot, then notify
		/// DepolarArasiNakliyeOnaylamaDepoChanged.
		/// </summary>
		void NakliyeDepoSecimi_OnItemSelected(DepoSecimi sender, string Tag, List<Depolar.Depo> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			_evrakgirisi._evrak.SetNakliyeDepo(SelectedItem[0]);
			DepolarArasiNakliyeOnaylamaDepoChanged();

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		#endregion
		#region kaynak depo 

		/// <summary>
		/// Same override rule as the target depot over more document types. Each listed type with a
		/// nonzero ...KaynakDepoNo parameter takes its own ...KaynakDepoDegistirebilir flag in
		/// place of HakDegistirebilmeDepo.
		/// </summary>
		void Detayview_kaynakdepo_OnTapped(object sender, EventArgs e)
		{
			bool yetkivar = AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeDepo")._GetBoolean;
			switch (_evrakgirisi._evrak.evraktipi)
			{
				case enum_GenelEvrakTipleri.DepolararasiNakliye:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiNakliyeKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.DepolararasiSiparis:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSiparisKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.DepolarArasiSevk:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("DepolarArasiSevkKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.StokVirmanFisi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("StokVirmanFisiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SayimGirisiDepoFisi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("SayimGirisiDepoFisiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("SayimGirisiDepoFisiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.AlisFaturasi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("AlisFaturasiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.AlisIrsaliyesi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("AlisIrsaliyesiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.VerilenSiparisMektubu:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("VerilenSiparisKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SatinAlmaTeklifi:
					{
						// Purchase quotations split on VerilenTeklifMi. The false branch reads the
						// AlinanSiparis parameters, not quotation ones.
						if (_evrakgirisi._evrak.VerilenTeklifMi)
						{
							if (AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifKaynakDepoNo")._GetInt != 0)
								yetkivar = AppBase.KullaniciParametreleri._GetParametre("VerilenTeklifKaynakDepoDegistirebilir")._GetBoolean;
						}
						else
						{
							if (AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKaynakDepoNo")._GetInt != 0)
								yetkivar = AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisKaynakDepoDegistirebilir")._GetBoolean;
						}
					}
					break;
				case enum_GenelEvrakTipleri.ProformaSiparisi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("ProformaSiparisKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SatisFaturasi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("SatisFaturasiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SatisIrsaliyesi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("SatisIrsaliyesiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SarfCikisi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("SarfCikisiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("SarfCikisiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SatinAlmaTalebi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("SatinAlmaTalepKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.AlisIadeTalebi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepFisiSatisinIadesiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("AlisIadeTalepFisiSatisinIadesiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				case enum_GenelEvrakTipleri.SatisIadeTalebi:
					{
						if (AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepFisiAlisinIadesiKaynakDepoNo")._GetInt != 0)
							yetkivar = AppBase.KullaniciParametreleri._GetParametre("SatisIadeTalepFisiAlisinIadesiKaynakDepoDegistirebilir")._GetBoolean;
					}
					break;
				// From here down, the listed types and the default case leave yetkivar as the
				// general HakDegistirebilmeDepo right.
				case enum_GenelEvrakTipleri.AlinanHizmetFaturasi:
					break;
				case enum_GenelEvrakTipleri.VerilenHizmetFaturasi:
					break;
				case enum_GenelEvrakTipleri.PerakendeSatisFaturasi:
					break;
				case enum_GenelEvrakTipleri.PerakendeSatisIadeFaturasi:
					break;
				case enum_GenelEvrakTipleri.PerakendeSatisIrsaliyesi:
					break;
				case enum_GenelEvrakTipleri.SevkEmri:
					break;
				case enum_GenelEvrakTipleri.SiparisToptan:
					break;
				case enum_GenelEvrakTipleri.SiparisPerakende:
					break;
				case enum_GenelEvrakTipleri.FiyatTeklifi:
					break;
				case enum_GenelEvrakTipleri.SarfFisi:
					break;
				default:
					break;
			}

			// Permission is tested before the promotion check, so an unauthorized user gets the
			// permission message even on a promoted document.
			if (!yetkivar)
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}

			// A document with an applied promotion cannot change its source depot. The message is
			// fixed text rather than a resource string.
			if (_evrakgirisi._evrak.IsPromosyonUygulanmis())
			{
				_evrakgirisi.HataGoster(AppResource.genel_uyari, "Promosyon uygulanmış evrakta değişiklik yapılamaz. Lütfen önce promosyonu iptal ediniz.");
				return;
			}

			// The picker is limited to the document's firm, single-select, with no depot
			// preselected.
			Depolar.DepoSecimiSettings listsettings = new Depolar.DepoSecimiSettings();
			listsettings.firmano = _evrakgirisi._evrak.Firma.fir_sirano;

			listsettings.BaslikOzel = AppResource.evrakgirisi_kaynak_depo_secimi;
			listsettings.secili_depo_nolari = "";
			listsettings.MultiSelect = false;

			listsettings.GenislikYuzdesi = 95;
			listsettings.YukseklikYuzdesi = 95;

			DepoSecimi DepoSecimi = new DepoSecimi(_evrakgirisi, _anayapi, listsettings);
			_evrakgirisi.Popup = DepoSecimi;
			DepoSecimi.OnItemSelected += KaynakDepoSecimi_OnItemSelected;
			DepoSecimi.OnCancel += _evrakgirisi.Popup_OnCancel;
			DepoSecimi.Show();
		}

		/// <summary>
		/// The first selected depot is passed to SetKaynakDepo with true as its second argument.
		/// DepolarArasiNakliyeOnaylamaDepoChanged follows, as in the other depot handlers.
		/// </summary>
		void KaynakDepoSecimi_OnItemSelected(DepoSecimi sender, string Tag, List<Depolar.Depo> SelectedItem)
		{
			_anayapi.Children.Remove(sender);
			_evrakgirisi.Popup = null;

			_evrakgirisi._evrak.SetKaynakDepo(SelectedItem[0],true);
			DepolarArasiNakliyeOnaylamaDepoChanged();

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		#endregion
	}
}
