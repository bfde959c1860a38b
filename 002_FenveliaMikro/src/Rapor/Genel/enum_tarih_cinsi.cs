namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Date presets of the report options, in the order of RaporHelper.GetTarihCinsleriList (the
    /// pages map list positions to these). The lower-case names and AllTime are the same presets
    /// under the names some pages use; tarih (Gun) is the single-day picker of the cash and bank pages.
    /// </summary>
    public enum enum_tarih_cinsi
    {
        OzelTarih, TumZamanlar, Dun, Bugun, BuHafta, BuAy, BuYil, GecenHafta, GecenAy, GecenYil,
        Son3Ay, Son6Ay, Son12Ay, Son7Gun, Son15Gun, Son30Gun, Son60Gun, Son90Gun, Son365Gun,
        Gelecek7Gun, Gelecek15Gun, Gelecek30Gun, Gelecek60Gun, Gelecek90Gun, Gelecek365Gun,
        GelecekHafta, GelecekAy, GelecekUcAy, GelecekAltiAy, GelecekOnIkiAy, GelecekYil,
        tarih,
        Gun = tarih, AllTime = TumZamanlar,
        ozel_tarih = OzelTarih, tum_zamanlar = TumZamanlar, dun = Dun, bugun = Bugun, bu_hafta = BuHafta, bu_ay = BuAy, bu_yil = BuYil,
        gecen_hafta = GecenHafta, gecen_ay = GecenAy, gecen_yil = GecenYil, son_3_ay = Son3Ay, son_6_ay = Son6Ay, son_12_ay = Son12Ay,
        son_7_gun = Son7Gun, son_15_gun = Son15Gun, son_30_gun = Son30Gun, son_60_gun = Son60Gun, son_90_gun = Son90Gun, son_365_gun = Son365Gun
    }
}
