// Stand-in for Xamarin.CommunityToolkit.UI.Views.Popup (Xamarin.CommunityToolkit): a pop-up with a Content view; open ones stand in OpenPopups, where the host sees them and taps in them, until Dismiss.
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    public class Popup : Element
    {
        View _content;
        TaskCompletionSource<object> _result;

        /// <summary>The pop-ups on screen, the last opened last.</summary>
        public static List<Popup> OpenPopups { get; } = new List<Popup>();

        public View Content
        {
            get { return _content; }
            set
            {
                if (_content != null)
                    _content.Parent = null;
                _content = value;
                if (_content != null)
                {
                    _content.Parent = this;
                    SetInheritedBindingContext(_content, BindingContext);
                }
            }
        }

        internal Task<object> Open()
        {
            _result = new TaskCompletionSource<object>();
            OpenPopups.Add(this);
            return _result.Task;
        }

        public void Dismiss(object result)
        {
            OpenPopups.Remove(this);
            _result?.TrySetResult(result);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (_content != null)
                SetInheritedBindingContext(_content, BindingContext);
        }
    }
}
