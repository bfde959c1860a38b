// Stand-in for Acr.UserDialogs.IUserDialogs: the dialogs the tree calls (toasts and the loading overlay).
using System;

namespace Acr.UserDialogs
{
    public partial interface IUserDialogs
    {
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
    }
}
