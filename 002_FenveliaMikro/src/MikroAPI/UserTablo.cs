/*
 * Carries one settable aciklama string, which stays null until assigned.
 */
namespace Fenvelia.Mikro.MikroAPI
{
    public class UserTablo
    {
        public string aciklama { get; set; }


        public UserTablo()
        {

        }
    }
}
