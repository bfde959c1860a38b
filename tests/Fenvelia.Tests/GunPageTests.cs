using System.IO;
using System.Linq;
using Fenvelia.Mikro.Enumler;
using Fenvelia.Mikro.Evraklar;
using Fenvelia.Mikro.ParametreTanimlari;
using Fenvelia.Mikro.XamarinForms;
using Fenvelia.Mikro.XamarinForms.Sayfalar;
using Xunit;

namespace Fenvelia.Tests
{
    /// <summary>
    /// The working day, behind the licence check: the setup is CariPageTests.OturumAc (the company row
    /// and the logged-in state as FirmaEkleme and Giris write them). The day's pages are opened as AnaSayfa.MenuTiklama's
    /// menu tags "temsilci_gune_basla" / "temsilci_gunu_bitir" open them.
    /// </summary>
    public class GunPageTests
    {
        [Fact]
        public void The_day_is_started_and_ended_and_both_are_kept_for_the_service()
        {
            using (var host = CariPageTests.OturumAc())
            {
                // The user's settings as the update stores them: the car's km is asked when the day starts and ends.
                foreach (string ad in new[] { "Gune_Baslama_Km_Sor", "Gunu_Bitirme_Km_Sor" })
                    StokPageTests.Calistir("INSERT INTO _FENVELIA_PARAMETRELER (ID,ParametreProgram,ParametreUser,ParametreAnaGrubu,ParametreAltGrubu,ParametreAdi,ParametreDegeri) " +
                        "VALUES ('" + System.Guid.NewGuid() + "','akilli','" + AppBase._KullaniciAdi + "','','','" + ad + "','1')");
                ParametreSqlite.ParametreOku(AppBase.KullaniciParametreleri, "akilli", AppBase._KullaniciAdi, "", "");

                RaporPageTests.Ac(host, () => new GuneBasla());
                host.Type("e_arac_km", "12500");
                host.Type("e_mesaj", "yola cikiyorum");
                host.Tap("b_onayla");
                host.WaitFor(() => !(host.Page is GuneBasla), "the start page to close");
                Assert.Equal("servisbaslat", AppBase._Action);

                RaporPageTests.Ac(host, () => new GunuBitir());
                host.Type("e_arac_km", "12640");
                host.Tap("b_onayla");
                host.WaitFor(() => !(host.Page is GunuBitir), "the end page to close");

                var kayitlar = EvrakKayitTests.Kuyruk();
                var acilis = kayitlar.Single(k => k.Tipi == enum_AndroidAktarimTipi.GunAcilisi);
                var kapanis = kayitlar.Single(k => k.Tipi == enum_AndroidAktarimTipi.GunKapanisi);
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, acilis.AktarimDurumu);
                Assert.Equal(enum_EvrakAktarimDurumu.Aktarilacak, kapanis.AktarimDurumu);
                Assert.Equal("12500", KmOku(acilis.Evrak));
                Assert.Equal("12640", KmOku(kapanis.Evrak));
            }
        }

        /// <summary>The record as GuneBaslaBitirSqlite writes it: version, rep code, car km, message, ticks.</summary>
        static string KmOku(byte[] evrak)
        {
            var br = new BinaryReader(new MemoryStream(evrak));
            br.ReadInt32();
            br.ReadString();
            return br.ReadString();
        }
    }
}
