using System;
using System.Collections.Generic;

namespace Fenvelia.Mikro.Interface
{
    /// <summary>
    /// Prints lines to a dot-matrix printer, by Bluetooth (InitPrinter, Print) or by TCP (PrintNetwork);
    /// given by the platform head (Fenvelia.Mikro.Platform.PrintToDotMatrix) through DependencyService.
    /// </summary>
    public interface IPrintToDotMatrix : IDisposable
    {
        bool InitPrinter(string aygitismi, int YaziciSatirlarArasiBeklemeSuresi);
        bool Print(List<string> yazilacaktext, string BaslangicHexKomutlari, string BitisHexKomutlari, int TextEncoder, bool SayfaBasiGonder, int YazdirmaSonunaEklenecekSatirSayisi);
        bool PrintNetwork(List<string> yazilacaktext, string BaslangicHexKomutlari, string BitisHexKomutlari, int TextEncoder, bool SayfaBasiGonder, int YazdirmaSonunaEklenecekSatirSayisi, string ipadresi, int port);
        string GetErrorMessage();
    }
}
