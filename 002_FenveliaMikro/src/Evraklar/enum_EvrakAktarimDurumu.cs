namespace Fenvelia.Mikro.Evraklar
{
    /// <summary>
    /// Hepsi is 0, so an unset status filter means all records.
    /// </summary>
    public enum enum_EvrakAktarimDurumu { Hepsi, Beklemede, Aktarilacak, Aktarildi, Hatali, Islemde };
}
