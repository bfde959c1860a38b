// Stand-in for Android.App.Activity's life cycle and permission requests: the host plays Android's part.
namespace Android.App
{
    public partial class Activity
    {
        public bool IsFinishing { get; private set; }

        protected virtual void OnStart() { }
        protected virtual void OnResume() { }

        /// <summary>What Android does to start an activity: OnCreate, OnStart, OnResume.</summary>
        public void Launch(Android.OS.Bundle savedInstanceState)
        {
            // Android loads the app's resource table (its Resource designer class) before the first activity.
            var designer = GetType().Assembly.GetType(GetType().Namespace + ".Resource");
            if (designer != null) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(designer.TypeHandle);
            OnCreate(savedInstanceState);
            OnStart();
            OnResume();
        }

        /// <summary>Android's "back" key.</summary>
        public virtual void OnBackPressed() { Finish(); }

        public virtual void Finish() { IsFinishing = true; }

        /// <summary>Android shows its permission dialog; the person answers "Allow" or "Deny".</summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            var dialog = new AlertDialog("Permission", string.Join(", ", permissions), new[] { "Allow", "Deny" });
            dialog.Clicked = button =>
            {
                var results = new Android.Content.PM.Permission[permissions.Length];
                for (int i = 0; i < permissions.Length; i++)
                {
                    if (button == "Allow") Android.Content.Context.Grant(permissions[i]);
                    results[i] = CheckSelfPermission(permissions[i]);
                }
                OnRequestPermissionsResult(requestCode, permissions, results);
            };
            dialog.Show();
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
    }
}
