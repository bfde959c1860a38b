/*
 * Shows one order line as a list cell on order fulfilment screens. The constructor reads the
 * per-user display settings once. It hides the labels whose settings are off and styles the
 * customer and stock labels. OnBindingContextChanged then fills the labels each time the cell gets
 * a Siparis.SIPARISLER item. While doing so it looks up customer titles, stock records, shelf
 * quantities and colour/size breakdowns from the local stores. Settings cached in fields are read
 * only in the constructor, so a change to them reaches only cells created afterwards.
 */
using System;
using System.Globalization;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Lisans;
using Fenvelia.Mikro.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Fenvelia.Mikro.XamarinForms.CustomCells
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SiparisSatirCell : ViewCell
	{
		/// <summary>
		/// Customer label settings: whether to show the code and the title, the RGB colour, the
		/// font size, and a maximum text length where 0 means no limit.
		/// </summary>
		bool SiparisKarsilamaCariGosterKod;
		bool SiparisKarsilamaCariGosterUnvan;
		int SiparisKarsilamaCariColorRed;
		int SiparisKarsilamaCariColorGreen;
		int SiparisKarsilamaCariColorBlue;
		int SiparisKarsilamaCariSize;
		int SiparisKarsilamaCariUzunluk;
		/// <summary>
		/// Stock label settings with the same meaning as the customer ones, for the stock code and
		/// name.
		/// </summary>
		bool SiparisKarsilamaStokGosterKod;
		bool SiparisKarsilamaStokGosterIsim;
		int SiparisKarsilamaStokColorRed;
		int SiparisKarsilamaStokColorGreen;
		int SiparisKarsilamaStokColorBlue;
		int SiparisKarsilamaStokSize;
		int SiparisKarsilamaStokUzunluk;
		/// <summary>
		/// Constructor flag. When true, binding collapses lines whose delivered quantity has
		/// reached the ordered quantity.
		/// </summary>
		bool _KarsilananlariGosterme;
		/// <summary>
		/// Kept in fields because binding needs them again to decide whether a non-empty note may
		/// be shown.
		/// </summary>
		bool _AciklamaGoster;
		bool _Aciklama2Goster;
		public SiparisSatirCell(bool KarsilananlariGosterme)
		{
			this._KarsilananlariGosterme = KarsilananlariGosterme;
			// InitializeComponent creates the named elements, so it has to run before any label
			// below is touched.
			InitializeComponent();
			SiparisKarsilamaCariGosterKod = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariGosterKod")._GetBoolean;
			SiparisKarsilamaCariGosterUnvan = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariGosterUnvan")._GetBoolean;
			SiparisKarsilamaCariColorRed = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariColorRed")._GetInt;
			SiparisKarsilamaCariColorGreen = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariColorGreen")._GetInt;
			SiparisKarsilamaCariColorBlue = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariColorBlue")._GetInt;
			SiparisKarsilamaCariSize = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariSize")._GetInt;
			SiparisKarsilamaCariUzunluk = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaCariUzunluk")._GetInt;
			SiparisKarsilamaStokGosterKod = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokGosterKod")._GetBoolean;
			SiparisKarsilamaStokGosterIsim = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokGosterIsim")._GetBoolean;
			SiparisKarsilamaStokColorRed = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorRed")._GetInt;
			SiparisKarsilamaStokColorGreen = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorGreen")._GetInt;
			SiparisKarsilamaStokColorBlue = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokColorBlue")._GetInt;
			SiparisKarsilamaStokSize = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokSize")._GetInt;
			SiparisKarsilamaStokUzunluk = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaStokUzunluk")._GetInt;
			this._KarsilananlariGosterme = KarsilananlariGosterme;
			// The customer label is hidden only when neither code nor title is wanted. Otherwise
			// it takes the configured colour and size; Color.FromRgb with int arguments takes each
			// channel in the 0-255 range.
			if (!SiparisKarsilamaCariGosterKod && !SiparisKarsilamaCariGosterUnvan)
			{
				l_cari.IsVisible = false;
			}
			else
			{
				l_cari.TextColor = Color.FromRgb(SiparisKarsilamaCariColorRed, SiparisKarsilamaCariColorGreen, SiparisKarsilamaCariColorBlue);
				l_cari.FontSize = SiparisKarsilamaCariSize;
			}
			if (!SiparisKarsilamaStokGosterKod && !SiparisKarsilamaStokGosterIsim)
			{
				l_stok.IsVisible = false;
			}
			else
			{
				l_stok.TextColor = Color.FromRgb(SiparisKarsilamaStokColorRed, SiparisKarsilamaStokColorGreen, SiparisKarsilamaStokColorBlue);
				l_stok.FontSize = SiparisKarsilamaStokSize;
			}
			// Each remaining label is hidden here when its setting is off. Binding never sets
			// these labels visible again, so the choice holds for every item this cell shows.
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaBrutFiyatGoster")._GetBoolean)
			{
				l_fiyat_brut.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaIskontoBilgisiGoster")._GetBoolean)
			{
				l_iskonto.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaNetFiyatGoster")._GetBoolean)
			{
				l_fiyat_net.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaMiktarGoster")._GetBoolean)
			{
				l_miktar.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaToplamTutarGoster")._GetBoolean)
			{
				l_toplam_tutar.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTeslimMiktarGoster")._GetBoolean)
			{
				l_teslim_miktar.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaKalanMiktarGoster")._GetBoolean)
			{
				l_kalan_miktar.IsVisible = false;
			}
			// The note settings are also stored, because binding sets the note labels' visibility
			// again for each item.
			_AciklamaGoster = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklamaGoster")._GetBoolean;
			if (!_AciklamaGoster)
			{
				l_aciklama.IsVisible = false;
			}
			_Aciklama2Goster = AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaAciklama2Goster")._GetBoolean;
			if (!_Aciklama2Goster)
			{
				l_aciklama2.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTarihGoster")._GetBoolean)
			{
				l_tarih.IsVisible = false;
			}
			if (!AppBase.KullaniciParametreleri._GetParametre("SiparisKarsilamaTeslimTarihiGoster")._GetBoolean)
			{
				l_teslimtarihi.IsVisible = false;
			}
		}
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			// A binding context of any other type, or null, leaves the cell's labels as they were.
			Siparis.SIPARISLER item = BindingContext as Siparis.SIPARISLER;
			if (item != null)
			{
				// Example: 10 ordered and 10 (or 12) delivered, with the flag on, gives an
				// invisible body one unit high, so the line takes almost no room in the list.
				if ((item.sip_teslim_miktar >= item.sip_miktar) && _KarsilananlariGosterme)
				{
					s_butun.IsVisible = false;
					s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Start, false);
					s_butun.HeightRequest = 1;
				}
				else
				{
					// Visibility, vertical options and height are set again here because a cell collapsed
					// by the branch above may be reused for a line that must show.
					s_butun.IsVisible = true;
					s_butun.VerticalOptions = new LayoutOptions(LayoutAlignment.Fill, true);
					s_butun.HeightRequest = -1;
					l_evrak_seri_sira.Text = item.sip_evrakno_seri + "-" + item.sip_evrakno_sira ;

					string cari = "";
					// The code goes first in parentheses, then the title looked up by customer
					// code, and the length limit applies to the joined text. Example: a limit of
					// 10 turns "(C01) ABC Ltd" into "(C01) ABC ".
					if (SiparisKarsilamaCariGosterKod)
					{
						cari = "(" + item.sip_musteri_kod + ") ";
					}
					if (SiparisKarsilamaCariGosterUnvan)
					{
						cari += CariHesaplar.CariSqlite.GetCariUnvan1(item.sip_musteri_kod);
					}
					if (SiparisKarsilamaCariUzunluk != 0 && cari.Length  > SiparisKarsilamaCariUzunluk)
					{
						cari = cari.Substring(0, SiparisKarsilamaCariUzunluk);
					}
					l_cari.Text = cari;

					// Same scheme as the customer label, but using the stock name carried on the
					// item instead of a lookup.
					string stok = "";
					if (SiparisKarsilamaStokGosterKod)
					{
						stok = "(" + item.sip_stok_kod + ") ";
					}
					if (SiparisKarsilamaStokGosterIsim)
					{
						stok += item.sto_isim;
					}
					if (SiparisKarsilamaStokUzunluk != 0 && stok.Length > SiparisKarsilamaStokUzunluk)
					{
						stok = stok.Substring(0, SiparisKarsilamaStokUzunluk);
					}
					l_stok.Text = stok;

					// Dates are always written as day.month.year whatever the device culture,
					// labelled with resource texts.
					l_tarih.Text = AppResource.genel_tarih + " : " + item.sip_tarih.ToString("dd.MM.yyyy");
					l_teslimtarihi.Text = AppResource.siparis_teslim_tarihi + " : " + item.sip_teslim_tarih.ToString("dd.MM.yyyy");

					// The stock record is fetched once here and reused for the shelf code and for
					// the unit name in the shelf list.
					Stoklar.Stok stok2 = Stoklar.StokSqlite.GetStok(item.sip_stok_kod, enum_toptan_perakende.ToptanCikis);

					if (stok2.sto_reyon_kodu != "")
					{
						l_reyon_kodu.IsVisible = true;
						l_reyon_kodu.Text = "Reyon kodu : " + stok2.sto_reyon_kodu;
					}
					else
					{
						l_reyon_kodu.IsVisible = false;
					}
					
					// Quantity is rounded to two decimals and shown in the main unit, whatever
					// unit the line was entered in.
					l_miktar.Text = AppResource.siparis_siparis_miktari + " : " + Math.Round(item.sip_miktar, 2) + " " + item.sto_birim1_ad;
					// For a line entered in another unit, the text adds the factor between the
					// main unit and that unit. A positive factor reads as 1 main unit equals the
					// factor in the other unit. A negative one reads the other way round with its
					// sign dropped; for example, -12 gives " (1 <unit2> = 12 <unit1>)". A pointer
					// outside 2-4 keeps factor 1 and an empty unit name.
					if (item.sip_birim_pntr != 1)
					{
						string birimAdi = "";
						float katsayi = 1;
						switch (item.sip_birim_pntr)
						{
							case 2:
								katsayi = (float)item.sto_birim2_katsayi;
								birimAdi = item.sto_birim2_ad;
								break;
							case 3:
								katsayi = (float)item.sto_birim3_katsayi;
								birimAdi = item.sto_birim3_ad;
								break;
							case 4:
								katsayi = (float)item.sto_birim4_katsayi;
								birimAdi = item.sto_birim4_ad;
								break;
						}
						string miktarstring;
						if (katsayi > 0)
						{
							miktarstring = " (1 " + item.sto_birim1_ad + " = " + Math.Round(System.Math.Abs(katsayi), 2)  + " " + birimAdi + ")";
						}
						else
						{
							miktarstring = " (1 " + birimAdi + " = " + Math.Round(System.Math.Abs(katsayi), 2) + " " + item.sto_birim1_ad + ")";
						}
						l_miktar.Text += miktarstring;
					}
					int s = item.sip_doviz_cinsi;
					// Prices use the "N" format of tr-TR, so 1234.5 becomes "1.234,50". The
					// currency symbol and the VAT short name follow; the VAT name is found by
					// indexing the tax table with sip_vergi_pntr.
					l_fiyat_brut.Text = item.sip_b_fiyat.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[item.sip_vergi_pntr].KisaAdi + ") " + AppResource.genel_brut;
					l_fiyat_net.Text = item.KdvHaricNetFiyatBirim.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[item.sip_vergi_pntr].KisaAdi + ") " + AppResource.genel_net;
					// The total is the VAT-exclusive net unit price times the ordered quantity.
					// For example, 12.5 × 4 = 50 is shown as "50,00".
					double toplamtutar = item.KdvHaricNetFiyatBirim * item.sip_miktar;
					l_toplam_tutar.Text = toplamtutar.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol + " + " + AppResource.genel_kdv + " (" + AppBase._vergitanimlari[item.sip_vergi_pntr].KisaAdi + ") " + AppResource.genel_toplam;
					// Builds text such as "(%10 + %10) " followed by the discount word, listing
					// only non-zero discounts. eklendi tracks whether a " + " separator is needed
					// before the next part.
					string iskontoText = "(";
					bool eklendi = false;
					// For the first discount, types 0 and 1 give the same percentage of sip_tutar.
					// Any other type shows the amount per unit of quantity, followed by the
					// currency symbol.
					if (item.sip_iskonto_1 != 0)
					{
						eklendi = true;
						switch (item.sip_iskonto1)
						{
							case 0:
								iskontoText += "%" + Math.Round((item.sip_iskonto_1 * 100) / item.sip_tutar, 2);
								break;
							case 1:
								iskontoText += "%" + Math.Round((item.sip_iskonto_1 * 100) / item.sip_tutar, 2);
								break;
							default:
								iskontoText += (item.sip_iskonto_1 / item.sip_miktar).ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol;
								break;
						}
					}
					if (item.sip_iskonto_2 != 0)
					{
						if (eklendi)
						{
							iskontoText += " + ";
						}
						eklendi = true;
						// Type 0 is a percentage of sip_tutar; type 1 is a percentage of what
						// remains after the earlier discounts. Example: sip_tutar 1000, first
						// discount 100 and a type 1 second discount of 90 give 90*100/900 = %10.
						switch (item.sip_iskonto2)
						{
							case 0:
								iskontoText += "%" + Math.Round((item.sip_iskonto_2 * 100) / item.sip_tutar, 2);
								break;
							case 1:
								iskontoText += "%" + Math.Round((item.sip_iskonto_2 * 100) / (item.sip_tutar - item.sip_iskonto_1), 2);
								break;
							default:
								iskontoText += (item.sip_iskonto_2 / item.sip_miktar).ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol;
								break;
						}
					}
					if (item.sip_iskonto_3 != 0)
					{
						if (eklendi)
						{
							iskontoText += " + ";
						}
						eklendi = true;
						// Discounts 3 to 6 repeat this pattern. Each type 1 base subtracts every
						// earlier discount amount from sip_tutar.
						switch (item.sip_iskonto3)
						{
							case 0:
								iskontoText += "%" + Math.Round((item.sip_iskonto_3 * 100) / item.sip_tutar, 2);
								break;
							case 1:
								iskontoText += "%" + Math.Round((item.sip_iskonto_3 * 100) / (item.sip_tutar - item.sip_iskonto_1 - item.sip_iskonto_2), 2);
								break;
							default:
								iskontoText += (item.sip_iskonto_3 / item.sip_miktar).ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol;
								break;
						}
					}
					if (item.sip_iskonto_4 != 0)
					{
						if (eklendi)
						{
							iskontoText += " + ";
						}
						eklendi = true;
						switch (item.sip_iskonto4)
						{
							case 0:
								iskontoText += "%" + Math.Round((item.sip_iskonto_4 * 100) / item.sip_tutar, 2);
								break;
							case 1:
								iskontoText += "%" + Math.Round((item.sip_iskonto_4 * 100) / (item.sip_tutar - item.sip_iskonto_1 - item.sip_iskonto_2 - item.sip_iskonto_3), 2);
								break;
							default:
								iskontoText += (item.sip_iskonto_4 / item.sip_miktar).ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol;
								break;
						}
					}
					if (item.sip_iskonto_5 != 0)
					{
						if (eklendi)
						{
							iskontoText += " + ";
						}
						eklendi = true;
						switch (item.sip_iskonto5)
						{
							case 0:
								iskontoText += "%" + Math.Round((item.sip_iskonto_5 * 100) / item.sip_tutar, 2);
								break;
							case 1:
								iskontoText += "%" + Math.Round((item.sip_iskonto_5 * 100) / (item.sip_tutar - item.sip_iskonto_1 - item.sip_iskonto_2 - item.sip_iskonto_3 - item.sip_iskonto_4), 2);
								break;
							default:
								iskontoText += (item.sip_iskonto_5 / item.sip_miktar).ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol;
								break;
						}
					}
					if (item.sip_iskonto_6 != 0)
					{
						if (eklendi)
						{
							iskontoText += " + ";
						}
						eklendi = true;
						switch (item.sip_iskonto6)
						{
							case 0:
								iskontoText += "%" + Math.Round((item.sip_iskonto_6 * 100) / item.sip_tutar, 2);
								break;
							case 1:
								iskontoText += "%" + Math.Round((item.sip_iskonto_6 * 100) / (item.sip_tutar - item.sip_iskonto_1 - item.sip_iskonto_2 - item.sip_iskonto_3 - item.sip_iskonto_4 - item.sip_iskonto_5), 2);
								break;
							default:
								iskontoText += (item.sip_iskonto_6 / item.sip_miktar).ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("tr-TR")) + " " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(s).Kur_sembol;
								break;
						}
					}
					iskontoText += ") " + AppResource.genel_iskonto;
					// If no discount was non-zero, the built text is replaced entirely by the
					// no-discount resource text.
					if (!eklendi)
					{
						iskontoText = AppResource.genel_iskonto_yok;
					}
					l_iskonto.Text = iskontoText;
					// Delivered quantity is rounded to two decimals and shown in the main unit.
					l_teslim_miktar.Text = AppResource.siparis_teslim_edilen_miktar + " : " + Math.Round(item.sip_teslim_miktar, 2) + " " + item.sto_birim1_ad;
					// For a closed line the remaining quantity is labelled as given up instead of
					// remaining, but the number is the same difference. Example: 10 ordered and 4
					// delivered shows 6.
					string kalanoVazegecilen = AppResource.siparis_kalan_miktar + " : ";
					if (item.sip_kapat_fl)
					{
						kalanoVazegecilen = AppResource.siparis_vazgecilen_miktar + " : ";
					}
					l_kalan_miktar.Text = kalanoVazegecilen + Math.Round(item.sip_miktar - item.sip_teslim_miktar, 2) + " " + item.sto_birim1_ad;
					// Open lines show red with nothing delivered and yellow when delivered differs
					// from ordered (short or over). They show green when the two are equal. A
					// closed line is purple regardless of quantities.
					if (!item.sip_kapat_fl)
					{
						if (item.sip_teslim_miktar == 0)
						{
							s_teslimdurumu.BackgroundColor = Color.Red;
						}
						else if (item.sip_miktar != item.sip_teslim_miktar)
						{
							s_teslimdurumu.BackgroundColor = Color.Yellow;
						}
						else
						{
							s_teslimdurumu.BackgroundColor = Color.Green;
						}
					}
					else
					{
						s_teslimdurumu.BackgroundColor = Color.Purple;
					}
					// A zero approving user number marks the line as not approved (yellow); any
					// other value shows green.
					if (item.sip_OnaylayanKulNo == 0)
					{
						s_onaydurumu.BackgroundColor = Color.Yellow;
					}
					else
					{
						s_onaydurumu.BackgroundColor = Color.Green;
					}
					// An empty note hides its label, on top of the setting read in the
					// constructor. A non-empty note shows the label again when that setting allows it.
					if (item.sip_aciklama != "")
					{
						l_aciklama.Text = item.sip_aciklama;
						l_aciklama.IsVisible = _AciklamaGoster;
					}
					else
					{
						l_aciklama.IsVisible = false;
					}
					// Same rule for the second note, using its own stored setting.
					if (item.sip_aciklama2 != "")
					{
						l_aciklama2.Text = item.sip_aciklama2;
						l_aciklama2.IsVisible = _Aciklama2Goster;
					}
					else
					{
						l_aciklama2.IsVisible = false;
					}
					// The shelf list appears only when shelf tracking is on. It also needs the
					// shelf-related licence; without the licence the label shows the licence error
					// text instead.
					if (AppBase.KullaniciParametreleri._GetParametre("RafTakibiAktif")._GetBoolean)
					{
						if (Lisans.LisansSqlite.LisansKontrol(enum_lisans.RaflıAmbalajAktarim))
						{
							string str = "BULUNDUĞU RAFLAR : ";
							string sep = "";
							// Each shelf entry adds " code : quantity unit", separated by commas
							// after the first. Example: shelves A1 with 5 and an empty code with 3
							// give "BULUNDUĞU RAFLAR :  A1 : 5 <unit>, YOK : 3 <unit>".
							foreach (GenelListDouble i in Stoklar.StokSqlite.GetDepoMiktarRafli(item.sip_stok_kod, item.sip_depono))
							{
								if (i.Kod == "")
								{
									// This changes the returned entry itself, so an empty shelf
									// code is shown as YOK.
									i.Kod = "YOK";
								}
								str += sep + " " + i.Kod + " : " + i.Miktar + " " + stok2.sto_birim1_ad;
								sep = "," ;
							}
							l_raf_bilgisi.Text = str;
						}
						else
						{
							l_raf_bilgisi.Text = AppResource.guncelleme_lisans_hatasi;
						}
					}
					else
					{
						l_raf_bilgisi.IsVisible = false;
					}
					// Colour/size breakdown labels show only when the line has size movements, and
					// are hidden again for lines without them.
					if (item.renk_beden_hareketleri.Count > 0)
					{
						l_miktar_renkbeden.IsVisible = true;
						l_teslim_miktar_renkbeden.IsVisible = true;
						l_kalan_miktar_renkbeden.IsVisible = true;
						Stoklar.Stok stok3 = Stoklar.StokSqlite.GetStok(item.sip_stok_kod, enum_toptan_perakende.ToptanCikis);
						// The size and colour definitions come from the stock's size and colour
						// codes, and each movement uses them to name its size and colour.
						Stoklar.StokBedenTanimlari.STOK_BEDEN_TANIMLARI stok_beden_tanimlari = Stoklar.StokSqlite.GetStokBedenTanimi(stok3.sto_beden_kodu);
						Stoklar.StokRenkleri.STOK_RENK_TANIMLARI stok_renk_tanimlari = Stoklar.StokSqlite.GetStokRenkTanimi(stok3.sto_renk_kodu);
						string str = "";
						// Three passes over the same movements build the ordered, delivered and
						// remaining lists in the same entry order. Each entry reads "quantity size
						// colour ".
						foreach (BedenHareketleri.BEDEN_HAREKETLERI i in item.renk_beden_hareketleri)
						{
							string beden = i.GetBedenAdi(stok_beden_tanimlari);
							string renk = i.GetRenkAdi(stok_renk_tanimlari);
							if (str != "")
							{
								str += ", ";
							}
							str += i.BdnHar_HarGor.ToString() + " ";
							str += beden + " " + renk + " ";
						}
						l_miktar_renkbeden.Text = str;
						str = "";
						foreach (BedenHareketleri.BEDEN_HAREKETLERI i in item.renk_beden_hareketleri)
						{
							string beden = i.GetBedenAdi(stok_beden_tanimlari);
							string renk = i.GetRenkAdi(stok_renk_tanimlari);
							if (str != "")
							{
								str += ", ";
							}
							str += i.BdnHar_TesMik.ToString() + " ";
							str += beden + " " + renk + " ";
						}
						l_teslim_miktar_renkbeden.Text = str;
						str = "";
						foreach (BedenHareketleri.BEDEN_HAREKETLERI i in item.renk_beden_hareketleri)
						{
							string beden = i.GetBedenAdi(stok_beden_tanimlari);
							string renk = i.GetRenkAdi(stok_renk_tanimlari);
							if (str != "")
							{
								str += ", ";
							}
							// Remaining per entry is the ordered quantity minus the delivered
							// quantity. For example, 6 ordered and 2 delivered shows 4.
							str += (i.BdnHar_HarGor - i.BdnHar_TesMik).ToString() + " ";
							str += beden + " " + renk + " ";
						}
						l_kalan_miktar_renkbeden.Text = str;
					}
					else
					{
						l_miktar_renkbeden.IsVisible = false;
						l_teslim_miktar_renkbeden.IsVisible = false;
						l_kalan_miktar_renkbeden.IsVisible = false;
					}
					stok2 = null;
					// The selection marker follows the item's Selected flag each time the cell is
					// bound.
					if (item.Selected)
					{
						b_selected.IsVisible = true;
					}
					else
					{
						b_selected.IsVisible = false;
					}
				}
			}
		}
	}
}
