using System;
using System.IO;
using Acr.UserDialogs;
using Fenvelia.Mikro.Database.Sqlite;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Xamarin.Forms;

namespace Fenvelia.Mikro.XamarinForms.Sayfalar
{
    public partial class EvrakGirisiKayit : ContentView
    {
        /// <summary>
        /// Saves the document that EvrakKayitOncesi has checked: it goes into the offline records
        /// database in its transfer state (a record it came from is rewritten), its autosave file
        /// is dropped, and a document to be sent (Aktarilacak) is sent at once by an update that
        /// closes the page when it ends; a waiting one stays on the device and the page closes.
        /// </summary>
        void EvrakKaydet()
        {
            Evrak evrak = _evrakgirisi._evrak;
            OfflineEvrakV2 offlineevrak = new OfflineEvrakV2();
            offlineevrak.Tipi = enum_AndroidAktarimTipi.Evrak;
            offlineevrak.AktarimDurumu = evrak.aktarimdurumu;
            offlineevrak.YeniKayit = evrak.offlinerecno == 0;

            bool kaydedildi;
            SqliteHelper sqlite = new SqliteHelper();
            try
            {
                sqlite.Open(AppBase.GetOfflineKayitlarDbPath(), false);
                if (evrak.offlinerecno == 0)
                {
                    // The record's number is known only once it is written; the document keeps it
                    // (printing reads it), so the stored copy is written again with it.
                    kaydedildi = OfflineEvrakSqlite.EvrakOfflineKaydetV2(sqlite.GetConnection(), offlineevrak);
                    if (kaydedildi)
                        evrak.SetOfflineRecNo(offlineevrak.OfflineRECno);
                }
                else
                {
                    offlineevrak.OfflineRECno = evrak.offlinerecno;
                    kaydedildi = true;
                }
                if (kaydedildi)
                {
                    offlineevrak.Evrak = Evrak.WriteToByteArray(evrak, 999);
                    kaydedildi = OfflineEvrakSqlite.EvrakOfflineGuncelleV2(sqlite.GetConnection(), offlineevrak);
                }
            }
            catch
            {
                kaydedildi = false;
            }
            finally
            {
                sqlite.Close();
                sqlite.Dispose();
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                UserDialogs.Instance.HideLoading();
                if (!kaydedildi)
                {
                    _evrakgirisi.HataGoster(AppResource.genel_hata, AppResource.genel_kayit_edilemedi);
                    return;
                }
                try
                {
                    string autosave = _evrakgirisi.GetAutosaveFileNameWithPath();
                    if (File.Exists(autosave))
                        File.Delete(autosave);
                }
                catch { }

                if (offlineevrak.AktarimDurumu == enum_EvrakAktarimDurumu.Aktarilacak)
                {
                    _evrakgirisi.GuncellemeSonrasiIslem = "kapat";
                    _evrakgirisi.GuncellemeCalistir(true, false, false);
                }
                else
                {
                    _evrakgirisi.Navigation.PopAsync();
                }
            });
        }
    }
}
