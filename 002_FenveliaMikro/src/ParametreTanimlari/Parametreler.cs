using System.Collections.Generic;

namespace Fenvelia.Mikro.ParametreTanimlari
{
    /// <summary>
    /// A set of settings. The list is made here, so the defaults' collection initializers add to it.
    /// </summary>
    public class Parametreler
    {
        public List<Parametre> ParametreListesi { get; set; }

        public Parametreler()
        {
            ParametreListesi = new List<Parametre>();
        }

        /// <summary>
        /// The setting with this name, or null when the set has none.
        /// </summary>
        public Parametre _GetParametre(string Isim)
        {
            foreach (Parametre item in ParametreListesi)
            {
                if (item.Isim == Isim)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
