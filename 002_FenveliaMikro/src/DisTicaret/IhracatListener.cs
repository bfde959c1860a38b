/*
 * Callback that receives the chosen Ihracat record together with a tag string.
 */
namespace Fenvelia.Mikro.DisTicaret
{
    public interface IhracatListener
    {
        void OnIhracatSelected(Ihracat ihracat, string tag);
    }
}
