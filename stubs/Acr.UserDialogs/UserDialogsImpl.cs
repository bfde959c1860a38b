// Stand-in for Acr.UserDialogs' Android UserDialogsImpl: shows toasts and the loading overlay on the phone's screen (the host prints them).
using System;
using System.Collections.Generic;

namespace Acr.UserDialogs
{
    public partial class UserDialogsImpl : IUserDialogs
    {
        readonly List<string> toasts = new List<string>();
        string loading;

        /// <summary>Every toast shown so far, oldest first.</summary>
        public IReadOnlyList<string> Toasts { get { lock (toasts) return toasts.ToArray(); } }

        /// <summary>The loading overlay's text while it is shown, else null.</summary>
        public string Loading => loading;

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            lock (toasts) toasts.Add(title);
            return new Dismiss();
        }

        public void ShowLoading(string title = null, MaskType? maskType = null) { loading = title ?? ""; }

        public void HideLoading() { loading = null; }

        sealed class Dismiss : IDisposable
        {
            public void Dispose() { }
        }
    }
}
