// Stand-in for Acr.UserDialogs.UserDialogs: the entry point; Init ties the dialogs to the app's activity.
namespace Acr.UserDialogs
{
    public static partial class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();

        public static void Init(Android.App.Activity activity)
        {
            Instance = new UserDialogsImpl();
        }
    }
}
