/*
 * Draws one bank row in the picker whenever its binding context is set, showing code, name,
 * branch, an optional balance and a tick marker. The balance is read from account movements only
 * the first time a row is shown, then cached on the item through BakiyeBulundu. Scrolling back to
 * a row reuses the cached value until the picker rebuilds its rows.
 */
using System;
using Fenvelia.Mikro.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar;
using Fenvelia.Mikro.CariHesapHareket;
using Fenvelia.Mikro.Bankalar;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Secim
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BankaSecimiCell : ViewCell
	{
		#region Private Fields
		private bool _bakiyegoster;
		private bool _OzetTablodanOku;
		#endregion
		#region Public Methods
		public BankaSecimiCell(bool BakiyeGoster, bool OzetTablodanOku)
		{
			_bakiyegoster = BakiyeGoster;
			_OzetTablodanOku = OzetTablodanOku;
			InitializeComponent();
		}
		#endregion

		#region Protected Methods
		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();

			// Any context that is not a BankaListItem, including null, leaves the labels
			// unchanged.
			var dt = BindingContext as BankaListItem;
			if (dt != null)
			{
				l_kod.Text = dt.ban_kod;
				l_isim.Text = dt.ban_ismi;
				l_sube.Text = dt.ban_sube;
				if (_bakiyegoster == true)
				{
					if (dt.BakiyeBulundu == false)
					{
						// The movement query spans the years 1900 to 2050, and the flag chosen by
						// the picker selects the summary table as the source.
						dt.Bakiye = CariHesapHareketleriSqlite.GetCariHesapBakiye(dt.ban_kod, enum_cha_cari_cins.Banka, "1", new DateTime(1900,1,1), new DateTime(2050,12,31), _OzetTablodanOku);
						dt.BakiyeBulundu = true;
					}
					Color renk;
					Double bakiye = dt.Bakiye;
					String AlacakBorc = "";
					// A negative balance is shown as a positive amount with the genel_alacakli
					// label; zero has no label; a positive balance gets the genel_borclu label.
					// For example, -1500 is shown as 1500 formatted with "N" in AppCulture,
					// followed by the currency symbol and the alacakli text.
					if (dt.Bakiye < 0)
					{
						bakiye = -1 * dt.Bakiye;
						AlacakBorc = "(" + AppResource.genel_alacakli + ")";
						renk = Color.FromRgb(67, 143, 0);
					}
					else
					{
						bakiye = dt.Bakiye;
						if (dt.Bakiye == 0)
						{
							AlacakBorc = "";
							renk = Color.FromRgb(40, 40, 40);
						}
						else
						{
							renk = Color.FromRgb(255, 0, 0);
							AlacakBorc = "(" + AppResource.genel_borclu + ")";
						}
					}

					l_bakiye.Text = String.Format("{0} " + AppBase._doviz_cinsi_tanimlari.GetDovizCinsiTanimi(dt.ban_doviz_cinsi).Kur_sembol + " {1}", bakiye.ToString("N", AppBase.AppCulture), AlacakBorc);
					l_bakiye.TextColor = renk;
					l_bakiye.IsVisible = true;
				}
				else
				{
					l_bakiye.IsVisible = false;
				}
				// Redrawn after each toggle because the picker reports the item change, which
				// rebinds this cell.
				if (dt.Selected == true)
				{
					s_selected.IsVisible = true;
				}
				else
				{
					s_selected.IsVisible = false;
				}
			}
		}
		#endregion
	}
}
