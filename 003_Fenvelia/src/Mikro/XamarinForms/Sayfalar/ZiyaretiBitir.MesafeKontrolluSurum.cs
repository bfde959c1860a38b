/*
 * Finishes a visit when a button's Clicked handler runs. B_onay_Clicked first checks the visit's
 * end location against user parameters. It then copies the page's switches, pickers and text boxes
 * into the shared _ziyaret record and saves that record to the offline-records SQLite database.
 * Almost every step is switched on or off by a boolean read through
 * AppBase.KullaniciParametreleri._GetParametre, so one page serves many user setups. The two
 * location checks only read _ziyaret, so a rejected tap leaves it as it was. After a successful
 * save, a per-day .zyr file for the company and user is deleted if present, AppBase._Action is set
 * and the page is popped; a failed save shows an error and keeps the page open.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.Raporlar;
using Fenvelia.Mikro.Temsilciler;
using Fenvelia.Mikro.Urunler;
using Xamarin.Forms.Maps;
using Fenvelia.Mikro.CariHesaplar;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Database.Sqlite;
using System.IO;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class ZiyaretiBitir : ContentPage
	{
        /// <summary>
        /// Runs in four stages whose order matters: location validation, then copying the form into
        /// _ziyaret, then the database write, then file cleanup and navigation. Each early return
        /// happens before zyrt_Tamamlandi is set, so only a visit that passes both checks is marked
        /// complete. Errors go through HataGoster with an AppResource title and a message. The
        /// method returns nothing and does not wait for the navigation it starts.
        /// </summary>
        void B_onay_Clicked(object sender, EventArgs e)
        {
			// When the ZiyaretBaslamaBitirmeLokasyonZorunlu parameter is on, the visit must carry
			// an end latitude before anything else happens. A latitude of exactly 0 is the code's
			// marker for no location. The end longitude is not looked at here, so only the
			// latitude decides this check.
			if(AppBase.KullaniciParametreleri._GetParametre("ZiyaretBaslamaBitirmeLokasyonZorunlu")._GetBoolean)
			{
				if (_ziyaret.zyrt_Bitis_Enlem == 0)
				{
					// The message is a literal string rather than a resource. Returning here
					// leaves _ziyaret untouched, so a later tap runs every check again from the
					// start.
					HataGoster(AppResource.genel_hata, "Lokasyon bulunmak zorunda.");
					return;
				}
			}

			// The distance check is controlled separately from the rule above and can run while
			// that rule is off. In that case zyrt_Bitis_Enlem and zyrt_Bitis_Boylam are used as
			// they stand, because nothing in this branch tests them first.
			if (AppBase.KullaniciParametreleri._GetParametre("ZiyaretCariAdresLokasyonMesafeKontrolu")._GetBoolean)
			{ 
				// An address latitude of 0 means the customer address has no stored position. The
				// whole distance check is then skipped and the tap goes straight on to copying the
				// form, since there is no point to measure against.
				if (_ziyaret.zyrt_Cari_Adres_Enlem != 0)
				{
					// Becomes true when the visited customer and address appear on the route list
					// fetched below. It changes the outcome only when the
					// RotaDisiZiyaretlerdeMesafeKontroluYapma parameter is also on.
					bool rota_ici = false;
					// Loads the route items for the personnel code from the parameters and the
					// current local time. The list is fetched whenever this branch runs, even when
					// the exemption parameter later turns out to be off and rota_ici is never
					// used.
					var rota = TemsilciSqlite.GetCariRotaListItems(AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString, DateTime.Now, 0, false);
					// A linear scan; the first item matching both keys ends it. Duplicate route
					// entries for the same address therefore make no difference to the result.
					foreach (var item in rota)
					{
						// Both the customer code and the address number must match; the same
						// customer at another address counts as off the route. Example: the route
						// holds customer C at address 2 and the visit is C at address 1, so
						// rota_ici stays false.
						if (item.cari_kod == _ziyaret.zyrt_Cari_Kodu && item.CariAdres.adr_adres_no == _ziyaret.zyrt_Cari_Adres_No)
						{
							rota_ici = true;
							break;
						}
					}

					// Distance is checked by default; only the single case below turns it off.
					var mesafe_kontrolu = true;
					// The check is skipped only when the visit is off the route and this parameter
					// is on. Because && short-circuits, the parameter is read only for off-route
					// visits. Within this branch, a visit on the route is always measured.
					if (!rota_ici && AppBase.KullaniciParametreleri._GetParametre("RotaDisiZiyaretlerdeMesafeKontroluYapma")._GetBoolean)
					{
						mesafe_kontrolu = false;
					}

                    // When this is false, control jumps straight to copying the form, exactly as
                    // if the distance-check parameter were off.
                    if (mesafe_kontrolu)
                    { 
						// First point: the customer address position stored on the visit, with
						// latitude first and longitude second.
						var ADRES_KOORDINAT_1 = new Coordinates(_ziyaret.zyrt_Cari_Adres_Enlem, _ziyaret.zyrt_Cari_Adres_Boylam);
						// Second point: where the visit was ended. Swapping the constructor
						// arguments in either point would measure between the wrong places.
						var ADRES_KOORDINAT_2 = new Coordinates(_ziyaret.zyrt_Bitis_Enlem, _ziyaret.zyrt_Bitis_Boylam);
						double mesafe = 0;
						// UnitOfLength.Kilometers makes DistanceTo return kilometres, and the
						// value is scaled to metres only at the comparison below. The 0 that
						// mesafe starts with is always overwritten here.
						mesafe = ADRES_KOORDINAT_1.DistanceTo(ADRES_KOORDINAT_2, UnitOfLength.Kilometers);
						// The base limit in metres, read as an int and widened to double. A
						// per-customer value can replace it below.
						double maksimum_mesafe = AppBase.KullaniciParametreleri._GetParametre("ZiyaretCariAdresLokasyonMesafeMaksimumMetre")._GetInt;
						
						var temsilci_cari_kart_mi_adres_mi = false;
						// Turns the integer parameter into the flag that GetCariByCariKod expects.
						// Exactly 1 gives true; any other value, such as 0 or 2, gives false.
						if (AppBase.KullaniciParametreleri._GetParametre("TemsilciCariKartMiAdresMi")._GetInt == 1)
						{
							temsilci_cari_kart_mi_adres_mi = true;
						}
						// Loads the customer record for the visit's customer code, using the flag
						// above and the personnel code, so that the customer's own tolerance can
						// be read.
						Cari cari = CariSqlite.GetCariByCariKod(_ziyaret.zyrt_Cari_Kodu, temsilci_cari_kart_mi_adres_mi, AppBase.KullaniciParametreleri._GetParametre("CariPersonelKodu")._GetString);
						// A nonzero customer value wins over the parameter, whether it is larger
						// or smaller, and 0 means no override. Example: with a parameter of 200
						// and a customer value of 500, the limit becomes 500; with a customer
						// value of 0, it stays 200.
						if (cari.cari_vade_fark_yuz2 != 0)
						{
							maksimum_mesafe = cari.cari_vade_fark_yuz2;//Toleranslı uzaklık cari_vade_fark_yuz2 alanında belirlenir.
						}
						
						// Kilometres times 1000 gives metres. Only a strictly greater distance
						// fails, so a distance equal to the limit passes. Example: DistanceTo
						// gives 0.35, which is 350 m; a limit of 200 rejects the tap and a limit
						// of 500 lets it through. A limit of 0 rejects any nonzero distance.
						if (mesafe * 1000 > maksimum_mesafe)
						{
							// maksimum_mesafe is a double, so ToString follows the current
							// culture's number format. Whole-number limits print without decimals,
							// for example 200.
							HataGoster(AppResource.genel_hata, "Adrese olan mesafe izin verilen " + maksimum_mesafe.ToString() + " metreden daha fazla.");
							// Returns before zyrt_Tamamlandi is set, so a visit ended too far from
							// the address stays incomplete.
							return;
						}
					}
				}
			}

			// From here on _ziyaret is changed. The completed flag is set before the save, so if
			// the save fails below, the in-memory record still reads as complete and keeps the
			// values copied in this tap.
			_ziyaret.zyrt_Tamamlandi = true;

			// Each form value is copied only when its own Goster parameter is on; the key is the
			// field name with Goster in front. When a parameter is off, the field keeps whatever
			// value _ziyaret already held and is not cleared.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Satis_Yapildi")._GetBoolean)
			{
				// Switches map straight to booleans: IsToggled true stores true and false stores
				// false, with no third state.
				_ziyaret.zyrt_Satis_Yapildi = sw_satis_yapildi.IsToggled;
			}
			// Each field has its own key, so a setup can copy zyrt_Satis_Yapildi while
			// zyrt_Siparis_Alindi keeps its earlier value.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Siparis_Alindi")._GetBoolean)
			{
				_ziyaret.zyrt_Siparis_Alindi = sw_siparis_alindi.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Urun_Teslim_Edildi")._GetBoolean)
			{
				_ziyaret.zyrt_Urun_Teslim_Edildi = sw_urun_teslim_edildi.IsToggled;
			}
			// Every check is an independent if, not an else-if, so any mix of these flags can be
			// recorded on one visit.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Tahsilat_Yapildi")._GetBoolean)
			{
				_ziyaret.zyrt_Tahsilat_Yapildi = sw_tahsilat_yapildi.IsToggled;	
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Katalog_Birakildi")._GetBoolean)
			{
				_ziyaret.zyrt_Katalog_Birakildi = sw_katalog_birakildi.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Fiyat_Listesi_Birakildi")._GetBoolean)
			{
				_ziyaret.zyrt_Fiyat_Listesi_Birakildi = sw_fiyat_listesi_birakildi.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Numune_Urun_Birakildi")._GetBoolean)
			{
				_ziyaret.zyrt_Numune_Urun_Birakildi = sw_numune_urun_birakildi.IsToggled;;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Konsinye_Urun_Birakildi")._GetBoolean)
			{
				_ziyaret.zyrt_Konsinye_Urun_Birakildi = sw_konsinye_urun_birakildi.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Promosyon_Birakildi")._GetBoolean)
			{
				_ziyaret.zyrt_Promosyon_Birakildi = sw_promosyon_birakildi.IsToggled;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Rakip_Firma_Var")._GetBoolean)
			{
				_ziyaret.zyrt_Rakip_Firma_Var = sw_rakip_firma_var.IsToggled;
			}
			// Free text from this box is copied as it is; this handler does no trimming and no
			// length check.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Aciklama")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Aciklama = e_temsilci_aciklama.Text;
			}

			// Picker values are stored as enum_Derecelendirme by casting SelectedIndex, so the
			// picker's item order must match the enum's numeric values: item 0 becomes the member
			// with value 0, item 2 the member with value 2. A picker with nothing selected reports
			// -1. C# casts that without a check, so the stored enum value can have no named
			// member.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Firma_Durumu")._GetBoolean)
			{
				_ziyaret.zyrt_Firma_Durumu = (enum_Derecelendirme)p_firma_durumu.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Rakip_Firma_Durumu")._GetBoolean)
			{
				// Each of these four rating pickers has its own key, so one rating can be copied
				// while another keeps its old value.
				_ziyaret.zyrt_Rakip_Firma_Durumu = (enum_Derecelendirme)p_rakip_firma_durumu.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Urun_Yerlesim_Durumu")._GetBoolean)
			{
				_ziyaret.zyrt_Urun_Yerlesim_Durumu = (enum_Derecelendirme)p_urun_yerlesim_durumu.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Rakip_Urun_Yerlesim_Durumu")._GetBoolean)
			{
				_ziyaret.zyrt_Rakip_Urun_Yerlesim_Durumu = (enum_Derecelendirme)p_rakip_urun_yerlesim_durumu.SelectedIndex;
			}

			// The custom fields come in 100 numbered groups, 01 to 100. Each group has four
			// optional inputs: a Var_Yok switch, an Evet_Hayir switch, a Derece picker and a Metin
			// text box. Each input has its own Goster key, so a group can be copied in part.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_01_Var_Yok")._GetBoolean)
			{
				// In this group the keys and field names pad the number to 01 while the control
				// names use 1. The same difference holds for groups 1 to 9, so a copied block must
				// have both spellings changed.
				_ziyaret.zyrt_Temsilci_Ozel_01_Var_Yok = sw_temsilci_ozel_var_yok_1.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_01_Evet_Hayir")._GetBoolean)
			{
				// Var_Yok and Evet_Hayir are separate switches with separate fields. Setting one
				// does not touch the other, so both can be stored as true.
				_ziyaret.zyrt_Temsilci_Ozel_01_Evet_Hayir = sw_temsilci_ozel_evet_hayir_1.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_01_Derece")._GetBoolean)
			{
				// Every Derece picker in the 100 groups is cast to the same enum_Derecelendirme as
				// the four rating pickers above.
				_ziyaret.zyrt_Temsilci_Ozel_01_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_1.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_01_Metin")._GetBoolean)
			{
				// Copies the box's Text unchanged. After this first group the copy phase has made
				// 19 parameter lookups: the 15 before the groups plus four here.
				_ziyaret.zyrt_Temsilci_Ozel_01_Metin = e_temsilci_ozel_metin_1.Text;
			}

			// Group 02 repeats group 01 with 02 in the keys and fields and 2 in the control names.
			// Each if performs its lookup whether or not the flag is on, so the count after this
			// group is 23.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_02_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_02_Var_Yok = sw_temsilci_ozel_var_yok_2.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_02_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_02_Evet_Hayir = sw_temsilci_ozel_evet_hayir_2.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_02_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_02_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_2.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_02_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_02_Metin = e_temsilci_ozel_metin_2.Text;
			}

			// If any of group 03's four Goster parameters is off, only that one input is skipped;
			// the other three are still copied when their keys are on.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_03_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_03_Var_Yok = sw_temsilci_ozel_var_yok_3.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_03_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_03_Evet_Hayir = sw_temsilci_ozel_evet_hayir_3.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_03_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_03_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_3.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_03_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_03_Metin = e_temsilci_ozel_metin_3.Text;
			}

			// With every flag on, 31 fields of _ziyaret have been written by the end of group 04:
			// 15 before the groups and four in each of the first four groups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_04_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_04_Var_Yok = sw_temsilci_ozel_var_yok_4.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_04_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_04_Evet_Hayir = sw_temsilci_ozel_evet_hayir_4.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_04_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_04_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_4.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_04_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_04_Metin = e_temsilci_ozel_metin_4.Text;
			}

			// Nothing has been written to the database yet. Group 05 only changes the in-memory
			// _ziyaret, and the save runs once, after group 100.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_05_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_05_Var_Yok = sw_temsilci_ozel_var_yok_5.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_05_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_05_Evet_Hayir = sw_temsilci_ozel_evet_hayir_5.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_05_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_05_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_5.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_05_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_05_Metin = e_temsilci_ozel_metin_5.Text;
			}

			// Groups never read each other's controls or fields, so their order has no effect on
			// what is stored. Group 06 could move without changing any result.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_06_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_06_Var_Yok = sw_temsilci_ozel_var_yok_6.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_06_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_06_Evet_Hayir = sw_temsilci_ozel_evet_hayir_6.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_06_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_06_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_6.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_06_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_06_Metin = e_temsilci_ozel_metin_6.Text;
			}

			// Each Goster parameter is fetched again on every tap, and nothing in this method
			// keeps the values between calls.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_07_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_07_Var_Yok = sw_temsilci_ozel_var_yok_7.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_07_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_07_Evet_Hayir = sw_temsilci_ozel_evet_hayir_7.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_07_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_07_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_7.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_07_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_07_Metin = e_temsilci_ozel_metin_7.Text;
			}

			// A switch whose key is on is copied with its current IsToggled value. Copying does
			// not depend on the user having touched the switch.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_08_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_08_Var_Yok = sw_temsilci_ozel_var_yok_8.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_08_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_08_Evet_Hayir = sw_temsilci_ozel_evet_hayir_8.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_08_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_08_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_8.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_08_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_08_Metin = e_temsilci_ozel_metin_8.Text;
			}

			// Group 09 is the last group whose keys use a padded number (09) while its controls
			// use 9.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_09_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_09_Var_Yok = sw_temsilci_ozel_var_yok_9.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_09_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_09_Evet_Hayir = sw_temsilci_ozel_evet_hayir_9.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_09_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_09_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_9.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_09_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_09_Metin = e_temsilci_ozel_metin_9.Text;
			}

			// From group 10 on, the number is spelled the same in keys, fields and control names,
			// such as _10_ in all three. After group 10 the copy phase has made 55 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_10_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_10_Var_Yok = sw_temsilci_ozel_var_yok_10.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_10_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_10_Evet_Hayir = sw_temsilci_ozel_evet_hayir_10.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_10_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_10_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_10.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_10_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_10_Metin = e_temsilci_ozel_metin_10.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_11_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_11_Var_Yok = sw_temsilci_ozel_var_yok_11.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_11_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_11_Evet_Hayir = sw_temsilci_ozel_evet_hayir_11.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_11_Derece")._GetBoolean)
			{
				// The picker index is cast without a range check. An index larger than the enum's
				// highest member is therefore stored as an unnamed value, just like -1.
				_ziyaret.zyrt_Temsilci_Ozel_11_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_11.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_11_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_11_Metin = e_temsilci_ozel_metin_11.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_12_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_12_Var_Yok = sw_temsilci_ozel_var_yok_12.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_12_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_12_Evet_Hayir = sw_temsilci_ozel_evet_hayir_12.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_12_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_12_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_12.SelectedIndex;
			}
			// When this key is off, the older zyrt_Temsilci_Ozel_12_Metin on _ziyaret stays,
			// because nothing in this handler clears it.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_12_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_12_Metin = e_temsilci_ozel_metin_12.Text;
			}

			// Every if in this long run is evaluated, so the lookup cost grows with the number of
			// groups, not with how many are switched on: 67 lookups by the end of group 13.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_13_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_13_Var_Yok = sw_temsilci_ozel_var_yok_13.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_13_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_13_Evet_Hayir = sw_temsilci_ozel_evet_hayir_13.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_13_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_13_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_13.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_13_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_13_Metin = e_temsilci_ozel_metin_13.Text;
			}

			// Adding an input needs three matching pieces: a Goster key, a field on the visit
			// record, and a page control with the name used here. A wrong control name stops the
			// build; a mistyped key is not caught by the compiler.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_14_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_14_Var_Yok = sw_temsilci_ozel_var_yok_14.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_14_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_14_Evet_Hayir = sw_temsilci_ozel_evet_hayir_14.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_14_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_14_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_14.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_14_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_14_Metin = e_temsilci_ozel_metin_14.Text;
			}

			// By the end of group 15, up to 75 fields can have been written: 15 before the groups
			// plus 60 in the groups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_15_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_15_Var_Yok = sw_temsilci_ozel_var_yok_15.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_15_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_15_Evet_Hayir = sw_temsilci_ozel_evet_hayir_15.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_15_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_15_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_15.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_15_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_15_Metin = e_temsilci_ozel_metin_15.Text;
			}

			// Group 16's switches are read at the moment of the tap. Later changes on the page
			// reach _ziyaret only if the button is tapped again.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_16_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_16_Var_Yok = sw_temsilci_ozel_var_yok_16.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_16_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_16_Evet_Hayir = sw_temsilci_ozel_evet_hayir_16.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_16_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_16_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_16.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_16_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_16_Metin = e_temsilci_ozel_metin_16.Text;
			}

			// Like every group, group 17 has no rule linking its inputs. A Metin can be filled
			// while Var_Yok is off, and both are stored as given.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_17_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_17_Var_Yok = sw_temsilci_ozel_var_yok_17.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_17_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_17_Evet_Hayir = sw_temsilci_ozel_evet_hayir_17.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_17_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_17_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_17.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_17_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_17_Metin = e_temsilci_ozel_metin_17.Text;
			}

			// After group 18, 82 groups and 328 more lookups remain before the save.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_18_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_18_Var_Yok = sw_temsilci_ozel_var_yok_18.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_18_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_18_Evet_Hayir = sw_temsilci_ozel_evet_hayir_18.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_18_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_18_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_18.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_18_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_18_Metin = e_temsilci_ozel_metin_18.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_19_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_19_Var_Yok = sw_temsilci_ozel_var_yok_19.IsToggled;
			}
			// This switch has its own key ending in _Evet_Hayir. If Var_Yok and Evet_Hayir shared
			// one key, both inputs would always be copied or skipped together.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_19_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_19_Evet_Hayir = sw_temsilci_ozel_evet_hayir_19.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_19_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_19_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_19.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_19_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_19_Metin = e_temsilci_ozel_metin_19.Text;
			}

			// After group 20 the copy phase has made 95 lookups. A false flag still costs its
			// lookup.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_20_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_20_Var_Yok = sw_temsilci_ozel_var_yok_20.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_20_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_20_Evet_Hayir = sw_temsilci_ozel_evet_hayir_20.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_20_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_20_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_20.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_20_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_20_Metin = e_temsilci_ozel_metin_20.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_21_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_21_Var_Yok = sw_temsilci_ozel_var_yok_21.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_21_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_21_Evet_Hayir = sw_temsilci_ozel_evet_hayir_21.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_21_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_21_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_21.SelectedIndex;
			}
			// An empty text box still overwrites the field when its key is on, so clearing the
			// text on the page also clears group 21's field on _ziyaret.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_21_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_21_Metin = e_temsilci_ozel_metin_21.Text;
			}

			// Group 22 writes four fields that no other group uses, so a value copied here is not
			// overwritten later in this handler.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_22_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_22_Var_Yok = sw_temsilci_ozel_var_yok_22.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_22_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_22_Evet_Hayir = sw_temsilci_ozel_evet_hayir_22.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_22_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_22_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_22.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_22_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_22_Metin = e_temsilci_ozel_metin_22.Text;
			}

			// With all flags on, 107 fields have been written when group 23 ends.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_23_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_23_Var_Yok = sw_temsilci_ozel_var_yok_23.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_23_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_23_Evet_Hayir = sw_temsilci_ozel_evet_hayir_23.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_23_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_23_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_23.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_23_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_23_Metin = e_temsilci_ozel_metin_23.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_24_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_24_Var_Yok = sw_temsilci_ozel_var_yok_24.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_24_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_24_Evet_Hayir = sw_temsilci_ozel_evet_hayir_24.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_24_Derece")._GetBoolean)
			{
				// The stored value is the raw picker index. If the picker's item list is
				// reordered, numbers already saved will map to different enum members.
				_ziyaret.zyrt_Temsilci_Ozel_24_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_24.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_24_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_24_Metin = e_temsilci_ozel_metin_24.Text;
			}

			// A quarter of the groups are done after group 25; groups 26 to 100 add 300 more
			// lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_25_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_25_Var_Yok = sw_temsilci_ozel_var_yok_25.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_25_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_25_Evet_Hayir = sw_temsilci_ozel_evet_hayir_25.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_25_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_25_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_25.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_25_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_25_Metin = e_temsilci_ozel_metin_25.Text;
			}

			// Group 26's switch fields receive plain bool assignments, so after a copy they hold
			// only true or false.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_26_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_26_Var_Yok = sw_temsilci_ozel_var_yok_26.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_26_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_26_Evet_Hayir = sw_temsilci_ozel_evet_hayir_26.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_26_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_26_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_26.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_26_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_26_Metin = e_temsilci_ozel_metin_26.Text;
			}

			// Custom inputs are not validated. An unselected picker or an empty text box in group
			// 27 does not stop the save the way the location checks do.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_27_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_27_Var_Yok = sw_temsilci_ozel_var_yok_27.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_27_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_27_Evet_Hayir = sw_temsilci_ozel_evet_hayir_27.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_27_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_27_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_27.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_27_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_27_Metin = e_temsilci_ozel_metin_27.Text;
			}

			// After group 28 the copy phase has made 127 lookups; it ends at 415.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_28_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_28_Var_Yok = sw_temsilci_ozel_var_yok_28.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_28_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_28_Evet_Hayir = sw_temsilci_ozel_evet_hayir_28.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_28_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_28_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_28.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_28_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_28_Metin = e_temsilci_ozel_metin_28.Text;
			}

			// Group 29 is reached only after both location checks have passed; a rejected tap
			// never reads these controls.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_29_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_29_Var_Yok = sw_temsilci_ozel_var_yok_29.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_29_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_29_Evet_Hayir = sw_temsilci_ozel_evet_hayir_29.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_29_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_29_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_29.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_29_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_29_Metin = e_temsilci_ozel_metin_29.Text;
			}

			// Thirty groups in, up to 135 fields of _ziyaret may have been overwritten since the
			// tap began.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_30_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_30_Var_Yok = sw_temsilci_ozel_var_yok_30.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_30_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_30_Evet_Hayir = sw_temsilci_ozel_evet_hayir_30.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_30_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_30_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_30.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_30_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_30_Metin = e_temsilci_ozel_metin_30.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_31_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_31_Var_Yok = sw_temsilci_ozel_var_yok_31.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_31_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_31_Evet_Hayir = sw_temsilci_ozel_evet_hayir_31.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_31_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_31_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_31.SelectedIndex;
			}
			// Text is read from the control's Text property. The control must exist as a field of
			// the page even when its key is off, because the reference is compiled into this
			// handler.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_31_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_31_Metin = e_temsilci_ozel_metin_31.Text;
			}

			// Each of group 32's keys is its own string literal, so a typo in one affects only
			// that input.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_32_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_32_Var_Yok = sw_temsilci_ozel_var_yok_32.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_32_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_32_Evet_Hayir = sw_temsilci_ozel_evet_hayir_32.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_32_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_32_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_32.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_32_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_32_Metin = e_temsilci_ozel_metin_32.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_33_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_33_Var_Yok = sw_temsilci_ozel_var_yok_33.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_33_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_33_Evet_Hayir = sw_temsilci_ozel_evet_hayir_33.IsToggled;
			}
			// With its key on and no picker selection, group 33 stores -1 as its Derece; with its
			// key off, the earlier rating stays.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_33_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_33_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_33.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_33_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_33_Metin = e_temsilci_ozel_metin_33.Text;
			}

			// Sixty-six groups remain after group 34, each costing four lookups whatever its flags
			// are.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_34_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_34_Var_Yok = sw_temsilci_ozel_var_yok_34.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_34_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_34_Evet_Hayir = sw_temsilci_ozel_evet_hayir_34.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_34_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_34_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_34.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_34_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_34_Metin = e_temsilci_ozel_metin_34.Text;
			}

			// Group 35 cannot affect the distance check or the completed flag; both are settled
			// before any custom group runs.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_35_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_35_Var_Yok = sw_temsilci_ozel_var_yok_35.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_35_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_35_Evet_Hayir = sw_temsilci_ozel_evet_hayir_35.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_35_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_35_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_35.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_35_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_35_Metin = e_temsilci_ozel_metin_35.Text;
			}

			// With all flags off, the whole run of groups, group 36 included, only reads
			// parameters and leaves the custom fields as _ziyaret had them.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_36_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_36_Var_Yok = sw_temsilci_ozel_var_yok_36.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_36_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_36_Evet_Hayir = sw_temsilci_ozel_evet_hayir_36.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_36_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_36_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_36.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_36_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_36_Metin = e_temsilci_ozel_metin_36.Text;
			}

			// The four if blocks of group 37 could be put in any order, since each reads one
			// control and writes one field.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_37_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_37_Var_Yok = sw_temsilci_ozel_var_yok_37.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_37_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_37_Evet_Hayir = sw_temsilci_ozel_evet_hayir_37.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_37_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_37_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_37.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_37_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_37_Metin = e_temsilci_ozel_metin_37.Text;
			}

			// After group 38, 167 lookups in the copy phase.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_38_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_38_Var_Yok = sw_temsilci_ozel_var_yok_38.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_38_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_38_Evet_Hayir = sw_temsilci_ozel_evet_hayir_38.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_38_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_38_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_38.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_38_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_38_Metin = e_temsilci_ozel_metin_38.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_39_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_39_Var_Yok = sw_temsilci_ozel_var_yok_39.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_39_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_39_Evet_Hayir = sw_temsilci_ozel_evet_hayir_39.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_39_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_39_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_39.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_39_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_39_Metin = e_temsilci_ozel_metin_39.Text;
			}

			// Forty groups cover 160 of the 400 custom inputs.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_40_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_40_Var_Yok = sw_temsilci_ozel_var_yok_40.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_40_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_40_Evet_Hayir = sw_temsilci_ozel_evet_hayir_40.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_40_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_40_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_40.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_40_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_40_Metin = e_temsilci_ozel_metin_40.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_41_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_41_Var_Yok = sw_temsilci_ozel_var_yok_41.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_41_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_41_Evet_Hayir = sw_temsilci_ozel_evet_hayir_41.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_41_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_41_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_41.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_41_Metin")._GetBoolean)
			{
				// The text is stored with any leading or trailing spaces the user typed, because
				// no Trim is called.
				_ziyaret.zyrt_Temsilci_Ozel_41_Metin = e_temsilci_ozel_metin_41.Text;
			}

			// After group 42, 183 lookups: 42 groups times four, plus the 15 keys for the outcome
			// flags, description and ratings.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_42_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_42_Var_Yok = sw_temsilci_ozel_var_yok_42.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_42_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_42_Evet_Hayir = sw_temsilci_ozel_evet_hayir_42.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_42_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_42_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_42.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_42_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_42_Metin = e_temsilci_ozel_metin_42.Text;
			}

			// Throughout the handler, controls read with SelectedIndex start with p_, those read
			// with IsToggled start with sw_, and those read with Text start with e_.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_43_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_43_Var_Yok = sw_temsilci_ozel_var_yok_43.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_43_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_43_Evet_Hayir = sw_temsilci_ozel_evet_hayir_43.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_43_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_43_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_43.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_43_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_43_Metin = e_temsilci_ozel_metin_43.Text;
			}

			// Setting a Goster key off is how this handler skips an input without any code change;
			// removing the control itself would stop the build.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_44_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_44_Var_Yok = sw_temsilci_ozel_var_yok_44.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_44_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_44_Evet_Hayir = sw_temsilci_ozel_evet_hayir_44.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_44_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_44_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_44.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_44_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_44_Metin = e_temsilci_ozel_metin_44.Text;
			}

			// Fifty-five groups and 220 lookups remain after group 45.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_45_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_45_Var_Yok = sw_temsilci_ozel_var_yok_45.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_45_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_45_Evet_Hayir = sw_temsilci_ozel_evet_hayir_45.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_45_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_45_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_45.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_45_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_45_Metin = e_temsilci_ozel_metin_45.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_46_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_46_Var_Yok = sw_temsilci_ozel_var_yok_46.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_46_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_46_Evet_Hayir = sw_temsilci_ozel_evet_hayir_46.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_46_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_46_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_46.SelectedIndex;
			}
			// The string is assigned by reference. Strings are immutable, so later edits on the
			// page do not change what _ziyaret holds.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_46_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_46_Metin = e_temsilci_ozel_metin_46.Text;
			}

			// A false flag in group 47 costs only its lookup; no control is read.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_47_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_47_Var_Yok = sw_temsilci_ozel_var_yok_47.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_47_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_47_Evet_Hayir = sw_temsilci_ozel_evet_hayir_47.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_47_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_47_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_47.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_47_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_47_Metin = e_temsilci_ozel_metin_47.Text;
			}

			// With all flags on, 207 fields have been written after group 48.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_48_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_48_Var_Yok = sw_temsilci_ozel_var_yok_48.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_48_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_48_Evet_Hayir = sw_temsilci_ozel_evet_hayir_48.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_48_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_48_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_48.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_48_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_48_Metin = e_temsilci_ozel_metin_48.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_49_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_49_Var_Yok = sw_temsilci_ozel_var_yok_49.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_49_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_49_Evet_Hayir = sw_temsilci_ozel_evet_hayir_49.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_49_Derece")._GetBoolean)
			{
				// This Derece has the same enum type as zyrt_Firma_Durumu and the other rating
				// pickers, so their stored values can be compared directly.
				_ziyaret.zyrt_Temsilci_Ozel_49_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_49.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_49_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_49_Metin = e_temsilci_ozel_metin_49.Text;
			}

			// Halfway point: after group 50, 215 lookups have run and 50 groups remain.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_50_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_50_Var_Yok = sw_temsilci_ozel_var_yok_50.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_50_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_50_Evet_Hayir = sw_temsilci_ozel_evet_hayir_50.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_50_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_50_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_50.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_50_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_50_Metin = e_temsilci_ozel_metin_50.Text;
			}

			// Nothing in the handler treats higher group numbers differently; only the spelling of
			// the number changes at 10 and at 100.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_51_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_51_Var_Yok = sw_temsilci_ozel_var_yok_51.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_51_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_51_Evet_Hayir = sw_temsilci_ozel_evet_hayir_51.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_51_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_51_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_51.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_51_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_51_Metin = e_temsilci_ozel_metin_51.Text;
			}

			// Within each group the copy order is Var_Yok, Evet_Hayir, Derece, Metin, which makes
			// blocks easy to compare line by line.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_52_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_52_Var_Yok = sw_temsilci_ozel_var_yok_52.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_52_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_52_Evet_Hayir = sw_temsilci_ozel_evet_hayir_52.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_52_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_52_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_52.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_52_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_52_Metin = e_temsilci_ozel_metin_52.Text;
			}

			// After group 53, 227 lookups have run and 188 are still to come.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_53_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_53_Var_Yok = sw_temsilci_ozel_var_yok_53.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_53_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_53_Evet_Hayir = sw_temsilci_ozel_evet_hayir_53.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_53_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_53_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_53.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_53_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_53_Metin = e_temsilci_ozel_metin_53.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_54_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_54_Var_Yok = sw_temsilci_ozel_var_yok_54.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_54_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_54_Evet_Hayir = sw_temsilci_ozel_evet_hayir_54.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_54_Derece")._GetBoolean)
			{
				// The cast is written out for each group rather than shared. Changing the type of
				// this field means changing the cast here too.
				_ziyaret.zyrt_Temsilci_Ozel_54_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_54.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_54_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_54_Metin = e_temsilci_ozel_metin_54.Text;
			}

			// Up to 235 fields have been written by the end of group 55.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_55_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_55_Var_Yok = sw_temsilci_ozel_var_yok_55.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_55_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_55_Evet_Hayir = sw_temsilci_ozel_evet_hayir_55.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_55_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_55_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_55.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_55_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_55_Metin = e_temsilci_ozel_metin_55.Text;
			}

			// The if tests the parameter, not the control's own visibility property; this handler
			// goes by the key alone.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_56_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_56_Var_Yok = sw_temsilci_ozel_var_yok_56.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_56_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_56_Evet_Hayir = sw_temsilci_ozel_evet_hayir_56.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_56_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_56_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_56.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_56_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_56_Metin = e_temsilci_ozel_metin_56.Text;
			}

			// Forty-three groups and 172 lookups remain after group 57.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_57_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_57_Var_Yok = sw_temsilci_ozel_var_yok_57.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_57_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_57_Evet_Hayir = sw_temsilci_ozel_evet_hayir_57.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_57_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_57_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_57.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_57_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_57_Metin = e_temsilci_ozel_metin_57.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_58_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_58_Var_Yok = sw_temsilci_ozel_var_yok_58.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_58_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_58_Evet_Hayir = sw_temsilci_ozel_evet_hayir_58.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_58_Derece")._GetBoolean)
			{
				// The value comes from SelectedIndex, not SelectedItem, so the picker's display
				// text plays no part in what is stored.
				_ziyaret.zyrt_Temsilci_Ozel_58_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_58.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_58_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_58_Metin = e_temsilci_ozel_metin_58.Text;
			}

			// After group 59, 251 lookups. The save runs only after all 415.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_59_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_59_Var_Yok = sw_temsilci_ozel_var_yok_59.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_59_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_59_Evet_Hayir = sw_temsilci_ozel_evet_hayir_59.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_59_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_59_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_59.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_59_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_59_Metin = e_temsilci_ozel_metin_59.Text;
			}

			// Sixty groups done: 240 of the 400 custom inputs have had their keys checked.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_60_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_60_Var_Yok = sw_temsilci_ozel_var_yok_60.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_60_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_60_Evet_Hayir = sw_temsilci_ozel_evet_hayir_60.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_60_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_60_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_60.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_60_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_60_Metin = e_temsilci_ozel_metin_60.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_61_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_61_Var_Yok = sw_temsilci_ozel_var_yok_61.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_61_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_61_Evet_Hayir = sw_temsilci_ozel_evet_hayir_61.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_61_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_61_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_61.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_61_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_61_Metin = e_temsilci_ozel_metin_61.Text;
			}

			// After group 62, 263 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_62_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_62_Var_Yok = sw_temsilci_ozel_var_yok_62.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_62_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_62_Evet_Hayir = sw_temsilci_ozel_evet_hayir_62.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_62_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_62_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_62.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_62_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_62_Metin = e_temsilci_ozel_metin_62.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_63_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_63_Var_Yok = sw_temsilci_ozel_var_yok_63.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_63_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_63_Evet_Hayir = sw_temsilci_ozel_evet_hayir_63.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_63_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_63_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_63.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_63_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_63_Metin = e_temsilci_ozel_metin_63.Text;
			}

			// Thirty-six groups and 144 lookups remain after group 64.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_64_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_64_Var_Yok = sw_temsilci_ozel_var_yok_64.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_64_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_64_Evet_Hayir = sw_temsilci_ozel_evet_hayir_64.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_64_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_64_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_64.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_64_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_64_Metin = e_temsilci_ozel_metin_64.Text;
			}

			// Up to 275 fields have been written after group 65.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_65_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_65_Var_Yok = sw_temsilci_ozel_var_yok_65.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_65_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_65_Evet_Hayir = sw_temsilci_ozel_evet_hayir_65.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_65_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_65_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_65.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_65_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_65_Metin = e_temsilci_ozel_metin_65.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_66_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_66_Var_Yok = sw_temsilci_ozel_var_yok_66.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_66_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_66_Evet_Hayir = sw_temsilci_ozel_evet_hayir_66.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_66_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_66_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_66.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_66_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_66_Metin = e_temsilci_ozel_metin_66.Text;
			}

			// After group 67, 283 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_67_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_67_Var_Yok = sw_temsilci_ozel_var_yok_67.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_67_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_67_Evet_Hayir = sw_temsilci_ozel_evet_hayir_67.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_67_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_67_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_67.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_67_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_67_Metin = e_temsilci_ozel_metin_67.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_68_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_68_Var_Yok = sw_temsilci_ozel_var_yok_68.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_68_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_68_Evet_Hayir = sw_temsilci_ozel_evet_hayir_68.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_68_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_68_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_68.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_68_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_68_Metin = e_temsilci_ozel_metin_68.Text;
			}

			// Thirty-one groups and 124 lookups remain after group 69.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_69_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_69_Var_Yok = sw_temsilci_ozel_var_yok_69.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_69_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_69_Evet_Hayir = sw_temsilci_ozel_evet_hayir_69.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_69_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_69_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_69.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_69_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_69_Metin = e_temsilci_ozel_metin_69.Text;
			}

			// Seventy groups in: 295 lookups and at most 295 field writes.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_70_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_70_Var_Yok = sw_temsilci_ozel_var_yok_70.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_70_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_70_Evet_Hayir = sw_temsilci_ozel_evet_hayir_70.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_70_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_70_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_70.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_70_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_70_Metin = e_temsilci_ozel_metin_70.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_71_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_71_Var_Yok = sw_temsilci_ozel_var_yok_71.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_71_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_71_Evet_Hayir = sw_temsilci_ozel_evet_hayir_71.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_71_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_71_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_71.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_71_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_71_Metin = e_temsilci_ozel_metin_71.Text;
			}

			// After group 72, 303 lookups; 112 remain.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_72_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_72_Var_Yok = sw_temsilci_ozel_var_yok_72.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_72_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_72_Evet_Hayir = sw_temsilci_ozel_evet_hayir_72.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_72_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_72_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_72.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_72_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_72_Metin = e_temsilci_ozel_metin_72.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_73_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_73_Var_Yok = sw_temsilci_ozel_var_yok_73.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_73_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_73_Evet_Hayir = sw_temsilci_ozel_evet_hayir_73.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_73_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_73_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_73.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_73_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_73_Metin = e_temsilci_ozel_metin_73.Text;
			}

			// Twenty-six groups and 104 lookups remain after group 74.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_74_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_74_Var_Yok = sw_temsilci_ozel_var_yok_74.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_74_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_74_Evet_Hayir = sw_temsilci_ozel_evet_hayir_74.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_74_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_74_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_74.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_74_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_74_Metin = e_temsilci_ozel_metin_74.Text;
			}

			// Three quarters done: 75 groups, 300 inputs checked and 315 lookups in the copy
			// phase.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_75_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_75_Var_Yok = sw_temsilci_ozel_var_yok_75.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_75_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_75_Evet_Hayir = sw_temsilci_ozel_evet_hayir_75.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_75_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_75_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_75.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_75_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_75_Metin = e_temsilci_ozel_metin_75.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_76_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_76_Var_Yok = sw_temsilci_ozel_var_yok_76.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_76_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_76_Evet_Hayir = sw_temsilci_ozel_evet_hayir_76.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_76_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_76_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_76.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_76_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_76_Metin = e_temsilci_ozel_metin_76.Text;
			}

			// After group 77, 323 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_77_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_77_Var_Yok = sw_temsilci_ozel_var_yok_77.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_77_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_77_Evet_Hayir = sw_temsilci_ozel_evet_hayir_77.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_77_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_77_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_77.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_77_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_77_Metin = e_temsilci_ozel_metin_77.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_78_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_78_Var_Yok = sw_temsilci_ozel_var_yok_78.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_78_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_78_Evet_Hayir = sw_temsilci_ozel_evet_hayir_78.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_78_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_78_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_78.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_78_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_78_Metin = e_temsilci_ozel_metin_78.Text;
			}

			// Twenty-one groups and 84 lookups remain after group 79.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_79_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_79_Var_Yok = sw_temsilci_ozel_var_yok_79.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_79_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_79_Evet_Hayir = sw_temsilci_ozel_evet_hayir_79.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_79_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_79_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_79.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_79_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_79_Metin = e_temsilci_ozel_metin_79.Text;
			}

			// Eighty groups: 320 inputs checked and 335 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_80_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_80_Var_Yok = sw_temsilci_ozel_var_yok_80.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_80_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_80_Evet_Hayir = sw_temsilci_ozel_evet_hayir_80.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_80_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_80_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_80.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_80_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_80_Metin = e_temsilci_ozel_metin_80.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_81_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_81_Var_Yok = sw_temsilci_ozel_var_yok_81.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_81_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_81_Evet_Hayir = sw_temsilci_ozel_evet_hayir_81.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_81_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_81_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_81.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_81_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_81_Metin = e_temsilci_ozel_metin_81.Text;
			}

			// After group 82, 343 lookups; 72 to go.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_82_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_82_Var_Yok = sw_temsilci_ozel_var_yok_82.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_82_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_82_Evet_Hayir = sw_temsilci_ozel_evet_hayir_82.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_82_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_82_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_82.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_82_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_82_Metin = e_temsilci_ozel_metin_82.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_83_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_83_Var_Yok = sw_temsilci_ozel_var_yok_83.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_83_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_83_Evet_Hayir = sw_temsilci_ozel_evet_hayir_83.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_83_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_83_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_83.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_83_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_83_Metin = e_temsilci_ozel_metin_83.Text;
			}

			// Sixteen groups and 64 lookups remain after group 84.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_84_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_84_Var_Yok = sw_temsilci_ozel_var_yok_84.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_84_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_84_Evet_Hayir = sw_temsilci_ozel_evet_hayir_84.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_84_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_84_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_84.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_84_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_84_Metin = e_temsilci_ozel_metin_84.Text;
			}

			// Up to 355 fields have been written after group 85.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_85_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_85_Var_Yok = sw_temsilci_ozel_var_yok_85.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_85_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_85_Evet_Hayir = sw_temsilci_ozel_evet_hayir_85.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_85_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_85_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_85.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_85_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_85_Metin = e_temsilci_ozel_metin_85.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_86_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_86_Var_Yok = sw_temsilci_ozel_var_yok_86.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_86_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_86_Evet_Hayir = sw_temsilci_ozel_evet_hayir_86.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_86_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_86_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_86.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_86_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_86_Metin = e_temsilci_ozel_metin_86.Text;
			}

			// After group 87, 363 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_87_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_87_Var_Yok = sw_temsilci_ozel_var_yok_87.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_87_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_87_Evet_Hayir = sw_temsilci_ozel_evet_hayir_87.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_87_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_87_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_87.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_87_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_87_Metin = e_temsilci_ozel_metin_87.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_88_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_88_Var_Yok = sw_temsilci_ozel_var_yok_88.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_88_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_88_Evet_Hayir = sw_temsilci_ozel_evet_hayir_88.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_88_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_88_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_88.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_88_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_88_Metin = e_temsilci_ozel_metin_88.Text;
			}

			// Eleven groups and 44 lookups remain after group 89.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_89_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_89_Var_Yok = sw_temsilci_ozel_var_yok_89.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_89_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_89_Evet_Hayir = sw_temsilci_ozel_evet_hayir_89.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_89_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_89_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_89.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_89_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_89_Metin = e_temsilci_ozel_metin_89.Text;
			}

			// Ninety groups: 375 lookups in the copy phase.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_90_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_90_Var_Yok = sw_temsilci_ozel_var_yok_90.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_90_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_90_Evet_Hayir = sw_temsilci_ozel_evet_hayir_90.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_90_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_90_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_90.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_90_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_90_Metin = e_temsilci_ozel_metin_90.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_91_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_91_Var_Yok = sw_temsilci_ozel_var_yok_91.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_91_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_91_Evet_Hayir = sw_temsilci_ozel_evet_hayir_91.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_91_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_91_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_91.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_91_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_91_Metin = e_temsilci_ozel_metin_91.Text;
			}

			// After group 92, 383 lookups.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_92_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_92_Var_Yok = sw_temsilci_ozel_var_yok_92.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_92_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_92_Evet_Hayir = sw_temsilci_ozel_evet_hayir_92.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_92_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_92_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_92.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_92_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_92_Metin = e_temsilci_ozel_metin_92.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_93_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_93_Var_Yok = sw_temsilci_ozel_var_yok_93.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_93_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_93_Evet_Hayir = sw_temsilci_ozel_evet_hayir_93.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_93_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_93_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_93.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_93_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_93_Metin = e_temsilci_ozel_metin_93.Text;
			}

			// Six groups and 24 lookups remain after group 94.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_94_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_94_Var_Yok = sw_temsilci_ozel_var_yok_94.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_94_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_94_Evet_Hayir = sw_temsilci_ozel_evet_hayir_94.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_94_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_94_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_94.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_94_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_94_Metin = e_temsilci_ozel_metin_94.Text;
			}

			// Up to 395 fields have been written after group 95.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_95_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_95_Var_Yok = sw_temsilci_ozel_var_yok_95.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_95_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_95_Evet_Hayir = sw_temsilci_ozel_evet_hayir_95.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_95_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_95_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_95.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_95_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_95_Metin = e_temsilci_ozel_metin_95.Text;
			}

			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_96_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_96_Var_Yok = sw_temsilci_ozel_var_yok_96.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_96_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_96_Evet_Hayir = sw_temsilci_ozel_evet_hayir_96.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_96_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_96_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_96.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_96_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_96_Metin = e_temsilci_ozel_metin_96.Text;
			}

			// After group 97, 403 lookups; 12 remain.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_97_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_97_Var_Yok = sw_temsilci_ozel_var_yok_97.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_97_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_97_Evet_Hayir = sw_temsilci_ozel_evet_hayir_97.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_97_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_97_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_97.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_97_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_97_Metin = e_temsilci_ozel_metin_97.Text;
			}

			// Two more groups follow group 98.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_98_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_98_Var_Yok = sw_temsilci_ozel_var_yok_98.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_98_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_98_Evet_Hayir = sw_temsilci_ozel_evet_hayir_98.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_98_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_98_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_98.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_98_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_98_Metin = e_temsilci_ozel_metin_98.Text;
			}

			// Group 99 is the last group with a two-digit number.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_99_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_99_Var_Yok = sw_temsilci_ozel_var_yok_99.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_99_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_99_Evet_Hayir = sw_temsilci_ozel_evet_hayir_99.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_99_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_99_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_99.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_99_Metin")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_99_Metin = e_temsilci_ozel_metin_99.Text;
			}

			// Group 100 is the last. Its number has three digits in keys, fields and controls
			// alike, and its four lookups bring the copy phase to 415.
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_100_Var_Yok")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_100_Var_Yok = sw_temsilci_ozel_var_yok_100.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_100_Evet_Hayir")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_100_Evet_Hayir = sw_temsilci_ozel_evet_hayir_100.IsToggled;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_100_Derece")._GetBoolean)
			{
				_ziyaret.zyrt_Temsilci_Ozel_100_Derece = (enum_Derecelendirme)p_temsilci_ozel_derece_100.SelectedIndex;
			}
			if (AppBase.KullaniciParametreleri._GetParametre("GosterZyrt_Temsilci_Ozel_100_Metin")._GetBoolean)
			{
				// This is the last copy; _ziyaret now carries the values for the save below.
				_ziyaret.zyrt_Temsilci_Ozel_100_Metin = e_temsilci_ozel_metin_100.Text;
			}


			// The save uses its own helper, which is opened, used once and closed within this
			// method.
			SqliteHelper sql = new SqliteHelper();
            // The database path is asked from AppBase.GetOfflineKayitlarDbPath on each tap; the
            // page does not cache it.
            sql.Open(AppBase.GetOfflineKayitlarDbPath(), false);
			
			// ZiyaretBitir writes the filled-in _ziyaret through the open connection and reports
			// success as a bool. That result decides between cleanup and the error below.
			bool cevap = ZiyaretSqlite.ZiyaretBitir(sql.GetConnection(), _ziyaret);

            // The connection is closed and the helper disposed before the result is acted on, so
            // neither the file cleanup nor the navigation runs with the database still open.
            sql.Close();
            sql.Dispose();

            // Only true counts as saved; false keeps the user on this page.
            if (cevap)
			{
				try
				{
					// The name is built from the company id, the user name and today's year, month
					// and day, joined by underscores. Month and day are not zero-padded, so the
					// seventh day of the third month gives a name ending in _3_7.zyr.
					string ziyaretDosyaAdi = "ziyaret_" + AppBase._FirmaID + "_" + AppBase._KullaniciAdi + "_" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + ".zyr";
					// The name is turned into a full path by the platform tools twice, once for
					// the test and once for the delete. If the file is absent, nothing happens.
					if (File.Exists(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaretDosyaAdi)))
					{
						// Removes this company's and user's per-day .zyr file once the visit is
						// saved. The empty catch swallows any exception from building the path or
						// deleting, so a file problem never turns a successful save into an error.
						File.Delete(AppBase.FenveliaPlatformTools.GetFileNameWithPath(ziyaretDosyaAdi));
					}
				}
				catch { }

				// Sets the shared action string before leaving the page, so any code that reads
				// AppBase._Action after the pop sees servisbaslat.
				AppBase._Action = "servisbaslat";
				// The Task from PopAsync is not awaited; the handler returns at once and the page
				// leaves the navigation stack asynchronously.
				Navigation.PopAsync();
			}
			else
			{
				// Shown when ZiyaretBitir returns false. The page stays open with the form as
				// filled in, and _ziyaret keeps zyrt_Tamamlandi true and the values copied in this
				// tap. A second tap repeats every check, the copy and the save.
				HataGoster(AppResource.genel_hata, AppResource.genel_kayit_edilemedi);
			}
        }
	}
}
