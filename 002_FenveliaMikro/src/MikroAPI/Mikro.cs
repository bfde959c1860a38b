/*
 * Wraps a list of Evraklar objects; the list stays null until assigned.
 */
using System.Collections.Generic;

namespace Fenvelia.Mikro.MikroAPI
{
    public class Mikro
    {
        public List<Evraklar> evraklar { get; set; }

        public Mikro()
        {

        }
    }
}
