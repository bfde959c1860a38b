using System;

namespace Fenvelia.Mikro.Utility
{
    public static class GenelUtility
    {
        /// <summary>
        /// Depo miktarini parametredeki sinirla gosterir: gosterim_sekli bir sayi ise (ornek "10") sinirin ustundeki miktar "10+" olur,
        /// sinir ve altindaki miktar 2 haneye yuvarlanmis haliyle kalir. Sayi olmayan bir gosterim sekli miktari degistirmez.
        /// </summary>
        public static string MiktariArtiliSekildeGoster(double miktar, string gosterim_sekli)
        {
            double sinir;
            if (double.TryParse(gosterim_sekli, out sinir) && miktar > sinir)
                return sinir.ToString() + "+";

            return Math.Round(miktar, 2).ToString();
        }
    }
}
