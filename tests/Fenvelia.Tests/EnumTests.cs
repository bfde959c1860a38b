/*
 * Pins the integer values of three enums by casting their members and comparing them with literal
 * numbers, so renumbering any listed member fails the test. Members not listed here are not
 * checked.
 */
using Fenvelia.Mikro.Evraklar;
using Xunit;

namespace Fenvelia.Tests
{
    public class EnumTests
    {
        /// <summary>
        /// The offline queue keeps a document's type, transfer state and closing method as numbers
        /// (Evrak.WriteToByteArray, OFFLINE_EVRAKLAR_V2.AktarimDurumu): the names added for the document
        /// pages must leave the numbers of the members it had before where they were.
        /// </summary>
        [Fact]
        public void StoredNumbersOfTheExistingMembersStay()
        {
            // The first thirteen members are listed in the order of their numbers, 0 to 12, so the
            // loop below can compare each with its index. A member inserted before any of them
            // would shift it and fail the test.
            var tipler = new[]
            {
                enum_GenelEvrakTipleri.Tanimsiz, enum_GenelEvrakTipleri.SatisFaturasi, enum_GenelEvrakTipleri.SatisIrsaliyesi,
                enum_GenelEvrakTipleri.AlisFaturasi, enum_GenelEvrakTipleri.AlisIrsaliyesi, enum_GenelEvrakTipleri.AlinanSiparis,
                enum_GenelEvrakTipleri.Tahsilat, enum_GenelEvrakTipleri.SayimSonuclariGirisFisi, enum_GenelEvrakTipleri.DepolarArasiSevk,
                enum_GenelEvrakTipleri.DepolarArasiSiparis, enum_GenelEvrakTipleri.Masraf, enum_GenelEvrakTipleri.GelenHavale,
                enum_GenelEvrakTipleri.GidenHavale,
            };
            for (int i = 0; i < tipler.Length; i++)
                Assert.Equal(i, (int)tipler[i]);
            // Past 12 the numbers have gaps, so the later members are pinned one by one. Numbers
            // between these checks are not tested.
            Assert.Equal(14, (int)enum_GenelEvrakTipleri.TahsildekiCekOdemeBordrosu);
            Assert.Equal(24, (int)enum_GenelEvrakTipleri.DepolarArasiNakliyeFisi);
            Assert.Equal(28, (int)enum_GenelEvrakTipleri.ProformaSiparis);
            Assert.Equal(30, (int)enum_GenelEvrakTipleri.VerilenSiparis);
            Assert.Equal(32, (int)enum_GenelEvrakTipleri.Tediye);
            Assert.Equal(38, (int)enum_GenelEvrakTipleri.MuhurIleMalKabulu);
            Assert.Equal(40, (int)enum_GenelEvrakTipleri.SayimGirisiDepoFisi);
            Assert.Equal(43, (int)enum_GenelEvrakTipleri.HarcamaTalebi);

            // Array equality compares element by element, so both the order and the value of each
            // member matter here.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, new[]
            {
                (int)enum_EvrakAktarimDurumu.Hepsi, (int)enum_EvrakAktarimDurumu.Beklemede, (int)enum_EvrakAktarimDurumu.Aktarilacak,
                (int)enum_EvrakAktarimDurumu.Aktarildi, (int)enum_EvrakAktarimDurumu.Hatali, (int)enum_EvrakAktarimDurumu.Islemde,
            });
            Assert.Equal(new[] { 0, 1, 2, 3 }, new[]
            {
                (int)enum_KapamaSekli.AcikHesap, (int)enum_KapamaSekli.KasadanKapanacak, (int)enum_KapamaSekli.BankadanKapanacak,
                (int)enum_KapamaSekli.CariPersoneldenKapanacak,
            });
        }
    }
}
