// Stand-in for ZXing.Net.Mobile.Forms.ZXingBarcodeImageView (ZXing.Net.Mobile.Forms): an image of BarcodeValue in BarcodeFormat, drawn by the real ZXing.Net writer.
using System.IO;
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: Redraw);

        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), string.Empty, propertyChanged: Redraw);

        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), new EncodingOptions { Width = 300, Height = 300 }, propertyChanged: Redraw);

        public BarcodeFormat BarcodeFormat
        {
            get { return (BarcodeFormat)GetValue(BarcodeFormatProperty); }
            set { SetValue(BarcodeFormatProperty, value); }
        }

        public string BarcodeValue
        {
            get { return (string)GetValue(BarcodeValueProperty); }
            set { SetValue(BarcodeValueProperty, value); }
        }

        public EncodingOptions BarcodeOptions
        {
            get { return (EncodingOptions)GetValue(BarcodeOptionsProperty); }
            set { SetValue(BarcodeOptionsProperty, value); }
        }

        static void Redraw(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ZXingBarcodeImageView)bindable;
            if (string.IsNullOrEmpty(view.BarcodeValue))
            {
                view.Source = null;
                return;
            }
            var writer = new BarcodeWriterPixelData { Format = view.BarcodeFormat, Options = view.BarcodeOptions };
            byte[] bitmap = ToBmp(writer.Write(view.BarcodeValue));
            // This stub draws the image in the shared view as a BMP stream; the real view leaves
            // drawing to each platform's renderer.
            view.Source = ImageSource.FromStream(() => new MemoryStream(bitmap));
        }

        /// <summary>The writer's 32-bit BGRA pixels as a top-down BMP file.</summary>
        static byte[] ToBmp(ZXing.Rendering.PixelData pixels)
        {
            var bmp = new MemoryStream();
            var w = new BinaryWriter(bmp);
            w.Write((byte)'B'); w.Write((byte)'M');
            w.Write(54 + pixels.Pixels.Length); w.Write(0); w.Write(54);
            w.Write(40); w.Write(pixels.Width); w.Write(-pixels.Height);
            w.Write((short)1); w.Write((short)32); w.Write(0); w.Write(pixels.Pixels.Length);
            w.Write(2835); w.Write(2835); w.Write(0); w.Write(0);
            w.Write(pixels.Pixels);
            w.Flush();
            return bmp.ToArray();
        }
    }
}
