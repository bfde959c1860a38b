/*
 * Lets the user pick or scan the exit shelf, entry shelf, project, responsibility centre, batch
 * and lot for a stock line in a shelf-transfer popup, and opens a quantity-settings menu. Each tap
 * handler fills a GenelListSecimiSettings, opens a GenelListSecimi over anayapi, stores it in
 * Popup and subscribes to its item-selected and cancel events. The matching selection handler
 * removes the picker from anayapi, clears Popup, writes the chosen Kod into a field, label or
 * entry, and then disposes the picker. For order and material-request documents, shelf and batch
 * candidates come from quantities in the source warehouse; for other documents they come from user
 * parameters or from every code recorded for the stock.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Fenvelia.Mikro.XamarinForms;

using Acr.UserDialogs;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.Stoklar;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Secim;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Projeler;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Ekleme
{	
    public partial class StokSepeteEklemeRafTransfer : PopupGorunumBase
	{
		/// <summary>
		/// Checks a scanned exit-shelf barcode against the candidate shelves and stores it only on
		/// an exact, case-sensitive match of Kod. For example, if "Raflar" is "A1,B2", scanning
		/// "A1" sets _cikan_raf_kodu while "a1" is rejected. Split(',') does not trim, so "A1, B2"
		/// yields " B2", which a scan of "B2" will not match.
		/// </summary>
		private void E_raf_barkodu_cikis_Completed(object sender, EventArgs e)
		{
			string Tag = e_raf_barkodu_cikis.Text;
			List<GenelList> rafliste = new List<GenelList>();
			bool TumuKullanilsin = true;
			// For these four document types only shelves that hold the stock in KaynakDepo are
			// accepted; every other type accepts any shelf listed in the "Raflar" user parameter.
			if (_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Perakende_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Alis || _evrak.evraktipi == enum_GenelEvrakTipleri.MalTalebi)
				TumuKullanilsin = false;
			if (TumuKullanilsin)
			{
				foreach (string item in AppBase.KullaniciParametreleri._GetParametre("Raflar")._GetString.Split(','))
					rafliste.Add(new GenelList(item, item));
			}
			else
			{
				foreach (GenelListDouble item in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
				{
					// Rows with an empty shelf code are skipped, so they can never match a scan.
					// The display text, such as "A1( 12 ADET )", is only for pickers; matching
					// here compares Kod alone.
					if (item.Kod != "")
						rafliste.Add(new GenelList(item.Kod, item.Kod + "( " + item.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
				}
			}

			bool rafVar = false;
			// Linear search that stops at the first match; duplicate codes do no harm.
			foreach (GenelList item in rafliste)
			{
				if (item.Kod == Tag)
				{
					rafVar = true;
					break;
				}
			}
			if (rafVar)
			{
				_cikan_raf_kodu = Tag;
				l_baslik_raf_cikis.Text = "Çıkış Rafı : " + _cikan_raf_kodu;
				// Success and failure play different sounds, so the user can tell the result while
				// scanning without looking.
				player.Load("beep_ok.mp3");
				player.Loop = false;
				player.Play();
			}
			else
			{
				UserDialogs.Instance.Toast("Raf bulunamadı veya miktarı uygun değil!", null);
				player.Load("beep_error.mp3");
				player.Loop = false;
				player.Play();
			}
			// Runs on both outcomes, so the entry is empty for the next scan and a rejected code
			// is not left in it.
			e_raf_barkodu_cikis.Text = "";
		}

		/// <summary>
		/// Same check as the exit-shelf scan, but a match sets _giren_raf_kodu and the entry-shelf
		/// label. In the order-type branch the candidates still come from KaynakDepo, the same as
		/// for the exit shelf.
		/// </summary>
		private void E_raf_barkodu_giris_Completed(object sender, EventArgs e)
		{
            string Tag = e_raf_barkodu_giris.Text;
            List<GenelList> rafliste = new List<GenelList>();
            bool TumuKullanilsin = true;
            if (_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Perakende_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Alis || _evrak.evraktipi == enum_GenelEvrakTipleri.MalTalebi)
                TumuKullanilsin = false;
            if (TumuKullanilsin)
            {
                foreach (string item in AppBase.KullaniciParametreleri._GetParametre("Raflar")._GetString.Split(','))
                    rafliste.Add(new GenelList(item, item));
            }
            else
            {
                foreach (GenelListDouble item in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
                {
                    if (item.Kod != "")
                        rafliste.Add(new GenelList(item.Kod, item.Kod + "( " + item.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
                }
            }

            bool rafVar = false;
            foreach (GenelList item in rafliste)
            {
                if (item.Kod == Tag)
                {
                    rafVar = true;
                    break;
                }
            }
            if (rafVar)
            {
                _giren_raf_kodu = Tag;
                l_baslik_raf_giris.Text = "Giriş Rafı : " + _giren_raf_kodu;
                player.Load("beep_ok.mp3");
                player.Loop = false;
                player.Play();
            }
            else
            {
                UserDialogs.Instance.Toast("Raf bulunamadı veya miktarı uygun değil!", null);
                player.Load("beep_error.mp3");
                player.Loop = false;
                player.Play();
            }
            e_raf_barkodu_giris.Text = "";
        }

        /// <summary>
        /// Builds the exit-shelf picker from the same candidate rules as the scan handler. Unlike
        /// the scan path, it plays no sound and does not reject anything, because only listed
        /// shelves can be chosen.
        /// </summary>
        private void i_raf_cikis_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = "Raf seçimi";
			_settings.liste = new List<GenelList>();
			bool TumuKullanilsin = true;
			if (_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Perakende_Satis ||
				_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Alis || _evrak.evraktipi == enum_GenelEvrakTipleri.MalTalebi)
				TumuKullanilsin = false;
			if (TumuKullanilsin)
			{
				foreach (string item in AppBase.KullaniciParametreleri._GetParametre("Raflar")._GetString.Split(','))
					_settings.liste.Add(new GenelList(item, item));
			}
			else
			{
				foreach (GenelListDouble item in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
				{
					if(item.Kod!="")
						_settings.liste.Add(new GenelList(item.Kod, item.Kod + "( " + item.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
				}
			}
			_settings.GenislikYuzdesi = 95;
			_settings.YukseklikYuzdesi = 95;
			_settings.AramaGoster = true;
			_settings.KodGoster = true;
			// Popup is assigned before Show, so the class holds a reference to the open picker
			// until a selection handler clears it.
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(Raf_cikis_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

        /// <summary>
        /// Receives the picker's choice. With MultiSelect off, only SelectedItem[0] is read.
        /// </summary>
        private void Raf_cikis_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
			// The picker is detached from anayapi and Popup is cleared before the selection is
			// applied. Dispose comes last, after the selected Kod has been read.
			anayapi.Children.Remove(sender);
			Popup = null;
			this._cikan_raf_kodu = SelectedItem[0].Kod;
			l_baslik_raf_cikis.Text = "Çıkış Rafı : "+ _cikan_raf_kodu;
			sender.Dispose();
			// Setting sender to null only clears the local parameter. GC.Collect then forces a
			// collection so the disposed picker can be reclaimed.
			sender = null;
			GC.Collect();
		}

        private void i_raf_giris_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = "Raf seçimi";
			_settings.liste = new List<GenelList>();

			bool TumuKullanilsin = true;
			if (_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Perakende_Satis ||
				_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Alis || _evrak.evraktipi == enum_GenelEvrakTipleri.MalTalebi)
				TumuKullanilsin = false;
			if (TumuKullanilsin)
			{
				foreach (string item in AppBase.KullaniciParametreleri._GetParametre("Raflar")._GetString.Split(','))
					_settings.liste.Add(new GenelList(item, item));
			}
			else
			{
				foreach (GenelListDouble item in StokSqlite.GetDepoMiktarRafli(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
				{
					if(item.Kod!="")
						_settings.liste.Add(new GenelList(item.Kod, item.Kod + "( " + item.Miktar.ToString() + " " + _stok.sto_birim1_ad + " )"));
				}
			}

			_settings.GenislikYuzdesi = 95;
			_settings.YukseklikYuzdesi = 95;
			_settings.AramaGoster = true;
			_settings.KodGoster = true;
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(Raf_giris_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

        /// <summary>
        /// Entry-shelf counterpart of Raf_cikis_OnItemSelected; it writes _giren_raf_kodu and the
        /// entry label instead.
        /// </summary>
        private void Raf_giris_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
        {
			anayapi.Children.Remove(sender);
			Popup = null;
			this._giren_raf_kodu = SelectedItem[0].Kod;
			l_baslik_raf_giris.Text = "Giriş Rafı : " + _giren_raf_kodu;
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

        /// <summary>
        /// Selects the whole quantity text on focus, so typed digits replace the old value instead
        /// of being appended to it.
        /// </summary>
        protected void e_miktar_Focussed(object sender, FocusEventArgs e)
        {
			e_miktar.CursorPosition = 0;
			e_miktar.SelectionLength = e_miktar.Text.Length;
        }

        /// <summary>
        /// Opens the project picker only if the user has the "HakDegistirebilmeProje" right.
        /// Without it, an error is shown and no picker is created.
        /// </summary>
        private void i_proje_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeProje")._GetBoolean)
			{
				HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = AppResource.evrakgirisi_proje_secimi;
			// When "ProjelerCariKodaGoreListelensin" is true, the document's customer code is
			// passed so the project list can be narrowed to that customer.
			_settings.liste = ProjeSqlite.GetProjeGenelList("", this._evrak.cari.cari_kod, AppBase.KullaniciParametreleri._GetParametre("ProjelerCariKodaGoreListelensin")._GetBoolean);
			string[] harAbleler = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekProjeKodlari")._GetString.Split(',');
			// Every code in the comma-separated "GosterilmeyecekProjeKodlari" parameter removes
			// all list entries with that exact Kod.
			for (int i = 0; i < harAbleler.Length; i++)
			{
				string item = harAbleler[i];
				_settings.liste.RemoveAll(s => s.Kod == item);
			}
			// A "none" entry with an empty Kod is inserted at index 0, after filtering, so it
			// always appears first and lets the user clear the project.
			GenelList gen = new GenelList();
			gen.Text = AppResource.genel_yok;
			gen.Kod = "";
			_settings.liste.Insert(0, gen);
			_settings.GenislikYuzdesi = 95;
			_settings.YukseklikYuzdesi = 95;
			_settings.AramaGoster = true;
			_settings.KodGoster = true;
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(proje_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

		private void proje_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			// The code goes straight into _stok.ekleme_bilgileri. Choosing the "none" entry stores
			// an empty code and leaves the label blank.
			this._stok.ekleme_bilgileri.proje_kodu = SelectedItem[0].Kod;
			l_proje.Text = this._stok.ekleme_bilgileri.proje_kodu;
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

		/// <summary>
		/// Same flow as the project picker, gated by "HakDegistirebilmeSorumlulukMerkezi". The list
		/// is not filtered by customer, and hidden codes come from
		/// "GosterilmeyecekSorumlulukMerkeziKodlari".
		/// </summary>
		private void i_sorumluluk_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
		{
			if (!AppBase.KullaniciParametreleri._GetParametre("HakDegistirebilmeSorumlulukMerkezi")._GetBoolean)
			{
				HataGoster(AppResource.genel_uyari, AppResource.genel_yetkiniz_yok);
				return;
			}
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = AppResource.evrakgirisi_sorumluluk_merkezi_secimi;
			_settings.liste = Fenvelia.Mikro.SorumlulukMerkezleri.SorumlulukMerkeziSqlite.GetSorumlulukMerkeziGenelList("");
			string[] harAbleler = AppBase.KullaniciParametreleri._GetParametre("GosterilmeyecekSorumlulukMerkeziKodlari")._GetString.Split(',');
			for (int i = 0; i < harAbleler.Length; i++)
			{
				string item = harAbleler[i];
				_settings.liste.RemoveAll(s => s.Kod == item);
			}
			GenelList gen = new GenelList();
			gen.Text = AppResource.genel_yok;
			gen.Kod = "";
			_settings.liste.Insert(0, gen);
			_settings.GenislikYuzdesi = 95;
			_settings.YukseklikYuzdesi = 95;
			_settings.AramaGoster = true;
			_settings.KodGoster = true;
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(sorumlulukmerkezi_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

		private void sorumlulukmerkezi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			// As with the project, choosing the "none" entry stores an empty responsibility-centre
			// code.
			this._stok.ekleme_bilgileri.sorumluluk_merkezi_kodu = SelectedItem[0].Kod;
			l_sorumluluk.Text = this._stok.ekleme_bilgileri.sorumluluk_merkezi_kodu;
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

        /// <summary>
        /// Pressing Completed on the quantity entry calls Ekle directly, so the line is added
        /// without a separate button press.
        /// </summary>
        private void E_miktar_Completed(object sender, EventArgs e)
        {
			Ekle();
		}

        /// <summary>
        /// The menu entries depend on user parameters. The total-price option needs the integer
        /// parameter to equal 1, while the formula option reads a boolean. If neither parameter is
        /// set, the picker opens with an empty list.
        /// </summary>
        private void i_miktar_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = AppResource.genel_ayarlar;

			if (AppBase.KullaniciParametreleri._GetParametre("StokEklemeToplamFiyataGoreMiktarAyarlama")._GetInt == 1)
				_settings.liste.Add(new GenelList("toplamfiyatagoreayarla", "Toplam fiyata göre ayarla"));
			if (AppBase.KullaniciParametreleri._GetParametre("FormulMiktarAktif")._GetBoolean)
				_settings.liste.Add(new GenelList("formullemiktarayarla", "Formülle miktar ayarla"));

			_settings.GenislikYuzdesi = 90;
			_settings.YukseklikYuzdesi = 50;
			_settings.AramaGoster = false;
			_settings.KodGoster = false;
			_settings.TextSize = 18;
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(Miktarayarlarsecimi_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

        /// <summary>
        /// The batch picker restricts more document types than the shelf pickers: stock-count and
        /// shelf-count slips also list only batches that hold stock in KaynakDepo.
        /// </summary>
        private void i_parti_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = "Parti seçimi";
			bool TumuKullanilsin = true;
			if (_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Perakende_Satis || _evrak.evraktipi == enum_GenelEvrakTipleri.Stok_Sayim_Fisi ||
				_evrak.evraktipi == enum_GenelEvrakTipleri.Raf_Sayim_Fisi ||_evrak.evraktipi == enum_GenelEvrakTipleri.Siparis_Toptan_Alis || _evrak.evraktipi == enum_GenelEvrakTipleri.MalTalebi)
				TumuKullanilsin = false;
			// For unrestricted types every batch code recorded for the stock is offered,
			// regardless of warehouse quantity.
			if (TumuKullanilsin)
				_settings.liste.AddRange(StokSqlite.GetStokPartiKodlari(this._stok.sto_kod));
			else
			{
				foreach (var item in StokSqlite.GetDepoMiktarPartili(_stok.sto_kod, _evrak.KaynakDepo.dep_no))
				{
					if(item.Kod!="")
						_settings.liste.Add(new GenelList(item.Kod, item.Kod + "( "+item.Miktar.ToString() + " "+_stok.sto_birim1_ad+" )"));
				}
			}
			_settings.GenislikYuzdesi = 90;
			_settings.YukseklikYuzdesi = 50;
			_settings.AramaGoster = true;
			_settings.KodGoster = false;
			_settings.TextSize = 18;
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(Partisecimi_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

		/// <summary>
		/// The chosen batch is written only to e_parti.Text, not to ekleme_bilgileri.
		/// </summary>
		private void Partisecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			e_parti.Text = SelectedItem[0].Kod;
			sender.Dispose();
			sender = null;
			GC.Collect();
		}

        private void i_lot_ayarlar_GestureRecognizer_Tapped(object sender, EventArgs e)
        {
			GenelListSecimiSettings _settings = new GenelListSecimiSettings();
			_settings.secili_kodlar = "";
			_settings.MultiSelect = false;
			_settings.BaslikOzel = "Lot seçimi";
			// Lots are filtered by the stock code and ekleme_bilgileri.parti_kodu. They are not
			// filtered by e_parti.Text, which is the only thing Partisecimi_OnItemSelected
			// changes.
			_settings.liste.AddRange(StokSqlite.GetStokLotNolari(this._stok.sto_kod, this._stok.ekleme_bilgileri.parti_kodu));
			_settings.GenislikYuzdesi = 90;
			_settings.YukseklikYuzdesi = 50;
			_settings.AramaGoster = true;
			_settings.KodGoster = false;
			_settings.TextSize = 18;
			GenelListSecimi secim = new GenelListSecimi(_parent_page, anayapi, _settings);
			Popup = secim;
			secim.OnItemSelected += new GenelListSecimi.GenelListSecimiHandler(Lotsecimi_OnItemSelected);
			secim.OnCancel += new PopupGorunumBase.CancelHandler(Popup_OnCancel);
			secim.Show();
		}

		/// <summary>
		/// Writes the chosen lot into e_lot and tears the picker down in the same order as the
		/// other selection handlers.
		/// </summary>
		private void Lotsecimi_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			e_lot.Text = SelectedItem[0].Kod;
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
    }
}
