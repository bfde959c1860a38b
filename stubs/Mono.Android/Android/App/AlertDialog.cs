// Stand-in for Android.App.AlertDialog: a dialog on the phone's screen; the person (host or test) clicks one of its buttons.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.App
{
    public partial class AlertDialog
    {
        static readonly List<AlertDialog> showing = new List<AlertDialog>();

        public string Title { get; }
        public string Message { get; }
        public IReadOnlyList<string> Buttons { get; }
        public Action<string> Clicked { get; set; }

        public AlertDialog(string title, string message, IEnumerable<string> buttons)
        {
            Title = title;
            Message = message;
            Buttons = new List<string>(buttons);
        }

        /// <summary>The dialogs on screen, oldest first.</summary>
        public static IReadOnlyList<AlertDialog> Showing { get { lock (showing) return showing.ToArray(); } }

        public void Show() { lock (showing) showing.Add(this); }

        public void Dismiss() { lock (showing) showing.Remove(this); }

        /// <summary>The person taps the button with this text.</summary>
        public void Click(string button)
        {
            if (!Buttons.Contains(button))
                throw new ArgumentException("no button \"" + button + "\" on the dialog; it has: " + string.Join(", ", Buttons));
            Dismiss();
            Clicked?.Invoke(button);
        }

        public override string ToString()
        {
            return "[" + Title + "] " + Message + "  (" + string.Join(" | ", Buttons) + ")";
        }
    }
}
