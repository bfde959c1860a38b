namespace Fenvelia.Mikro.Rapor.Genel
{
    /// <summary>
    /// Amount columns of the sales report, in the order of RaporHelper.GetSatisTutarSecenekleriList.
    /// YokSay (yok) leaves the column out; KarYuzdesi (yuzde) is the net profit percentage.
    /// </summary>
    public enum enum_tutar_secenekleri
    {
        Gosterme, BrutTutar, IskontoTutari, NetTutar, NetTutarKdvDahil, NetKarTutari, NetKarYuzdesi, NetMaliyet,
        YokSay = Gosterme, yok = Gosterme, KarYuzdesi = NetKarYuzdesi, yuzde = NetKarYuzdesi
    }
}
