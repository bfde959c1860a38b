namespace Fenvelia.Mikro.Utility
{
    /// <summary>
    /// One row of a code/text list, as the selection pop-ups show it; Selected carries the tick.
    /// </summary>
    public class GenelList
    {
        public string Kod { get; set; } = "";
        public string Text { get; set; } = "";
        public bool Selected { get; set; }

        public GenelList()
        {
        }

        public GenelList(string Kod, string Text)
        {
            this.Kod = Kod;
            this.Text = Text;
        }
    }
}
