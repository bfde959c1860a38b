/*
 * Adds stock lines and stock packages to the document basket of the EvrakGirisi page. A single
 * stock goes through StokSepeteEkle, which may append a repriced copy as a free-goods line. It
 * then goes to SepetMevcutMiktarKontroluYap, which can ask the user about codes already in the
 * basket before handing the list to SepeteUrunEkle. A package goes through PaketEkle, which reads
 * its definition rows and may first show a popup to pick one alternative row, re-entering through
 * Secimview_OnPaketAlternatifSelected. It then prices, sizes and converts each component and adds
 * them together. The methods share the page's _evrak document, the evrak_yedek backup and the
 * Popup slot.
 */
using System;
using System.Collections.Generic;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Kurlar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Stoklar.FiyatListeleri;
using Fenvelia.Mikro.Stoklar.StokPaketleri;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
	public partial class EvrakGirisi : ContentPage
	{
		/// <summary>
		/// Builds a one- or two-element list from the given stock and sends it to the basket check
		/// with BarkodOkumaMi false; the given stock object itself is modified and added.
		/// </summary>
		public void StokSepeteEkle(Stok stok)
		{
			//Ürünün satıra ayrılması gereken bir politikası olabilir
			stok.ekleme_bilgileri.SatirBirlestir = AppBase.KullaniciParametreleri._GetParametre("StokSatirBirlestir")._GetBoolean;
			//Liste okumalarda sepette mevcut miktar kontrol edilmesin diye oluşturduk.
			stok.ekleme_bilgileri.SepetteMevcutMuKontroluYap = true;
			List<Stok> StokListesi = new List<Stok>();
			StokListesi.Add(stok);

			#region Stok Mal Fazlası

			// When MiktarMF is positive, a second line for the same stock is placed right after
			// the original, which is the position SepetMevcutMiktarKontroluYap relies on when it
			// drops the pair together.
			if (stok.ekleme_bilgileri.MiktarMF > 0)
			{
				// The byte-array round trip gives a second Stok carrying the same data, so the
				// settings below are applied to it rather than to the ordered line.
				Stok mfstok = Stok.ReadFromByteArray(Stok.WriteToByteArray(stok, 999));
				// The copy stays a separate row and is never asked about in the basket check; its
				// cleared flag is also how the check recognises it as the companion of the
				// preceding line.
				mfstok.ekleme_bilgileri.SatirBirlestir = false;
				mfstok.ekleme_bilgileri.SepetteMevcutMuKontroluYap = false;
				// Mode 0 keeps the normal price and makes the line free with a first discount of
				// 100 (application mode 0); any other mode replaces the gross price with the
				// configured special price and clears every discount.
				if (AppBase.KullaniciParametreleri._GetParametre("MalFazlasiBedelsizYapmaSekli")._GetInt == 0)
				{
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 100;

					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;
				}
				else
				{
					mfstok.ekleme_bilgileri.BirimFiyat.FiyatBrut = AppBase.KullaniciParametreleri._GetParametre("MalFazlasiBedelsizOzelFiyat")._GetDouble;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_UygulamaSekli = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 0;

					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;
					mfstok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;
				}
				// Only quantity, shelf, project and responsibility centre are taken from the
				// ordered line; everything else comes from the copy.
				mfstok.ekleme_bilgileri.Miktar = stok.ekleme_bilgileri.MiktarMF;
				mfstok.ekleme_bilgileri.Raf = stok.ekleme_bilgileri.Raf;
				mfstok.ekleme_bilgileri.proje_kodu = stok.ekleme_bilgileri.proje_kodu;
				mfstok.ekleme_bilgileri.sorumluluk_merkezi_kodu = stok.ekleme_bilgileri.sorumluluk_merkezi_kodu;
				StokListesi.Add(mfstok);
			}

			#endregion Stok Mal Fazlası

			SepetMevcutMiktarKontroluYap(StokListesi, false);
		}

		/// <summary>
		/// For each flagged stock already in the basket, asks whether to add it again. Each answer
		/// changes a flag or the list and restarts the scan through a recursive call, because the
		/// foreach cannot continue over a modified list. Only the call that finds nothing more to
		/// ask reaches SepeteUrunEkle.
		/// </summary>
		public async void SepetMevcutMiktarKontroluYap(List<Stok> StokListesi, bool BarkodOkumaMi)
		{
			// The whole check is skipped when the parameter is off or the document is a
			// consignment invoice or consignment return.
			if (AppBase.KullaniciParametreleri._GetParametre("SepetteMevcutKontroluYap")._GetBoolean
				&& _evrak.evraktipi != enum_GenelEvrakTipleri.CikisKonsinyeFatura
				&& _evrak.evraktipi != enum_GenelEvrakTipleri.IadeKonsinyeFatura)
			{
				//Mevcut evrakta önceden eklenmiş mi bakılyor
				int i = 0;
				foreach (Stok stok in StokListesi)
				{
					// A basket quantity of 0 means the code is not yet in the document, so no
					// question is asked.
					double sepetteki_miktar = _evrak.GetSepetStokMiktari(stok.sto_kod);
					if (sepetteki_miktar != 0 && stok.ekleme_bilgileri.SepetteMevcutMuKontroluYap)
					{
						if (await DisplayAlert(AppResource.genel_uyari, string.Format(AppResource.evrakgirisi_urun_daha_once_eklemis_tekrar_ekleme_istiyormusunuz, stok.sto_isim, Math.Round(sepetteki_miktar, 2).ToString() + " " + stok.sto_birim1_ad), AppResource.genel_evet, AppResource.genel_vazgec))
						{
							// Clearing the flag makes the restarted scan pass over this stock, so
							// the user is asked once per stock.
							stok.ekleme_bilgileri.SepetteMevcutMuKontroluYap = false;
							//repeat
							SepetMevcutMiktarKontroluYap(StokListesi, BarkodOkumaMi);
							return;
						}
						else
						{
							// On refusal, the free-goods companion is removed too if it directly
							// follows, has the same code and has its check flag cleared. The later
							// index is removed first so index i still points at the refused stock.
							if (stok.ekleme_bilgileri.MiktarMF > 0 && i + 1 < StokListesi.Count && StokListesi[i + 1].sto_kod == stok.sto_kod && !StokListesi[i + 1].ekleme_bilgileri.SepetteMevcutMuKontroluYap)
							{
								StokListesi.RemoveAt(i + 1);
							}
							StokListesi.RemoveAt(i);
							//repeat
							SepetMevcutMiktarKontroluYap(StokListesi, BarkodOkumaMi);
							return;
						}
					}
					i++;
				}
			}

			// This can receive an empty list if the user refused every stock.
			enum_evrak_siparis_ekleme_sonuc r = SepeteUrunEkle(StokListesi, BarkodOkumaMi);

			// A failed add with a stored backup rolls the edit back through StokDuzenlemeGeriAl;
			// the backup is cleared whatever the outcome.
			if (r != enum_evrak_siparis_ekleme_sonuc.Basarili && evrak_yedek != null)
			{
				StokDuzenlemeGeriAl();
			}

			evrak_yedek = null;
		}

		/// <summary>
		/// SeciliAlternatif -1 means no alternative has been chosen yet; any other value selects
		/// the definition row whose pak_satirno equals it. Components are added directly through
		/// SepeteUrunEkle without the basket question. Any exception, including one from an empty
		/// definition list at stok_pak_list[0], is shown through HataGoster.
		/// </summary>
		public void PaketEkle(string pak_kod, int paket_miktari, double paket_fiyati, bool BarkodOkumaMi, int SeciliAlternatif)
		{
			try
			{
				List<STOK_PAKET_TANIMLARI> stok_pak_list = StokPaketSqlite.GetStokPaket(pak_kod);

				// Rows with pak_ve_veya 1 are alternatives of which only the chosen one is used;
				// rows with 0 are always included.
				if (SeciliAlternatif == -1)
				{
					bool vvcontains = false;
					foreach (STOK_PAKET_TANIMLARI star in stok_pak_list)
					{
						if (star.pak_ve_veya == 1)
						{
							vvcontains = true;
							break;
						}
					}
					if (vvcontains)
					{
						GenelListSecimiSettings profile_gl_settings = new GenelListSecimiSettings();
						profile_gl_settings.secili_kodlar = "";
						profile_gl_settings.MultiSelect = false;
						profile_gl_settings.BaslikOzel = "Paket Alternatif Seçimi";

						profile_gl_settings.liste = new List<GenelList>();
						// The entry coded -2 lets the user pick none; a returned row number that
						// matches no alternative row adds only the fixed rows.
						GenelList g2 = new GenelList("-2", AppResource.genel_yok);
						{
							profile_gl_settings.liste.Add(g2);
						}
						foreach (STOK_PAKET_TANIMLARI star in stok_pak_list)
						{
							if (star.pak_ve_veya == 1)
							{
								GenelList g = new GenelList();
								// The entry code is the row number, which comes back as satir_no
								// and is passed on as SeciliAlternatif.
								g.Kod = star.pak_satirno + "";
								Stok dstok = StokSqlite.GetStok(star.pak_stokkod);
								g.Text = "(" + star.pak_stokkod + ") " + dstok.sto_isim;
								profile_gl_settings.liste.Add(g);
							}
						}

						profile_gl_settings.GenislikYuzdesi = 95.0d;
						profile_gl_settings.YukseklikYuzdesi = 95.0d;
						profile_gl_settings.AramaGoster = true;
						profile_gl_settings.KodGoster = false;

						// The popup carries all arguments so its selection handler can call
						// PaketEkle again; this call itself adds nothing.
						StokPaketAlternatifSecimi su = new StokPaketAlternatifSecimi(this, anayapi, profile_gl_settings, pak_kod, paket_miktari, paket_fiyati, BarkodOkumaMi);
						Popup = su;
						su.OnPaketAlternatifSelected += Secimview_OnPaketAlternatifSelected;
						su.OnCancel += Popup_OnCancel;
						su.Show();
						return;
					}//if (vvcontains)
				}

				List<Stok> stoklar = new List<Stok>();

				foreach (STOK_PAKET_TANIMLARI star in stok_pak_list)
				{
					if (star.pak_ve_veya == 0 || star.pak_satirno == SeciliAlternatif)
					{
						Stok stok = StokSqlite.GetStok(star.pak_stokkod, _evrak.GetToptanPerakende());
						// pak_detay_tip 0 prices the component from the sources configured for
						// purchase, sale or other-customer documents; other types get a fresh
						// FiyatTanimlamasi.
						if (star.pak_detay_tip == 0)
						{
							#region fiyat

							string fiyat_kaynaklari = "0";
							switch (_evrak.GetSatisAlis)
							{
								case enum_SatisAlis.Alis:
									fiyat_kaynaklari = AppBase.KullaniciParametreleri._GetParametre("AlisFiyatKaynaklari")._GetString;
									break;

								case enum_SatisAlis.Satis:
									fiyat_kaynaklari = AppBase.KullaniciParametreleri._GetParametre("SatisFiyatKaynaklari")._GetString;
									break;

								case enum_SatisAlis.DigerMusteri:
									fiyat_kaynaklari = AppBase.KullaniciParametreleri._GetParametre("DigerFiyatKaynaklari")._GetString;
									break;
							}

							List<Enumler.enum_Fiyat_Kaynagi> Kaynaklar = FiyatUtility.GetFiyatKaynaklariList(fiyat_kaynaklari);

							stok.ekleme_bilgileri.BirimFiyat = StokSqlite.GetFiyatFromMultiSource(stok, stok.ekleme_bilgileri.vergi_pntr, _evrak.FiyatListesi.sfl_sirano, _evrak.FiyatListesi.sfl_kdvdahil, _evrak.cari.cari_kod,
								stok.ekleme_bilgileri.sth_birim_pntr, _evrak.cari.cari_Ana_cari_kodu, _evrak.cari.cari_satis_isk_kod, _evrak.KaynakDepo.dep_no, _evrak.EvrakTarihi, Kaynaklar, AppBase._vergitanimlari, _evrak.odemeplani);

							// On sale documents, a price from a cost or last-purchase source is
							// raised by the configured percentage: a gross of 50 with 20 becomes
							// 50 + 50 / 100 * 20 = 60. A setting of 0 leaves it unchanged.
							if (_evrak.GetSatisAlis == enum_SatisAlis.Satis && (
								stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == Enumler.enum_Fiyat_Kaynagi.Stok_MaliyetYokEveSonAlisFiyatindanGetir ||
								stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == Enumler.enum_Fiyat_Kaynagi.Stok_MaliyetFarkliGirilmisseKarAnaliziNenkalanindanHesapla ||
								stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == Enumler.enum_Fiyat_Kaynagi.Stok_Marjinal_MaliyetYokEveSonAlisFiyatindanGetir ||
								stok.ekleme_bilgileri.BirimFiyat.FiyatKaynagi == Enumler.enum_Fiyat_Kaynagi.Stok_KarAnalizindenGelenOrtalamaMaliyet))
							{
								double stokEklemedeSatisaAl = AppBase.KullaniciParametreleri._GetParametre("StokEklemeSatisFiyatiKaynagiAlisiseYuzdeEkle")._GetDouble;
								if (stokEklemedeSatisaAl != 0)
								{
									stok.ekleme_bilgileri.BirimFiyat.FiyatBrut += stok.ekleme_bilgileri.BirimFiyat.FiyatBrut / 100 * stokEklemedeSatisaAl;
								}
							}

							#endregion fiyat
						}
						else
						{
							stok.ekleme_bilgileri.BirimFiyat = new FiyatTanimlamasi();
						}

						// Colour/size movements come from the package row, read by its Guid on
						// databases whose version is above 15 and by record id otherwise.
						if (stok.sto_renkDetayli || stok.sto_bedenli_takip)
						{
							if (Utility.GenelUtility.GetMikroVersiyon(AppBase.GetDbConnectionSync().DataSource) > 15)
							{
								stok.ekleme_bilgileri.renk_beden_hareketleri = StokSqlite.V16_GetStokRenkBedenHareketleri(Enumler.enum_BdnHar_Tipi.SatirBilgisi, star.pak_Guid);
							}
							else
							{
								stok.ekleme_bilgileri.renk_beden_hareketleri = StokSqlite.V15_GetStokRenkBedenHareketleri(Enumler.enum_BdnHar_Tipi.SatirBilgisi, star.pak_RECid_DBCno, star.pak_RECid_RECno);
							}
						}

						// Because the unit pointer is set to 1, pak_miktar is converted with the
						// first unit's factor: a positive factor divides and a negative one
						// multiplies by its absolute value. For example 12 with factor 6 gives 2,
						// with -6 gives 72, and a factor of 0 gives 0. The result is then
						// multiplied by the package count.
						double miktar = star.pak_miktar;
						stok.ekleme_bilgileri.sth_birim_pntr = 1;

						double katsayi;
						switch (stok.ekleme_bilgileri.sth_birim_pntr)
						{
							case 1:
								katsayi = stok.sto_birim1_katsayi;
								break;

							case 2:
								katsayi = stok.sto_birim2_katsayi;
								break;

							case 3:
								katsayi = stok.sto_birim3_katsayi;
								break;

							case 4:
								katsayi = stok.sto_birim4_katsayi;
								break;

							default:
								katsayi = 1;
								break;
						}
						if (katsayi > 0)
						{
							miktar /= Math.Abs(katsayi);
						}
						else
						{
							miktar *= Math.Abs(katsayi);
						}

						stok.ekleme_bilgileri.Miktar = miktar * paket_miktari;

						if (stok.sto_renkDetayli || stok.sto_bedenli_takip)
						{
							// Colour/size quantities are multiplied by the package count only,
							// without the unit factor.
							foreach (var item in stok.ekleme_bilgileri.renk_beden_hareketleri)
							{
								item.BdnHar_HarGor *= paket_miktari;
							}
						}

						// Unless multi-currency is on for a received order that is not an offer,
						// or for a proforma received order, a price in another currency is
						// converted: gross times the price currency rate divided by the document
						// rate. For example, 10 at rate 30 with document rate 1 gives 300. A TRL
						// price uses a default-constructed Kur.
						if (_evrak.evraktipi != enum_GenelEvrakTipleri.AlinanSiparis || _evrak.VerilenTeklifMi || !AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean)
						{
							if (_evrak.evraktipi != enum_GenelEvrakTipleri.ProformaAlinanSiparis || !AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean)
							{
								if (stok.ekleme_bilgileri.BirimFiyat.DovizCinsi != _evrak.dovizcinsi)
								{
									Kur birimkur = new Kur();
									if (stok.ekleme_bilgileri.BirimFiyat.DovizCinsi != enum_Doviz_Cinsi.TRL)
									{
										birimkur = KurSqlite.GetKur(stok.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
									}
									stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = (stok.ekleme_bilgileri.BirimFiyat.FiyatBrut * birimkur.dov_fiyat) / _evrak.kur.dov_fiyat;
									stok.ekleme_bilgileri.BirimFiyat.DovizCinsi = _evrak.dovizcinsi;
								}
							}
						}
						// This is the complement of the conditions above: in multi-currency mode
						// the price keeps its currency and the rate is attached to it instead.
						if (_evrak.evraktipi == enum_GenelEvrakTipleri.AlinanSiparis && !_evrak.VerilenTeklifMi && AppBase.KullaniciParametreleri._GetParametre("AlinanSiparisCokluDovizKullan")._GetBoolean
							|| _evrak.evraktipi == enum_GenelEvrakTipleri.ProformaAlinanSiparis && AppBase.KullaniciParametreleri._GetParametre("ProformaAlinanSiparisCokluDovizKullan")._GetBoolean)
						{
							stok.ekleme_bilgileri.BirimFiyat.Kur = KurSqlite.GetKur(stok.ekleme_bilgileri.BirimFiyat.DovizCinsi, AppBase.KullaniciParametreleri._GetParametre("DovizFiyatNo")._GetString);
						}

						// Package components are never merged into existing rows and carry the
						// package code.
						stok.ekleme_bilgileri.SatirBirlestir = false;
						stok.ekleme_bilgileri.paket_kodu = pak_kod;
						stoklar.Add(stok);
					}
				}

				// Only the first definition row decides whether the package price is spread over
				// the components. The base is each component's net-with-expenses unit price times
				// quantity, plus its VAT when pak_vergidahilfl is 0.
				if (stok_pak_list[0].pak_master_tip == 0)
				{
					double tutar = paket_fiyati * paket_miktari;
					double basittutar = 0;
					foreach (var stok in stoklar)
					{
						basittutar += stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * stok.ekleme_bilgileri.Miktar;

						if (stok_pak_list[0].pak_vergidahilfl == 0)
						{
							basittutar += stok.KdvTutariToplamNet();
						}
					}
					// Each unit price is scaled by total over base. For example, components at net
					// 10 and 30, quantity 1 each, with one package priced 30, give a ratio of 0.75
					// and prices 7.5 and 22.5, summing to 30.
					double orantitutari = (tutar / basittutar);

					foreach (var stok in stoklar)
					{
						// The scaled net price becomes the gross price, so discounts and expenses
						// are zeroed to avoid applying them twice.
						double itemtutar = stok.ekleme_bilgileri.BirimFiyat.FiyatNetMasrafli * orantitutari;

						stok.ekleme_bilgileri.BirimFiyat.FiyatBrut = itemtutar;

						//orantılıyı bulmak icin iskontobilgilerini de bulmuştuk buna gerek kalmadı
						stok.ekleme_bilgileri.BirimFiyat.Iskonto_1_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Iskonto_2_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Iskonto_3_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Iskonto_4_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Iskonto_5_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Iskonto_6_YuzdeVeyaMiktar = 0;

						stok.ekleme_bilgileri.BirimFiyat.Masraf_1_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Masraf_2_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Masraf_3_YuzdeVeyaMiktar = 0;
						stok.ekleme_bilgileri.BirimFiyat.Masraf_4_YuzdeVeyaMiktar = 0;
					}
				}

				// Project and responsibility centre come from the document for every component,
				// replacing any earlier value.
				foreach (var stok in stoklar)
				{
					stok.ekleme_bilgileri.proje_kodu = _evrak.proje.pro_kodu;
					stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = _evrak.sorumlulukmerkezi.som_kod;
				}

				// The add result is not checked here and no backup rollback is done.
				SepeteUrunEkle(stoklar, BarkodOkumaMi);
			}
			catch (Exception ex)
			{
				HataGoster(AppResource.genel_hata, ex.Message);
			}
		}

		/// <summary>
		/// Removes the popup from the page layout and clears Popup before re-entering PaketEkle
		/// with the chosen row number as SeciliAlternatif; the popup is then disposed and a garbage
		/// collection is forced.
		/// </summary>
		private void Secimview_OnPaketAlternatifSelected(StokPaketAlternatifSecimi sender, string pak_kod, int paket_miktar, double paket_fiyati, int satir_no, string tag, bool barkod_okuma)
		{
			anayapi.Children.Remove(sender);
			Popup = null;

			PaketEkle(pak_kod, paket_miktar, paket_fiyati, barkod_okuma, satir_no);
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
	}
}
