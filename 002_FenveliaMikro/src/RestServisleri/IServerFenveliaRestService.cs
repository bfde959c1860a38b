using System.Collections.Generic;

namespace Fenvelia.Mikro.RestServisleri
{
    public class RestReturnString
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public string Return { get; set; }

        public RestReturnString()
        {
            this.ErrorMessage = string.Empty;
            this.Return = "";
        }
    }

    public class RestReturnStringList
    {
        public bool HasError { get; set; }
        public string ErrorMessage { get; set; }
        public List<string> ReturnList { get; set; }

        public RestReturnStringList()
        {
            this.ErrorMessage = string.Empty;
            this.ReturnList = new List<string>();
        }
    }
}
