using System.Collections.Generic;

namespace Fenvelia.Mikro.RestServisleri
{
    /// <summary>The rows of one table from the company service, one value per asked column, in that order.</summary>
    public class RestReturnTabloVerileri
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; } = string.Empty;
        public List<object[]> Satirlar { get; set; } = new List<object[]>();
    }
}
