/*
 * Shows a popup bank picker over a parent AbsoluteLayout and returns the chosen banks through
 * OnItemSelected. Show loads the XAML, wires the navigation bar, sizes the inner panel by
 * percentage and then fills the list. ListeOlustur rebuilds the list from the database whenever
 * the search text or sort order changes. Because the rows are new objects after each rebuild,
 * ticked codes are carried over in _secili. In single-select mode a tap returns that bank at once.
 * In multi-select mode taps toggle rows and the confirm button returns every ticked row. The sort
 * order is picked in a nested GenelListSecimi popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.Bankalar;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BankaSecimi : PopupGorunumBase
	{
		#region Private Fields
		private CustomObservableCollection<BankaListItem> _liste;
		private BankaSecimiSettings _settings;
		/// <summary>
		/// Bank codes ticked by the user, kept across rebuilds because ListeOlustur replaces every
		/// row object with a fresh one from the database.
		/// </summary>
		private HashSet<string> _secili = new HashSet<string>();
		#endregion
		#region Events
		public delegate void BankaSecimiHandler(BankaSecimi sender, string Tag, List<Banka> SelectedItem);
		public event BankaSecimiHandler OnItemSelected;
		#endregion
		#region Constructors
		public BankaSecimi(ContentPage parent_page, AbsoluteLayout parent_view, BankaSecimiSettings settings)
		{
			_parent_page = parent_page;
			_parent_view = parent_view;
			_settings = settings;
		}
		#endregion
		#region Public Methods
		public void Show()
		{
			// The controls are created here rather than in the constructor, so no XAML element
			// exists until Show runs.
			this.InitializeComponent();
			bool OzetTablodanOku = false;
			if (AppBase.KullaniciParametreleri._GetParametre("SenkronizeEt_CARI_HESAP_HAREKETLERI_OZET")._GetBoolean == true)
			{
				OzetTablodanOku = true;
			}

			lv_liste.HasUnevenRows = true;
			// The summary-table flag is read once here and handed to every cell along with the
			// balance setting.
			lv_liste.ItemTemplate = new DataTemplate(() => new BankaSecimiCell(_settings.bakiye_goster, OzetTablodanOku));
			if (_settings.BaslikOzel != "")
			{
				v_navigasyon._BaslikText = _settings.BaslikOzel;
			}
			else
			{
				v_navigasyon._BaslikText = AppResource.evrakgirisi_banka_secimi;
			}
			v_navigasyon._MultiSelect = _settings.MultiSelect;
			v_navigasyon._SearchString = _settings.SearchString;
			v_navigasyon.OnOnaylaClicked += V_navigasyon_OnOnaylaClicked;
			v_navigasyon.OnVazgecClicked += V_navigasyon_OnVazgecClicked;
			v_navigasyon.OnAramaTextChanged += V_navigasyon_OnAramaTextChanged;
			v_navigasyon.OnSiralamaClicked += V_navigasyon_OnSiralamaClicked;
			lv_liste.ItemSelected += Lv_liste_ItemSelected;
			// The percentages are scaled to the 0–1 range that proportional bounds use, with the
			// panel centered; for example 95 and 95 give a panel 0.95 wide and 0.95 high.
			AbsoluteLayout.SetLayoutBounds(s_hersey, new Rectangle(0.5, 0.5, _settings.GenislikYuzdesi / 100, _settings.YukseklikYuzdesi / 100));
			AbsoluteLayout.SetLayoutFlags(s_hersey, Xamarin.Forms.AbsoluteLayoutFlags.All);
			// The popup itself covers the whole parent, so the area outside the panel is also part
			// of this view.
			_parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

			ListeOlustur();
		}
		#endregion
		#region Recognizers

		private void V_navigasyon_OnAramaTextChanged(string SearchString)
		{
			_settings.SearchString = SearchString;
			ListeOlustur();
		}
		/// <summary>
		/// The chosen row's Kod is one of "0" to "3" from the list built in
		/// V_navigasyon_OnSiralamaClicked, and it is cast straight to the sort enum. The list is
		/// rebuilt only when the order actually changes.
		/// </summary>
		private void Siralama_OnItemSelected(GenelListSecimi sender, string Tag, List<GenelList> SelectedItem)
		{
			anayapi.Children.Remove(sender);
			Popup = null;
			if (_settings.SiralamaSekli != (BankaSecimiSettings.BankaSiralamaSekli)int.Parse(SelectedItem[0].Kod))
			{
				_settings.SiralamaSekli = (BankaSecimiSettings.BankaSiralamaSekli)int.Parse(SelectedItem[0].Kod);
				ListeOlustur();
			}
			sender.Dispose();
			sender = null;
			GC.Collect();
		}
		private void V_navigasyon_OnVazgecClicked()
		{
			this._Hide();
		}
		private void V_navigasyon_OnOnaylaClicked()
		{
			// Only rows in the current list are checked, which after a search holds just the
			// matching rows, and each ticked code is reloaded as a full Banka record.
			List<Banka> data = new List<Banka>();
			foreach (BankaListItem item in _liste)
			{
				if (item.Selected == true)
				{
					data.Add(BankaSqlite.GetBanka(item.ban_kod));
				}
			}
			OnItemSelected(this, _settings.Tag, data);
		}

		private void V_navigasyon_OnSiralamaClicked()
		{
			var ds_settings = new GenelListSecimiSettings();
			ds_settings.secili_kodlar = "";
			ds_settings.MultiSelect = false;
			ds_settings.BaslikOzel = AppResource.genel_listeleme_secenekleri;
			ds_settings.liste = new List<GenelList>();
			ds_settings.GenislikYuzdesi = 95;
			ds_settings.YukseklikYuzdesi = 95;
			ds_settings.AramaGoster = false;
			ds_settings.KodGoster = false;
			ds_settings.liste.Add(new GenelList("0", "Koda göre artan"));
			ds_settings.liste.Add(new GenelList("1", "Koda göre azalan"));
			ds_settings.liste.Add(new GenelList("2", "İsme göre artan"));
			ds_settings.liste.Add(new GenelList("3", "İsme göre azalan"));
			var popup = new GenelListSecimi(_parent_page, anayapi, ds_settings);
			this.Popup = popup;
			popup.OnItemSelected += Siralama_OnItemSelected;
			popup.OnCancel += Popup_OnCancel;
			popup.Show();
		}

		/// <summary>
		/// Rebuild order: save the current ticks, reload from the database, sort, restore ticks,
		/// filter by search, apply the one-time preselection, then bind.
		/// </summary>
		private void ListeOlustur()
		{
			if (_liste != null)
			{
				// Ticks and unticks are both recorded, so clearing a row survives a rebuild; rows
				// hidden by the current search keep whatever state _secili already had.
				foreach (var o in _liste)
				{
					if (o.Selected == true) _secili.Add(o.ban_kod); else _secili.Remove(o.ban_kod);
				}
			}
			_liste = null;
			lv_liste.ItemsSource = null;
			_liste = new CustomObservableCollection<BankaListItem>();

			List<BankaListItem> dt = BankaSqlite.GetBankaGenelList(_settings.firmano, _settings.dovizcinsi, _settings.listelenecek_banka_kodlari);
			switch (_settings.SiralamaSekli)
			{
				case BankaSecimiSettings.BankaSiralamaSekli.KodaGoreArtan:
					dt = dt.OrderBy(o => o.ban_kod).ToList();
					break;
				case BankaSecimiSettings.BankaSiralamaSekli.KodaGoreAzalan:
					dt = dt.OrderByDescending(o => o.ban_kod).ToList();
					break;
				case BankaSecimiSettings.BankaSiralamaSekli.IsmeGoreArtan:
					dt = dt.OrderBy(o => o.ban_ismi).ToList();
					break;
				case BankaSecimiSettings.BankaSiralamaSekli.IsmeGoreAzalan:
					dt = dt.OrderByDescending(o => o.ban_ismi).ToList();
					break;
			}
			foreach (BankaListItem item in dt)
			{
				if (_secili.Contains(item.ban_kod))
				{
					item.Selected = true;
				}
				_liste.Add(item);
			}
			dt = null;
			// Case-insensitive substring match on code, name or branch; for example "ab" keeps a
			// bank whose code is "AB01".
			if (_settings.SearchString != "")
			{
				var dummy_01 = _settings.SearchString.ToUpper();
				CustomObservableCollection<BankaListItem> newdata = new CustomObservableCollection<BankaListItem>();
				foreach (BankaListItem item in _liste)
				{
					if (item.ban_kod.ToUpper().Contains(dummy_01) == true ||
						item.ban_ismi.ToUpper().Contains(dummy_01) == true ||
						item.ban_sube.ToUpper().Contains(dummy_01) == true)
					{
						newdata.Add(item);
					}
				}
				_liste = newdata;
			}

			// A comma-separated list of codes given by the caller, such as "B1,B2", ticks the
			// matching rows on the first build only. It is then cleared so later rebuilds rely on
			// _secili alone.
			if (_settings.secili_banka_kodlari != "")
			{
				foreach (var dummy_01 in _settings.secili_banka_kodlari.Split(new char[] { ',' }))
				{
					foreach (BankaListItem item in _liste)
					{
						if (item.ban_kod == dummy_01)
						{
							item.Selected = true;
						}
					}
				}
				_settings.secili_banka_kodlari = "";
			}
			lv_liste.ItemsSource = _liste;
		}


		/// <summary>
		/// Clearing SelectedItem at the end raises this event again with null, which the first
		/// check ignores. This also lets the same row be tapped again.
		/// </summary>
		private void Lv_liste_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			if (e.SelectedItem == null)
			{
				return;
			}
			if (_settings.MultiSelect == false)
			{
				List<Banka> banka = new List<Banka>();
				banka.Add(BankaSqlite.GetBanka(((BankaListItem)e.SelectedItem).ban_kod));
				OnItemSelected(this, _settings.Tag, banka);
			}
			else
			{
				if (e != null)
				{
					if (e.SelectedItem != null)
					{
						if (((BankaListItem)e.SelectedItem).Selected == true)
						{
							((BankaListItem)e.SelectedItem).Selected = false;
						}
						else
						{
							((BankaListItem)e.SelectedItem).Selected = true;
						}
						// Tells the bound list that this row changed so its cell redraws the tick
						// marker.
						_liste.ReportItemChange((BankaListItem)e.SelectedItem);
						((ListView)sender).SelectedItem = null;
					}
				}
			}
			lv_liste.SelectedItem = null;
		}

		/// <summary>
		/// Called when the sort popup is closed without a choice; it disposes the popup and drops
		/// the reference.
		/// </summary>
		private void Popup_OnCancel()
		{
			if (this.Popup != null)
			{
				this.Popup.Dispose();
			}
			this.Popup = null;
			GC.Collect();
		}
		#endregion
	}
}
