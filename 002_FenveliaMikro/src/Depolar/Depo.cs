/*
 * Holds one warehouse row; both constructors leave dep_adi as "", and Depo(int) chains to the
 * parameterless one before it sets the number.
 */
namespace Fenvelia.Mikro.Depolar
{
    /// <summary>
    /// DEPOLAR - Depo kaydi
    /// </summary>
    public class Depo
    {
        public int dep_no { get; set; }
        public string dep_adi { get; set; }
        public int dep_firmano { get; set; }
        public int dep_subeno { get; set; }
        public int dep_tipi { get; set; }

        public Depo()
        {
            dep_adi = "";
        }

        public Depo(int dep_no) : this()
        {
            this.dep_no = dep_no;
        }
    }
}
