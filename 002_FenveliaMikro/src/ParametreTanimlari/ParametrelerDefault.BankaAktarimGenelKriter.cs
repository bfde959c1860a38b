/*
 * Builds the default parameter sets for bank transfers: one for a general template and one for a
 * named criterion. Each method returns a fresh Parametreler filled with Parametre entries. Every
 * entry has "BankaAktarim" as its first argument, an empty second argument, a group string
 * ("GenelSablon" or "Kriter") and the caller's name as its fourth argument. The entries also carry
 * a 1-based ordinal, a key and a default value. All values are strings, including numeric ones
 * such as "40" or "11". Every call builds new objects, so one caller changing a returned set does
 * not affect sets handed to other callers.
 */
namespace Fenvelia.Mikro.ParametreTanimlari
{
    public static partial class ParametrelerDefault
    {
        /// <summary>
        /// Produces the 48 default entries of the general template named by SablonAdi, with
        /// ordinals running 1 to 48 in listing order. The name is passed only as the fourth
        /// constructor argument; the entry keyed "SablonAdi" keeps an empty value. Keys with
        /// related names are not contiguous: "Ara…" flags sit at 2–5, 44 and 46, and
        /// "DefaultEvrakSeri…" keys sit at 15–23, 45 and 47. Appending a new key as ordinal 49
        /// leaves every existing ordinal unchanged.
        /// </summary>
        public static Parametreler BankaAktarimGenel(string SablonAdi)
        {
            // The nested collection initializer calls Add on the ParametreListesi instance that
            // Parametreler already holds rather than assigning a new list, so it needs that list
            // to be non-null after construction. Entries 32–42 hold "GelismisAramaAgirlik…"
            // weights, stored as text, ranging from "9" down to "3". Entry 43 is one
            // comma-separated string of three items and is not split here. Entry 8 stores "40" as
            // a length and entry 7 stores "0" as a start, both as strings.
            return new Parametreler()
            {
                ParametreListesi = {
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 1, "SablonAdi", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 2, "AraCariHesaplar", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 3, "AraCariPersonel", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 4, "AraPersonel", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 5, "AraMasraf", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 6, "EvrakAciklamaBankaKullan", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 7, "EvrakAciklamaBankaBaslangic", "0"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 8, "EvrakAciklamaBankaUzunluk", "40"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 9, "DefaultSpecialAlan1", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 10, "DefaultSpecialAlan2", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 11, "DefaultSpecialAlan3", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 12, "DefaultEvrakTipi", "11"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 13, "DefaultEvrakAciklama", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 14, "DefaultEvrakSorumlulukMerkezi", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 15, "DefaultEvrakSeriGelenHavale", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 16, "DefaultEvrakSeriGidenHavale", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 17, "DefaultEvrakSeriNakitCekme", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 18, "DefaultEvrakSeriNakitYatirma", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 19, "DefaultEvrakSeriTahsildekiCekOdeme", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 20, "DefaultEvrakSeriTahsileCekCikis", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 21, "DefaultEvrakSeriTahsildekiSenetOdeme", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 22, "DefaultEvrakSeriTahsileSenetCikis", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 23, "DefaultEvrakSeriVerilenFirmaCekiOdemeBordrosu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 24, "DefaultSatirCinsi", "0"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 25, "DefaultSatirHesapKodu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 26, "DefaultSatirFaturaOlusturmaDurumu", "0"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 27, "DefaultSatirFaturaHesapKodu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 28, "DefaultSatirFaturaMiktari", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 29, "DefaultSatirFaturaEvrakSeri", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 30, "DefaultSatirFaturaSorumlulukMerkeziKodu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 31, "DefaultSatirFaturaProjeKodu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 32, "GelismisAramaAgirlikTcVergiNo", "9"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 33, "GelismisAramaAgirlikHesapNo", "8"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 34, "GelismisAramaAgirlikEPosta", "8"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 35, "GelismisAramaAgirlikUnvan", "6"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 36, "GelismisAramaAgirlikUnvan2", "6"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 37, "GelismisAramaAgirlikAciklama", "5"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 38, "GelismisAramaAgirlikTelefon", "5"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 39, "GelismisAramaAgirlikMahalle", "3"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 40, "GelismisAramaAgirlikIlce", "3"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 41, "GelismisAramaAgirlikIl", "3"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 42, "GelismisAramaAgirlikPostaKodu", "3"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 43, "GelismisAramaHaricTutulacakKelimeler", "INT,HVL,ÇEKME"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 44, "AraCekSenet", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 45, "DefaultEvrakSeriVerilenFirmaSenediOdemeBordrosu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 46, "AraBankalar", "1"),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 47, "DefaultEvrakSeriBankalarArasiVirmanDekontu", ""),
                    new Parametre("BankaAktarim", "", "GenelSablon", SablonAdi, 48, "HerSatirFarkliEvrakOlsun", "0")
                }
            };
        }
        /// <summary>
        /// Produces the 31 default entries of the criterion named by KriterAdi, with ordinals
        /// running 1 to 31. The name goes only into the fourth constructor argument, and the entry
        /// keyed "KriterAdi" keeps an empty value. After entry 1, the entries come in pairs: a
        /// value at an even ordinal is followed at the next odd ordinal by a key with the same stem
        /// plus "Kullan". For example, "AramaMinimumTutar" at 6 is followed by
        /// "AramaMinimumTutarKullan" at 7. Every "Kullan" entry defaults to "0".
        /// </summary>
        public static Parametreler BankaAktarimKriter(string KriterAdi)
        {
            // A newly created criterion therefore starts with every "Kullan" companion at "0",
            // whatever its paired value holds. Some paired values still carry non-empty defaults:
            // "DegistirmeEvrakTipi" is "11", the same text as "DefaultEvrakTipi" in the general
            // template, and "DegistirmeFaturaMiktar" is "1". The two "AramaMinimumTutar" and
            // "AramaMaksimumTutar" bounds both start at "0". When adding a new value here, keep
            // the pairing by appending the value at ordinal 32 and its "Kullan" companion at 33,
            // so existing ordinals do not shift.
            return new Parametreler()
            {
                ParametreListesi = {
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 1, "KriterAdi", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 2, "AramaIslemKodu", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 3, "AramaIslemKoduKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 4, "AramaAciklama", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 5, "AramaAciklamaKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 6, "AramaMinimumTutar", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 7, "AramaMinimumTutarKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 8, "AramaMaksimumTutar", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 9, "AramaMaksimumTutarKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 10, "DegistirmeEvrakTipi", "11"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 11, "DegistirmeEvrakTipiKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 12, "DegistirmeEvrakSorumlulukMerkezi", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 13, "DegistirmeEvrakSorumlulukMerkeziKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 14, "DegistirmeSatirCinsi", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 15, "DegistirmeSatirCinsiKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 16, "DegistirmeHesapKodu", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 17, "DegistirmeHesapKoduKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 18, "DegistirmeFaturaSorumlulukMerkezi", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 19, "DegistirmeFaturaSorumlulukMerkeziKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 20, "DegistirmeFaturaProjeKodu", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 21, "DegistirmeFaturaProjeKoduKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 22, "DegistirmeAciklama", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 23, "DegistirmeAciklamaKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 24, "DegistirmeFaturaOlusturmaDurumu", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 25, "DegistirmeFaturaOlusturmaDurumuKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 26, "DegistirmeFaturaHesapKodu", ""),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 27, "DegistirmeFaturaHesapKoduKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 28, "DegistirmeFaturaMiktar", "1"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 29, "DegistirmeFaturaMiktarKullan", "0"),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 30, "DegistirmeFaturaEvrakSeri", "" ),
                    new Parametre("BankaAktarim", "", "Kriter", KriterAdi, 31, "DegistirmeFaturaEvrakSeriKullan", "0")
                }
            };
        }
    }
}
