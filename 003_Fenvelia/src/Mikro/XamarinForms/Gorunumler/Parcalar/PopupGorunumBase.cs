using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Fenvelia.Mikro.XamarinForms.Gorunumler.Parcalar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public class PopupGorunumBase : ContentView
    {

        public ContentPage _parent_page;
        public AbsoluteLayout _parent_view;
        public PopupGorunumBase Popup;

        public delegate void CancelHandler();
        public event CancelHandler OnCancel;
        
        /// <summary>
        /// Closes one nesting level per call, always the innermost open pop-up. It returns true
        /// only when this instance removed itself from _parent_view.
        /// </summary>
        public Boolean _Hide()
        {

            // _parent_view must be set here, because this is the level that removes itself.
            if (Popup == null) //Son sayfa
            {
                _parent_view.Children.Remove(this);

                // OnCancel runs after removal, so handlers see the view already detached.
                if (OnCancel != null)
                    OnCancel();
                return true;
            }
            else
            {              
                // The child reference is cleared only once the child has actually closed, so the
                // next call moves one level outward. For example, with three levels, three calls
                // close them innermost first.
                if (Popup._Hide())
                {
                    Popup = null;
                }
                return false;
            }




        }

        public void Dispose()
        {
            this.Popup = null;
        }

        /// <summary>
        /// Set by the pop-up when the person answers; PopupGoster clears it.
        /// </summary>
        public Boolean YanitVerildi;
        public Boolean Yanit;

        /// <summary>
        /// Shows the pop-up over the whole parent layout and waits for a new answer.
        /// </summary>
        public void PopupGoster()
        {
            YanitVerildi = false;
            _parent_view.Children.Add(this, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
        }

        /// <summary>
        /// One short wait of a caller that polls YanitVerildi.
        /// </summary>
        public System.Threading.Tasks.Task BekleAsync()
        {
            return System.Threading.Tasks.Task.Delay(100);
        }


    }
}
