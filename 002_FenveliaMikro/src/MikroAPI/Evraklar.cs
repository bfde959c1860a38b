/*
 * Pairs a list of EvrakAciklamalari with a list of SiparisSatirlar; the constructor leaves both
 * lists null.
 */
using System.Collections.Generic;

namespace Fenvelia.Mikro.MikroAPI
{
    public class Evraklar
    {
        public List<EvrakAciklamalari> evrak_aciklamalari { get; set; }
        public List<SiparisSatirlar> satirlar { get; set; }

        public Evraklar()
        {

        }
    }
}
