// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: shows the Xamarin.Forms application on the phone's screen.
using System.Linq;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        Application application;
        Page shown;
        bool started;

        /// <summary>The page on the screen: the top modal page, else the main page's current page.</summary>
        public Page CurrentPage
        {
            get
            {
                if (application?.MainPage == null) return null;
                var modals = application.MainPage.Navigation.ModalStack;
                Page page = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;
                while (true)
                {
                    // A navigation page's renderer shows the top of its stack (pages pushed before the
                    // navigation page was built are on the stack too).
                    if (page is NavigationPage navigation && navigation.Navigation.NavigationStack.Count > 0)
                        page = navigation.Navigation.NavigationStack[navigation.Navigation.NavigationStack.Count - 1];
                    else if (page is IPageContainer<Page> container && container.CurrentPage != null && container.CurrentPage != page)
                        page = container.CurrentPage;
                    else
                        return page;
                }
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected void LoadApplication(Application application)
        {
            Application.Current = application;
            this.application = application;
            Looper.MainLooper.Idle += ShowCurrentPage;
            new Handler(Looper.MainLooper).Post(ShowCurrentPage);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!started && application != null)
            {
                started = true;
                application.SendStart();
            }
        }

        public override void OnBackPressed()
        {
            if (application?.MainPage != null)
            {
                var navigation = application.MainPage.Navigation;
                if (navigation.ModalStack.Count > 0)
                {
                    if (!navigation.ModalStack.Last().SendBackButtonPressed())
                        navigation.PopModalAsync();
                    return;
                }
                if (application.MainPage.SendBackButtonPressed())
                    return;
            }
            base.OnBackPressed();
        }

        // What the renderer does when the page on screen changes: the old one disappears, the new one appears and gets the screen's size.
        void ShowCurrentPage()
        {
            var page = CurrentPage;
            if (page == null) return;
            // Each element on screen has its native view now (pages run what waited for that, e.g. DisplayAlert).
            for (Element e = page; e != null; e = e.Parent)
                if (e is VisualElement visual) visual.IsPlatformEnabled = true;
            EnablePlatform(page);
            if (page != shown)
            {
                shown?.SendDisappearing();
                shown = page;
                page.SendAppearing();
            }
            // The page at the root of what is on screen (the top modal page, else the main page) fills the screen.
            var modals = application.MainPage.Navigation.ModalStack;
            Page root = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage;
            var screen = Device.Info.ScaledScreenSize;
            if (root.Bounds.Size != screen)
                root.Layout(new Rectangle(0, 0, screen.Width, screen.Height));
        }

        static void EnablePlatform(Element element)
        {
            if (element is VisualElement visual && !visual.IsPlatformEnabled) visual.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)element).LogicalChildren)
                EnablePlatform(child);
        }
    }
}
