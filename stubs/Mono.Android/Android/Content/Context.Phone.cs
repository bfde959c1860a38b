// Stand-in for Android.Content.Context's services: the phone's files, settings, assets, screen and network.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string ConnectivityService = "connectivity";

        static readonly ContentResolver contentResolver = new ContentResolver();
        static readonly Android.Content.Res.Resources resources = new Android.Content.Res.Resources();
        static readonly Android.Content.Res.AssetManager assets = new Android.Content.Res.AssetManager();
        static readonly List<Intent> startedActivities = new List<Intent>();

        public virtual ContentResolver ContentResolver => contentResolver;
        public virtual Android.Content.Res.Resources Resources => resources;
        public virtual Android.Content.Res.AssetManager Assets => assets;

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            if (name == ConnectivityService) return new Android.Net.ConnectivityManager();
            return null;
        }

        /// <summary>The intents that asked Android to open another screen, newest last.</summary>
        public static IReadOnlyList<Intent> StartedActivities { get { lock (startedActivities) return startedActivities.ToArray(); } }

        public virtual void StartActivity(Intent intent)
        {
            lock (startedActivities) startedActivities.Add(intent);
        }

        // The app's granted permissions, kept as Android keeps them: one name a line in the app's data folder.
        static string PermissionsFile => Path.Combine(Android.OS.Environment.DataDirectory.AbsolutePath, "permissions");

        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission)
        {
            lock (contentResolver)
            {
                if (File.Exists(PermissionsFile) && Array.IndexOf(File.ReadAllLines(PermissionsFile), permission) >= 0)
                    return Android.Content.PM.Permission.Granted;
                return Android.Content.PM.Permission.Denied;
            }
        }

        /// <summary>The person allows the app a permission (the permission dialog or the phone's settings).</summary>
        public static void Grant(string permission)
        {
            lock (contentResolver)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(PermissionsFile));
                File.AppendAllLines(PermissionsFile, new[] { permission });
            }
        }
    }
}
