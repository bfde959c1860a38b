// Stand-in for Xamarin.Forms.Platform.Android's PopupManager: a page's DisplayAlert and DisplayActionSheet become dialogs on the phone's screen that the person answers.
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    internal static class PopupManager
    {
        static readonly object subscriber = new object();

        public static void Subscribe()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(subscriber, Page.AlertSignalName, OnAlert);
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, OnActionSheet);
        }

        static void OnAlert(Page sender, AlertArguments arguments)
        {
            var buttons = new List<string>();
            if (arguments.Accept != null) buttons.Add(arguments.Accept);
            if (arguments.Cancel != null) buttons.Add(arguments.Cancel);
            var dialog = new AlertDialog(arguments.Title, arguments.Message, buttons);
            // The answer comes back on the main thread, as Android's click listeners do.
            dialog.Clicked = button => new Handler(Looper.MainLooper).Post(() => arguments.SetResult(arguments.Accept != null && button == arguments.Accept));
            dialog.Show();
        }

        static void OnActionSheet(Page sender, ActionSheetArguments arguments)
        {
            var buttons = new List<string>(arguments.Buttons ?? new string[0]);
            if (arguments.Destruction != null) buttons.Add(arguments.Destruction);
            if (arguments.Cancel != null) buttons.Add(arguments.Cancel);
            var dialog = new AlertDialog(arguments.Title, null, buttons);
            dialog.Clicked = button => new Handler(Looper.MainLooper).Post(() => arguments.SetResult(button));
            dialog.Show();
        }
    }
}
