/*
 * Opens a named file from the Android app's assets as a stream, which the caller then owns and
 * must dispose.
 */
using Android.App;
using System.IO;
using Xamarin.Forms;
using Fenvelia.Mikro.Interface;
using mirarix.velvitra;

namespace mirarix.velvitra
{
    public class ReadAsset : IReadAsset
    {
        public Stream ReadStreamFromAsset(string filename)
        {
            return Android.App.Application.Context.Assets.Open(filename);
        }
    }
}
