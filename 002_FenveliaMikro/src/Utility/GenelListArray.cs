using System.Collections.Generic;

namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// A code/text list handed back as one object.
    /// </summary>
    public class GenelListArray
    {
        public List<GenelList> genel_list { get; set; } = new List<GenelList>();
    }
}
