/*
 * Removes a stored company's data from the device. The constructor reads the company's
 * comma-separated database-name list from the companies database and fills the picker, selecting
 * the first entry. The button handler then handles each switched-on option: it deletes the
 * selected database's v3 sync folder, the company record, or the offline database file. Finally it
 * raises OnFirmaSilme and pops the page. The sync option starts on and the other two start off.
 */
using System;
using System.Net.Http;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

using Acr.UserDialogs;



using FFImageLoading;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Config;

using Fenvelia.Mikro.Database;

using Newtonsoft.Json;
using System.IO;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.FenveliaFirmaBilgileri;
using Fenvelia.Mikro.Utility;

namespace Fenvelia.Mikro.XamarinForms.Uygulamalar.Plasiyer
{
    public partial class FirmaSilme : ContentPage
    {
        /// <summary>
        /// Opened and disposed around each single read or delete rather than kept open.
        /// </summary>
        Fenvelia.Mikro.Database.Sqlite.SqliteHelper sqlite_helper;

        public delegate void FirmaSilmeHandler(object sender);
        /// <summary>
        /// Raised after the chosen deletions, whichever switches were on.
        /// </summary>
        public event FirmaSilmeHandler OnFirmaSilme;

        private string _firmaid;

        public FirmaSilme(string firma_id)
        {
            InitializeComponent();

            this.sqlite_helper = new Fenvelia.Mikro.Database.Sqlite.SqliteHelper();

            this._firmaid = firma_id;

            this.s_firma_tanimini_sil.IsToggled = false;
            this.s_senkronizasyon_sil.IsToggled = true;
            this.s_offline_kayitlari_sil.IsToggled = false;

            this.l_firma.Text = this._firmaid;

            this.Title = AppResource.firmasil_firma_sil;
            this.l_firma_baslik.Text = AppResource.giris_firma + " : ";
            this.l_veritabani_baslik.Text = "Veritabanı : ";
            this.l_firma_tanimini_sil.Text = AppResource.firmasil_firma_tanimi_sil;
            this.l_senkronizasyon_sil.Text = AppResource.firmasil_senkronizasyon_bilgisini_sil;
            this.l_offline_kayitlari_sil.Text = AppResource.firmasil_offline_kayitlari_sil;
            this.b_firma_sil.Text = AppResource.firmasil_firma_sil;
            
            this.sqlite_helper.Open(AppBase.GetFirmalarDbPath(), true);

            // The list is stored as one comma-separated string, e.g. "A,B" gives two picker
            // entries with A selected.
            string mikroDbAdi = FenveliaFirmaBilgileriSqlite.GetMikroDbName(this.sqlite_helper.GetConnection(), this._firmaid);

            this.sqlite_helper.Dispose();

            string[] mikroDbSplit = mikroDbAdi.Split(',');

            this.picker_veritabani.Items.Clear();
            foreach (string db in mikroDbSplit)
            {
                this.picker_veritabani.Items.Add(db);
            }

            // Splitting any string yields at least one element, so an empty name list still adds
            // one empty entry and selects it.
            if (this.picker_veritabani.Items.Count > 0)
            {
                this.picker_veritabani.SelectedIndex = 0;
            }


            this.b_firma_sil.Clicked += B_firma_sil_Clicked;
        }


        private void B_firma_sil_Clicked(object sender, EventArgs e)
        {
            // The picker's choice decides which sync folder and offline file are removed; the
            // company record is removed by company id alone.
            string selectedMikroDbAdi = (string)picker_veritabani.SelectedItem;

            #region Senkronizasyon Bilgilerini Sil

            if (this.s_senkronizasyon_sil.IsToggled == true)
            {
                // Sync data lives under the platform path in v3 and then the database name, and
                // that folder is deleted only if it exists.
                string v3Klasoru = System.IO.Path.Combine(AppBase.FenveliaPlatformTools.GetPath(), "v3");
                v3Klasoru = Path.Combine(v3Klasoru, selectedMikroDbAdi);

                if (AppBase.FenveliaPlatformTools.Exists(v3Klasoru) == true)
                {
                    AppBase.FenveliaPlatformTools.Delete(v3Klasoru);
                }
            }

            #endregion Senkronizasyon Bilgilerini Sil

            #region Firma Tanimi Sil

            if (this.s_firma_tanimini_sil.IsToggled == true)
            {
                this.sqlite_helper.Open(AppBase.GetFirmalarDbPath(), false);

                // Removes the company's record from the companies database, keyed by the company
                // id.
                FenveliaFirmaBilgileriSqlite.FirmaSil(this.sqlite_helper.GetConnection(), this._firmaid);

                this.sqlite_helper.Dispose();
            }

            #endregion Firma Tanimi Sil

            #region Offline Kayitlari Sil

            if (this.s_offline_kayitlari_sil.IsToggled == true)
            {
                this.sqlite_helper.Open(AppBase.GetFirmalarDbPath(), true);

                string mikroDbAdi = FenveliaFirmaBilgileriSqlite.GetMikroDbName(this.sqlite_helper.GetConnection(), this._firmaid);

                this.sqlite_helper.Dispose();

                // The name list is read again here, and the selected name's position in it decides
                // the offline file's suffix.
                string[] mikroDbSplit = mikroDbAdi.Split(',');

                string ek = "";
                int ektext = 0;
                // ektext counts the names before the selected one; if the name is not found, it
                // ends at the list length.
                foreach (string dbAdi in mikroDbSplit)
                {
                    if (dbAdi == selectedMikroDbAdi)
                    {
                        break;
                    }

                    ektext = ektext + 1;
                }

                // Only the first database uses no suffix, e.g. for company X with list A,B,
                // choosing A gives X_offlineV2.db and choosing B gives X_B_offlineV2.db.
                if (ektext > 0)
                {
                    ek = "_" + selectedMikroDbAdi;
                }

                string offlineDbPath = System.IO.Path.Combine(AppBase.DbPath, this._firmaid + ek + "_offlineV2.db");

                if (AppBase.FenveliaPlatformTools.Exists(offlineDbPath) == true)
                {
                    AppBase.FenveliaPlatformTools.Delete(offlineDbPath);
                }
            }

            #endregion Offline Kayitlari Sil

            // Subscribers are notified before the page is popped, after all chosen deletions have
            // run.
            this.OnFirmaSilme.Invoke(this);

            this.Navigation.PopAsync();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            GC.Collect();
        }
    }
}
