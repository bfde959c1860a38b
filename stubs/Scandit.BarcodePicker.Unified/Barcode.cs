// Stand-in for Scandit.BarcodePicker.Unified.Barcode: one code read, with its text.
namespace Scandit.BarcodePicker.Unified
{
    public class Barcode
    {
        public string Data { get; }

        internal Barcode (string data)
        {
            Data = data;
        }
    }
}
