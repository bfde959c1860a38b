/*
 * Outermost object: Root holds Mikro, which holds the Evraklar list.
 */
namespace Fenvelia.Mikro.MikroAPI
{
    public class Root
    {
        public Mikro Mikro { get; set; }

        public Root()
        {

        }
    }
}
