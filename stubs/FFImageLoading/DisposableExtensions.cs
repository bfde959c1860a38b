// Stand-in for FFImageLoading.DisposableExtensions (Xamarin.FFImageLoading): TryDispose, which EvrakGirisiKarsilama calls on a BinaryWriter.
using System;

namespace FFImageLoading
{
    public static class DisposableExtensions
    {
        /// <summary>Disposes the object, if there is one, and swallows what disposing throws.</summary>
        public static void TryDispose(this IDisposable disposable)
        {
            try
            {
                disposable?.Dispose();
            }
            catch
            {
            }
        }
    }
}
