/*
 * Adds or removes a menu entry from the main-menu favourites after the user confirms. Once
 * confirmed, it takes the selection popup off the page layout. It then toggles the entry's
 * favourite state by its tag and disposes the popup.
 */
using System;
using System.Collections.Generic;
using System.Net.Cache;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using Acr.UserDialogs;
using Fenvelia.Mikro.Database.FenveliaSettings;
using Fenvelia.Mikro.FenveliaMusteri;
using Fenvelia.Mikro.FenveliaStok;
using Fenvelia.Mikro.FenveliaSync.Post;
using Fenvelia.Mikro.Gorunumler.Secim;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.Tahsilat;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.PDF;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.Musteri;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.Satis;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.Urun;
using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Config;
using Fenvelia.Mikro.ExceptionHandling;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Maps;
using Xamarin.Essentials;
using Fenvelia.Mikro.FenveliaEnum;
using Fenvelia.Mikro.FenveliaBelge;
using Fenvelia.Mikro.Gorunumler;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.Senkronizasyon;
using Fenvelia.Mikro.XamarinForms.Custom;
using Fenvelia.Mikro.FenveliaSync.Get;
using Fenvelia.Mikro.Database;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.FenveliaOfflineModul;
using Fenvelia.Mikro.Utility;
using Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer.Rapor;
using Fenvelia.Mikro.FenveliaSync;
using Fenvelia.Mikro.FenveliaGonderilenKayitlar;
using Fenvelia.Mikro.BarcodeScanner.Scandit.PCL;
using Fenvelia.Mikro.FenveliaBankaKasa;
using Fenvelia.Mikro.MstManager;
using Fenvelia.Mikro.Barkod;
using Fenvelia.Mikro.Belediye;
using Fenvelia.Mikro.Urun.XamarinForms.Sayfalar.BelediyeModul;
using Fenvelia.Mikro.XamarinForms.Yazici;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
	public partial class AnaSayfa : ContentPage
	{
		private async void MenuEkleCikar_ClickedAsync(Fenvelia.Mikro.XamarinForms.Gorunumler.Secim.MenuSecimi sender, MenuListesi item)
		{
			// The prompt wording follows item._FavorilerdeVar, so one handler serves both adding
			// and removing; answering with cancel leaves the layout and the favourites unchanged.
			var answer = await this.DisplayAlert(
					AppResource.genel_onay,
					item._FavorilerdeVar ? "Ana menüden kaldırmak istiyor musunuz?" : "Ana menüye eklemek istiyor musunuz?",
					AppResource.genel_evet,
					AppResource.genel_vazgec);

			if (answer)
			{
				// The popup is detached from anayapi and Popup is cleared before the favourite
				// change, so the page no longer references the view that is disposed below.
				if (sender != null)
				{
					this.anayapi.Children.Remove(sender);
					this.Popup = null;
				}

				// The current favourite flag picks the direction: an item already in favourites is
				// removed, and any other item is added, both keyed by item._Tag.
				if (item._FavorilerdeVar)
				{
					this.MenuFavorilerdenCikart(item._Tag);
				}
				else
				{
					this.MenuFavorilereEkle(item._Tag);
				}

				// Any exception during disposal is swallowed, so it never interrupts or undoes the
				// favourite change already made above.
				try
				{
					sender.Dispose();
					sender = null;
					GC.Collect();
				}
				catch
				{

				}
			}
		}
	}
}
