/*
 * Options for the return request picker: a tag, a custom title, width and height as 0–100
 * percentages, multi-select and a starting search text.
 */
namespace Fenvelia.Mikro.IadeTalepleri
{
    /// <summary>
    /// Options of the return request choice (IadeTalepEvrakSecimi).
    /// </summary>
    public class IadeTalepEvrakSecimiSettings
    {
        public string Tag { get; set; }
        public string BaslikOzel { get; set; }
        public double GenislikYuzdesi { get; set; } //0-100 arası
        public double YukseklikYuzdesi { get; set; } //0-100 arası
        public bool MultiSelect { get; set; }
        public string SearchString { get; set; }

        public IadeTalepEvrakSecimiSettings()
        {
            Tag = "";
            BaslikOzel = "";
            SearchString = "";
            // Both sizes start at 95, and MultiSelect starts as false.
            GenislikYuzdesi = 95;
            YukseklikYuzdesi = 95;
        }
    }
}
