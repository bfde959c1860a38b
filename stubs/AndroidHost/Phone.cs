// The phone: its storage folders, Android's start of the app (MainActivity), the screen as text and a person's touches.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.OS;
using Xamarin.Forms;

namespace AndroidHost
{
    public class Phone
    {
        /// <summary>The app on this phone: its assembly, where Android's manifest finds the activity marked MainLauncher.</summary>
        public const string AppAssembly = "mirarix.velvitra";

        public Xamarin.Forms.Platform.Android.FormsAppCompatActivity Activity { get; private set; }

        int toastsShown;

        /// <summary>How long a touch waits for its control or dialog to come on the screen.</summary>
        public TimeSpan TouchWait { get; set; } = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Lays out the phone's storage under one folder, as Android does for an app: HOME (and XDG_DOCUMENTS_DIR, which .NET
        /// reads for Environment.SpecialFolder.Personal) is the app's files folder, ANDROID_DATA its data folder, EXTERNAL_STORAGE the shared one.
        /// </summary>
        public static void Boot(string dataFolder)
        {
            dataFolder = Path.GetFullPath(dataFolder);
            string data = Path.Combine(dataFolder, "data");
            string files = Path.Combine(data, "files");
            string sdcard = Path.Combine(dataFolder, "sdcard");
            Directory.CreateDirectory(files);
            Directory.CreateDirectory(Path.Combine(sdcard, "Pictures"));
            Directory.CreateDirectory(Path.Combine(sdcard, "Download"));
            System.Environment.SetEnvironmentVariable("HOME", files);
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", files);
            System.Environment.SetEnvironmentVariable("ANDROID_DATA", data);
            System.Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", sdcard);
            // Android's runtime carries the legacy code pages (857 ...) that the printers use.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>Android starts the app: the calling thread becomes its main thread; MainActivity is created and launched.</summary>
        public static Phone Start(string dataFolder, Type activity = null)
        {
            activity = activity ?? MainLauncher(Assembly.Load(AppAssembly));
            Boot(dataFolder);
            // A new start of the app: what an earlier run left on the screen is gone.
            foreach (var dialog in Android.App.AlertDialog.Showing) dialog.Dismiss();
            // On Android the system prepares the main looper before the app's code runs, and
            // calling this again there throws because it is already prepared. Here the host
            // prepares it itself at each start.
            Looper.PrepareMainLooper();
            // In Xamarin.Android, Application.Context is read-only and filled in by the runtime.
            // Here the host sets a fresh application object.
            Android.App.Application.Context = new Android.App.Application();
            // Android builds the activity itself from its manifest entry. Here it is made by
            // reflection through its parameterless constructor, and only a FormsAppCompatActivity
            // subclass passes the cast.
            var phone = new Phone { Activity = (Xamarin.Forms.Platform.Android.FormsAppCompatActivity)Activator.CreateInstance(activity) };
            phone.Activity.Launch(null);
            phone.RunUntilIdle();
            return phone;
        }

        /// <summary>
        /// Android finds the launcher activity through the manifest's MAIN/LAUNCHER intent filter,
        /// which MainLauncher = true produces at build time. Here the assembly's types are scanned
        /// for the attribute at run time, and the first one found is taken.
        /// </summary>
        static Type MainLauncher(Assembly app)
        {
            foreach (var type in app.GetTypes())
                if (type.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true) return type;
            throw new InvalidOperationException(app.GetName().Name + " has no activity marked MainLauncher");
        }

        public Looper MainLooper => Looper.MainLooper;

        // A touch is a message on the main thread: after it the renderer shows what it changed (the looper's idle work), even when it posted nothing.
        public void RunUntilIdle(int quietMillis = 150) { new Handler(Looper.MainLooper).Post(() => { }); Looper.MainLooper.RunUntilIdle(quietMillis); }

        /// <summary>The page on the screen.</summary>
        public Page Page => Activity.CurrentPage;

        public IReadOnlyList<Android.App.AlertDialog> Dialogs => Android.App.AlertDialog.Showing;

        public Acr.UserDialogs.UserDialogsImpl UserDialogs => Acr.UserDialogs.UserDialogs.Instance as Acr.UserDialogs.UserDialogsImpl;

        // ---- finding what is on the screen ----

        /// <summary>The visible elements of the page, each with its x:Name (or the field name that holds it) or null.</summary>
        public List<(Element element, string name)> Elements()
        {
            var list = new List<(Element, string)>();
            var names = new Dictionary<Element, string>();
            if (Page != null) Walk(Page, names, list);
            return list;
        }

        static void Walk(Element element, Dictionary<Element, string> names, List<(Element, string)> list)
        {
            if (element is VisualElement visual && !visual.IsVisible) return;
            AddNames(element, names);
            names.TryGetValue(element, out string name);
            list.Add((element, name));
            if (element is Page page)
                foreach (var item in page.ToolbarItems)
                {
                    AddNames(item, names);
                    names.TryGetValue(item, out string itemName);
                    list.Add((item, itemName));
                }
            if (element is ListView || element is CollectionView) return;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child, names, list);
        }

        // XAML keeps each x:Name in a field of the class that the XAML builds; code-built pages keep their views in fields too.
        static void AddNames(Element element, Dictionary<Element, string> names)
        {
            for (var type = element.GetType(); type != null && type.Assembly != typeof(Element).Assembly; type = type.BaseType)
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!typeof(Element).IsAssignableFrom(field.FieldType)) continue;
                    if (field.GetValue(element) is Element value && !names.ContainsKey(value) && value != element)
                        names[value] = field.Name;
                }
        }

        /// <summary>
        /// The visible element of that name on top (a pop-up over the page draws over the page's own control of
        /// the same name: the later in the tree, the higher); throws when there is none.
        /// </summary>
        public Element Find(string name)
        {
            Element found = null;
            // What a person means to touch may still be on its way (a page opening, a list loading): wait for it a while.
            Looper.MainLooper.RunUntil(() => (found = Elements().LastOrDefault(e => e.name == name).element) != null, TouchWait);
            if (found != null) return found;
            throw new TouchException("nothing named \"" + name + "\" on the screen (" + (Page?.GetType().Name ?? "no page") + ")");
        }

        public T Find<T>(string name) where T : Element
        {
            var element = Find(name);
            return element as T ?? throw new TouchException(name + " is a " + element.GetType().Name + ", not a " + typeof(T).Name);
        }

        /// <summary>Whether a visible element of that name is on the screen.</summary>
        public bool Shows(string name) { return Elements().Any(e => e.name == name); }


        // ---- the screen as text ----

        public string Screen()
        {
            var text = new StringBuilder();
            var page = Page;
            if (page == null) return "(no page)\n";
            text.AppendLine("== " + page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title) + " ==");
            foreach (var (element, name) in Elements())
            {
                string line = Describe(element, name ?? "-");
                if (line != null) text.AppendLine("  " + line);
                if (element is ListView list)
                {
                    var rows = Rows(list);
                    for (int i = 0; i < rows.Count; i++) text.AppendLine("    [" + i + "] " + rows[i]);
                }
                if (element is CollectionView collection)
                {
                    var rows = Rows(collection);
                    for (int i = 0; i < rows.Count; i++) text.AppendLine("    [" + i + "] " + rows[i]);
                }
            }
            var dialogs = UserDialogs;
            if (dialogs?.Loading != null) text.AppendLine("  (loading) " + dialogs.Loading);
            if (dialogs != null)
            {
                var toasts = dialogs.Toasts;
                for (int i = toastsShown; i < toasts.Count; i++) text.AppendLine("  (toast) " + toasts[i]);
            }
            foreach (var dialog in Dialogs) text.AppendLine("  (dialog) " + dialog);
            return text.ToString();
        }

        /// <summary>The screen, with the toasts that came since the last call.</summary>
        public string ScreenOnce()
        {
            string screen = Screen();
            toastsShown = UserDialogs?.Toasts.Count ?? 0;
            return screen;
        }

        static string Quote(string text) { return "\"" + text + "\""; }

        static string Describe(Element element, string name)
        {
            string disabled = element is VisualElement v && !v.IsEnabled ? " (disabled)" : "";
            switch (element)
            {
                case Label label: return "label " + name + ": " + Quote(label.FormattedText?.ToString() ?? label.Text);
                case Button button: return "button " + name + ": " + Quote(button.Text) + disabled;
                case ImageButton _: return "button " + name + disabled;
                case Entry entry: return "entry " + name + ": " + Quote(entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text) + (string.IsNullOrEmpty(entry.Placeholder) ? "" : " (" + entry.Placeholder + ")") + disabled;
                case Editor editor: return "editor " + name + ": " + Quote(editor.Text) + disabled;
                case SearchBar search: return "search " + name + ": " + Quote(search.Text) + disabled;
                case Picker picker:
                    return "picker " + name + (string.IsNullOrEmpty(picker.Title) ? "" : " " + Quote(picker.Title)) + ": " +
                        (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? "[" + picker.SelectedIndex + "] " + picker.Items[picker.SelectedIndex] : "(none)") +
                        "  items: " + string.Join(" | ", picker.Items.Select((item, i) => i + ":" + item)) + disabled;
                case DatePicker date: return "date " + name + ": " + date.Date.ToString("yyyy-MM-dd") + disabled;
                case TimePicker time: return "time " + name + ": " + time.Time + disabled;
                case Switch toggle: return "switch " + name + ": " + (toggle.IsToggled ? "on" : "off") + disabled;
                case CheckBox check: return "check " + name + ": " + (check.IsChecked ? "on" : "off") + disabled;
                case ActivityIndicator busy: return busy.IsRunning ? "busy " + name : null;
                case ListView list: return "list " + name + ": " + Rows(list).Count + " rows";
                case CollectionView collection: return "list " + name + ": " + Rows(collection).Count + " rows";
                case ToolbarItem item: return "toolbar " + name + ": " + Quote(item.Text);
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && name != "-": return "tappable " + name;
                case Image _ when name != "-": return "image " + name;
                default: return null;
            }
        }

        /// <summary>The rows of a list as the phone draws them: each row's texts.</summary>
        public static List<string> Rows(ListView list)
        {
            var rows = new List<string>();
            foreach (var (cell, _, _) in Cells(list)) rows.Add(CellText(cell));
            return rows;
        }

        public static List<string> Rows(CollectionView collection)
        {
            var rows = new List<string>();
            if (collection.ItemsSource == null) return rows;
            foreach (var item in collection.ItemsSource)
            {
                var template = collection.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, collection) : collection.ItemTemplate;
                if (template == null) { rows.Add(item?.ToString()); continue; }
                var content = template.CreateContent();
                var view = content as View ?? (content as ViewCell)?.View;
                if (view == null) { rows.Add(item?.ToString()); continue; }
                view.BindingContext = item;
                rows.Add(Texts(view));
            }
            return rows;
        }

        // Each row's cell with its group and place in the group (group -1 when the list has no groups).
        static List<(Cell cell, int group, int index)> Cells(ListView list)
        {
            var cells = new List<(Cell, int, int)>();
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (int i = 0; i < templated.Count; i++) cells.Add((templated[i], -1, i));
                return cells;
            }
            for (int g = 0; g < templated.Count; g++)
            {
                var group = templated.GetGroup(g);
                for (int i = 0; i < group.Count; i++) cells.Add((group[i], g, i));
            }
            return cells;
        }

        static string CellText(Cell cell)
        {
            switch (cell)
            {
                case TextCell text: return text.Text + (string.IsNullOrEmpty(text.Detail) ? "" : " | " + text.Detail);
                case ViewCell view: return view.View == null ? "" : Texts(view.View);
                default: return cell?.ToString();
            }
        }

        static string Texts(Element root)
        {
            var texts = new List<string>();
            void Collect(Element e)
            {
                if (e is VisualElement v && !v.IsVisible) return;
                if (e is Label l && !string.IsNullOrEmpty(l.FormattedText?.ToString() ?? l.Text)) texts.Add(l.FormattedText?.ToString() ?? l.Text);
                if (e is Button b && !string.IsNullOrEmpty(b.Text)) texts.Add("[" + b.Text + "]");
                foreach (var child in ((IElementController)e).LogicalChildren) Collect(child);
            }
            Collect(root);
            return string.Join(" | ", texts);
        }

        // ---- touches ----

        public void Tap(string name)
        {
            var element = Find(name);
            if (element is VisualElement visual && !visual.IsEnabled)
                throw new TouchException(name + " is disabled");
            switch (element)
            {
                case Button _:
                case ImageButton _:
                    // On a phone the Android button renderer calls these from its native touch and
                    // click listeners. Here they are called straight on the Forms element, so no
                    // native view or touch event takes part.
                    var button = (IButtonController)element;
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    break;
                case Switch toggle: toggle.IsToggled = !toggle.IsToggled; break;
                case CheckBox check: check.IsChecked = !check.IsChecked; break;
                case MenuItem item: ((IMenuItemController)item).Activate(); break;
                case View view when view.GestureRecognizers.OfType<TapGestureRecognizer>().Any():
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) tap.SendTapped(view);
                    break;
                default: throw new TouchException(name + " (" + element.GetType().Name + ") does not take a tap");
            }
            RunUntilIdle();
        }

        public void Type(string name, string text)
        {
            var element = Find(name);
            switch (element)
            {
                case Entry entry: entry.Text = text; break;
                case Editor editor: editor.Text = text; break;
                case SearchBar search: search.Text = text; break;
                default: throw new TouchException(name + " (" + element.GetType().Name + ") takes no text");
            }
            RunUntilIdle();
        }

        /// <summary>The keyboard's action key (Done / Search) on that field.</summary>
        public void Enter(string name)
        {
            var element = Find(name);
            switch (element)
            {
                case Entry entry: ((IEntryController)entry).SendCompleted(); break;
                case Editor editor: ((IEditorController)editor).SendCompleted(); break;
                case SearchBar search: ((ISearchBarController)search).OnSearchButtonPressed(); break;
                default: throw new TouchException(name + " (" + element.GetType().Name + ") has no keyboard");
            }
            RunUntilIdle();
        }

        public void Pick(string name, int index)
        {
            var picker = Find<Picker>(name);
            if (index < 0 || index >= picker.Items.Count)
                throw new TouchException(name + " has " + picker.Items.Count + " items");
            picker.SelectedIndex = index;
            RunUntilIdle();
        }

        public void Row(string name, int index)
        {
            var element = Find(name);
            if (element is ListView list)
            {
                var cells = Cells(list);
                if (index < 0 || index >= cells.Count) throw new TouchException(name + " has " + cells.Count + " rows");
                var (cell, group, inGroup) = cells[index];
                if (group < 0) list.NotifyRowTapped(inGroup, cell);
                else list.NotifyRowTapped(group, inGroup, cell);
            }
            else if (element is CollectionView collection)
            {
                var items = collection.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
                if (index < 0 || index >= items.Count) throw new TouchException(name + " has " + items.Count + " rows");
                collection.SelectedItem = items[index];
            }
            else throw new TouchException(name + " (" + element.GetType().Name + ") has no rows");
            RunUntilIdle();
        }

        /// <summary>Taps the button of that text on the dialog on top.</summary>
        public void Answer(string text)
        {
            Looper.MainLooper.RunUntil(() => Dialogs.Count > 0, TouchWait);
            var dialogs = Dialogs;
            if (dialogs.Count == 0) throw new TouchException("no dialog on the screen");
            var dialog = dialogs[dialogs.Count - 1];
            if (!dialog.Buttons.Contains(text)) throw new TouchException("the dialog has no button \"" + text + "\": " + dialog);
            dialog.Click(text);
            RunUntilIdle();
        }

        /// <summary>The camera reads a code: every camera stand-in that is loaded (a static Scan(string)) gets it.</summary>
        public void Scan(string code)
        {
            int cameras = 0;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly == typeof(Phone).Assembly || assembly.IsDynamic) continue;
                Type[] types;
                try { types = assembly.GetExportedTypes(); } catch { continue; }
                foreach (var type in types)
                {
                    if (!type.Name.Contains("Scanner") && !type.Name.Contains("Picker")) continue;
                    var scan = type.GetMethod("Scan", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
                    if (scan == null) continue;
                    scan.Invoke(null, new object[] { code });
                    cameras++;
                }
            }
            if (cameras == 0) throw new TouchException("no camera is open");
            RunUntilIdle();
        }

        /// <summary>Android's back key.</summary>
        public void Back()
        {
            // On a phone the back key first goes through key dispatch (DispatchKeyEvent,
            // OnKeyDown/OnKeyUp) before OnBackPressed runs. Here OnBackPressed is called directly,
            // so key handlers on the activity or its views never see the key.
            Activity.OnBackPressed();
            RunUntilIdle();
        }

        public bool Finished => Activity.IsFinishing;
    }
}
