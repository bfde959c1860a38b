/*
 * These handlers let the user fill fields of the new account held in _yeni_cari by picking from a
 * shared list popup. Each OnX_Tapped handler first reads a boolean user parameter named for its
 * field; if that is false, it shows HataGoster with two resource strings and stops. Otherwise it
 * fills a GenelListSecimiSettings with single selection, a title, value ordering and code/text
 * GenelList items, opens a GenelListSecimi over anayapi, keeps it in Popup, and wires its own
 * X_OnItemSelected plus the shared Popup_OnCancel. The selected handler detaches the popup, clears
 * Popup, writes the chosen Kod into _yeni_cari, refreshes a label and disposes the popup.
 */
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using CariYetkilileri = Fenvelia.Mikro.CariHesaplar.CariYetkilileri;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class YeniCariOlustur : ContentPage
	{
		/// <summary>
		/// Opens the contact-title picker. The 22 entries are written out by hand with codes "0" to
		/// "21", so a new title value will not appear here until a line is added for it.
		/// </summary>
		private void OnYetkiliUnvani_Tapped(object sender, EventArgs e)
		{
			// The check runs before any settings or popup are built, so a refused tap leaves Popup
			// and every label as they were.
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliUnvani")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			// MultiSelect is false, and that is why each selection handler below reads only
			// SelectedItem[0]; the same settings shape is repeated in every tapped handler here.
			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.cari_yetkili_unvan,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = new List<GenelList>()
			};

			// Each code is the enum's integer value as a string and each text is the localized
			// name of that value. For example, code "5" is later parsed by int.Parse and cast back
			// to (enum_CariYetkiliUnvan)5.
			SecimSettings.liste.Add(new GenelList(0.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)0)));
			SecimSettings.liste.Add(new GenelList(1.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)1)));
			SecimSettings.liste.Add(new GenelList(2.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)2)));
			SecimSettings.liste.Add(new GenelList(3.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)3)));
			SecimSettings.liste.Add(new GenelList(4.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)4)));
			SecimSettings.liste.Add(new GenelList(5.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)5)));
			SecimSettings.liste.Add(new GenelList(6.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)6)));
			SecimSettings.liste.Add(new GenelList(7.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)7)));
			SecimSettings.liste.Add(new GenelList(8.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)8)));
			SecimSettings.liste.Add(new GenelList(9.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)9)));
			SecimSettings.liste.Add(new GenelList(10.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)10)));
			SecimSettings.liste.Add(new GenelList(11.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)11)));
			SecimSettings.liste.Add(new GenelList(12.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)12)));
			SecimSettings.liste.Add(new GenelList(13.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)13)));
			SecimSettings.liste.Add(new GenelList(14.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)14)));
			SecimSettings.liste.Add(new GenelList(15.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)15)));
			SecimSettings.liste.Add(new GenelList(16.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)16)));
			SecimSettings.liste.Add(new GenelList(17.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)17)));
			SecimSettings.liste.Add(new GenelList(18.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)18)));
			SecimSettings.liste.Add(new GenelList(19.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)19)));
			SecimSettings.liste.Add(new GenelList(20.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)20)));
			SecimSettings.liste.Add(new GenelList(21.ToString(), Enumler.EnumUtility.EnumToLocalizedString((CariYetkilileri.enum_CariYetkiliUnvan)21)));
			// The popup width and height are given as percentages, 95 each, and these five display
			// settings are identical in all nine pickers.
			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			// Popup is assigned before the events are wired and Show is called, so the page holds
			// a reference to the open picker. Each selection handler sets Popup back to null.
			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += YetkiliUnvani_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// Takes the title chosen in the picker and stores it on the first contact of the new
		/// account. It indexes CariYetkilileri[0] directly, so that list must already hold at least
		/// one entry or the assignment throws.
		/// </summary>
		private void YetkiliUnvani_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			// The popup is removed from anayapi.Children and Popup is cleared before any data
			// work, so the picker is already detached if parsing or a lookup later throws.
			anayapi.Children.Remove(sender);
			Popup = null;

			// Kod is one of "0" to "21" from the list built above. It is parsed to int and cast to
			// the enum.
			_yeni_cari.CariYetkilileri[0].mye_unvan = (CariYetkilileri.enum_CariYetkiliUnvan)int.Parse(SelectedItem[0].Kod);

			// The label is built from the stored enum value rather than from the item text, so it
			// shows exactly what was saved.
			l_yetkili_unvani.Text = Enumler.EnumUtility.EnumToLocalizedString(_yeni_cari.CariYetkilileri[0].mye_unvan);

			// Dispose runs only after SelectedItem has been read and the label set. Every
			// selection handler in this file ends with this same dispose, null and GC.Collect
			// sequence.
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Offers the two form-of-address values, ARAYAN and ARANAN. The code of each is its enum
		/// integer, so int.Parse in HitapSekli_OnItemSelected gets the same value back.
		/// </summary>
		private void OnHitapSekli_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeYetkiliHitapSekli")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.genel_hitap_sekli,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = new List<GenelList>()
			};

			SecimSettings.liste.Add(new GenelList(((int)Enumler.enum_mye_hitap.ARAYAN).ToString(), Enumler.EnumUtility.EnumToLocalizedString(Enumler.enum_mye_hitap.ARAYAN)));
			SecimSettings.liste.Add(new GenelList(((int)Enumler.enum_mye_hitap.ARANAN).ToString(), Enumler.EnumUtility.EnumToLocalizedString(Enumler.enum_mye_hitap.ARANAN)));
			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += HitapSekli_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		private void HitapSekli_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			// mye_hitap is stored as a plain int rather than as the enum. The label line below
			// therefore casts it back to enum_mye_hitap to localize it.
			_yeni_cari.CariYetkilileri[0].mye_hitap = int.Parse(SelectedItem[0].Kod);

			l_hitap_sekli.Text = Enumler.EnumUtility.EnumToLocalizedString((Enumler.enum_mye_hitap)_yeni_cari.CariYetkilileri[0].mye_hitap);

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Opens the depot picker for the default outgoing depot. The list comes from
		/// DepoSqlite.GetDepoGenelList with the same arguments that OnGirisDepo_Tapped uses.
		/// </summary>
		private void OnCikisDepo_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeVarsayilanCikisDepo")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.genel_depo_secimi,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = Depolar.DepoSqlite.GetDepoGenelList(-1, false)
			};

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += Cikis_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// The code is parsed to an int and looked up again with GetDepo. The record's dep_no is
		/// what gets stored, and dep_adi is what the label shows.
		/// </summary>
		private void Cikis_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			// Kod must be an integer string here; a non-numeric code from the depot list would
			// make int.Parse throw.
			Depolar.Depo depo = Depolar.DepoSqlite.GetDepo(int.Parse(SelectedItem[0].Kod));

			_yeni_cari.cari_VarsayilanCikisDepo = depo.dep_no;

			l_cikis_depo.Text = depo.dep_adi;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Same flow as OnCikisDepo_Tapped, but guarded by its own parameter and wired to
		/// GiirisDepo_OnItemSelected, which writes the incoming depot field.
		/// </summary>
		private void OnGirisDepo_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeVarsayilanGirisDepo")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.genel_depo_secimi,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = Depolar.DepoSqlite.GetDepoGenelList(-1, false)
			};

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += GiirisDepo_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// Mirrors Cikis_OnItemSelected but sets cari_VarsayilanGirisDepo and l_giris_depo. Both
		/// depot fields are filled from one lookup of the selected depot.
		/// </summary>
		private void GiirisDepo_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			Depolar.Depo depo = Depolar.DepoSqlite.GetDepo(int.Parse(SelectedItem[0].Kod));

			_yeni_cari.cari_VarsayilanGirisDepo = depo.dep_no;

			l_giris_depo.Text = depo.dep_adi;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Builds the payment-plan list by hand. It puts a fixed entry with code "0" and the
		/// genel_pesin text first, then appends every plan returned by GetOdemePlaniGenelList.
		/// </summary>
		private void OnOdemePlani_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeOdemePlani")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.evrakgirisi_odeme_plani_secimi,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = new List<GenelList>()
			};

			// The "0" entry is added before AddRange, so it sits first in the list that the popup
			// receives.
			SecimSettings.liste.Add(new GenelList("0", AppResource.genel_pesin));
			SecimSettings.liste.AddRange(OdemePlanlari.OdemePlaniSqlite.GetOdemePlaniGenelList());
			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += OdemePlani_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		private void OdemePlani_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			// The parsed plan number is stored as it is; picking the fixed entry stores 0.
			_yeni_cari.cari_odemeplan_no = int.Parse(SelectedItem[0].Kod);

			// The label text comes from GetOdemePlani(cari_odemeplan_no).odp_adi, even for 0, and
			// not from the text of the list entry.
			l_odeme_plani.Text = OdemePlanlari.OdemePlaniSqlite.GetOdemePlani(_yeni_cari.cari_odemeplan_no).odp_adi;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Discount codes come from CariSqlite.GetCariIskontoGruplari. Its genel_list items are
		/// copied one by one into a fresh settings list instead of being assigned directly.
		/// </summary>
		private void OnIskontoKodu_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeIskontoKodu")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.genel_iskonto,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali
			};

			GenelListArray IskontoKodlari = CariSqlite.GetCariIskontoGruplari();

			SecimSettings.liste = new List<GenelList>();

			// Each item is added as the same GenelList object, so codes and texts reach the popup
			// unchanged.
			foreach (GenelList Item in IskontoKodlari.genel_list)
			{
				SecimSettings.liste.Add(Item);
			}

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += IskontoKodu_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// The discount code is kept as a string with no parsing, so any Kod value is accepted.
		/// </summary>
		private void IskontoKodu_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			_yeni_cari.cari_satis_isk_kod = SelectedItem[0].Kod;

			// The label shows the code itself, not a descriptive name.
			l_iskonto_kodu.Text = _yeni_cari.cari_satis_isk_kod;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Lists the price lists from FiyatListesiSqlite.GetFiyatListesiGenelList. The selected Kod
		/// is later parsed as an int.
		/// </summary>
		private void OnFiyatListesi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeFiyatListeNo")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.evrakgirisi_fiyat_listesi_secimi,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesiGenelList()
			};

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += FiyatListesi_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		private void FiyatListesi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			// The selected code is parsed and the full price list is fetched. Its sfl_sirano is
			// stored in cari_satis_fk, and its sfl_aciklama is shown in the label.
			Stoklar.FiyatListeleri.FiyatListesi FiyatListesi = Stoklar.FiyatListeleri.FiyatListesiSqlite.GetFiyatListesi(int.Parse(SelectedItem[0].Kod));

			_yeni_cari.cari_satis_fk = FiyatListesi.sfl_sirano;

			l_fiyat_listesi.Text = FiyatListesi.sfl_aciklama;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Region picker. Its codes are kept as strings, so the selection handler needs no parsing.
		/// </summary>
		private void OnBolgesi_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeBolgeKodu")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.cari_cari_bolgeleri,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = CariHesaplar.CariBolgeleri.CariBolgeSqlite.GetCariBolgeGenelList()
			};

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += CariBolge_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// Stores the region code as a string, then looks the region up again by that code to show
		/// bol_ismi in l_bolge.
		/// </summary>
		private void CariBolge_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			_yeni_cari.cari_bolge_kodu = SelectedItem[0].Kod;

			l_bolge.Text = CariHesaplar.CariBolgeleri.CariBolgeSqlite.GetCariBolge(_yeni_cari.cari_bolge_kodu).bol_ismi;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// The sector list is loaded from StokSektorSqlite, and the chosen code is written to the
		/// account's cari_sektor_kodu.
		/// </summary>
		private void OnSektor_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeSektorKodu")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.cari_cari_sektorleri,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = Stoklar.StokSektorleri.StokSektorSqlite.GetStokSektorGenelList()
			};

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += CariSektor_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// The code is stored as a string, and GetSektorAdi turns it into the label text.
		/// </summary>
		private void CariSektor_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			_yeni_cari.cari_sektor_kodu = SelectedItem[0].Kod;

			l_sektor.Text = Stoklar.StokSektorleri.StokSektorSqlite.GetSektorAdi(_yeni_cari.cari_sektor_kodu);

			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Group picker filled from CariGrupSqlite.GetCariGrupGenelList, following the same guard,
		/// build and show steps as the handlers above.
		/// </summary>
		private void OnGrup_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("YeniCariDegistirmeGrupKodu")._GetBoolean)
			{
				HataGoster(AppResource.genel_hata, AppResource.genel_yetkiniz_yok);
				return;
			}

			GenelListSecimiSettings SecimSettings = new GenelListSecimiSettings()
			{
				secili_kodlar = "",
				MultiSelect = false,
				BaslikOzel = AppResource.cari_cari_gruplari,
				SiralamaSekli = GenelListSecimiSettings.enum_SiralamaSekli.DegerSirali,
				liste = CariHesaplar.CariGruplari.CariGrupSqlite.GetCariGrupGenelList()
			};

			SecimSettings.GenislikYuzdesi = 95;
			SecimSettings.YukseklikYuzdesi = 95;
			SecimSettings.AramaGoster = true;
			SecimSettings.KodGoster = true;
			SecimSettings.TextSize = 16;

			GenelListSecimi Seciciler = new GenelListSecimi(this, anayapi, SecimSettings);
			Popup = Seciciler;
			Seciciler.OnItemSelected += CariGrup_OnItemSelected;
			Seciciler.OnCancel += Popup_OnCancel;
			Seciciler.Show();
		}

		/// <summary>
		/// Stores the group code as a string and shows crg_isim from a fresh GetCariGrup lookup of
		/// that code.
		/// </summary>
		private void CariGrup_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			_yeni_cari.cari_grup_kodu = SelectedItem[0].Kod;

			l_grup.Text = CariHesaplar.CariGruplari.CariGrupSqlite.GetCariGrup(_yeni_cari.cari_grup_kodu).crg_isim;

			sender.Dispose();
			sender = null;
			GC.Collect();
		}
	}
}
