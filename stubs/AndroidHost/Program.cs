// The phone as a console: starts the app as Android does, prints its screen and takes a person's touches from standard input.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace AndroidHost
{
    public static class Program
    {
        const string Help =
            "touches: type NAME TEXT | enter NAME | tap NAME | pick NAME INDEX | row LIST INDEX | answer TEXT | scan CODE | back | show | quit";

        public static int Main(string[] args)
        {
            string data = System.Environment.GetEnvironmentVariable("ANDROIDHOST_DATA")
                ?? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "AndroidHost");
            Type activity = null;
            var pairs = new System.Collections.Generic.List<string>();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--data") data = args[i + 1];
                // The person pairs a Bluetooth device in the phone's settings: NAME=HOST:PORT (e.g. the printer stand-in).
                if (args[i] == "--pair") pairs.Add(args[i + 1]);
                // Another activity to start than the app's MainLauncher ("Namespace.Type, Assembly").
                if (args[i] == "--activity") activity = Type.GetType(args[i + 1], true);
            }

            Console.OutputEncoding = System.Text.Encoding.UTF8;
            Console.WriteLine("phone data: " + Path.GetFullPath(data));
            Console.WriteLine(Help);

            if (pairs.Count > 0)
            {
                Phone.Boot(data);
                foreach (var pair in pairs)
                {
                    int eq = pair.IndexOf('=');
                    if (eq <= 0) { Console.WriteLine("--pair NAME=HOST:PORT"); return 2; }
                    Android.Bluetooth.BluetoothAdapter.Pair(pair.Substring(0, eq), pair.Substring(eq + 1));
                }
            }

            Phone phone;
            try
            {
                phone = Phone.Start(data, activity);
            }
            catch (Exception e)
            {
                // On an uncaught exception a phone shows a has-stopped dialog and ends the
                // process. Here the message and exception text go to the console, and the host
                // returns 1.
                Console.WriteLine("Fenvelia has stopped: " + e);
                return 1;
            }

            var lines = new BlockingCollection<string>();
            var reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();

            string shown = phone.ScreenOnce();
            Console.Write(shown);
            var quiet = Stopwatch.StartNew();
            bool changed = false;
            while (true)
            {
                try
                {
                    // On Android the main looper runs its own loop. Here this console loop pumps
                    // due messages itself between commands, so the app's posted work only advances
                    // while this loop turns.
                    if (phone.MainLooper.RunDue() > 0) { quiet.Restart(); changed = true; }

                    if (changed && quiet.ElapsedMilliseconds > 300)
                    {
                        changed = false;
                        string screen = phone.Screen();
                        if (screen != shown) { shown = phone.ScreenOnce(); Console.Write(shown); }
                    }

                    if (lines.TryTake(out string command, 0))
                    {
                        Console.WriteLine("> " + command);
                        if (!Touch(phone, command.Trim())) return 0;
                        shown = phone.ScreenOnce();
                        Console.Write(shown);
                        quiet.Restart();
                        if (phone.Finished) { Console.WriteLine("(the app closed)"); return 0; }
                    }
                    else if (lines.IsCompleted)
                    {
                        phone.RunUntilIdle(300);
                        string screen = phone.Screen();
                        if (screen != shown) Console.Write(phone.ScreenOnce());
                        return 0;
                    }
                    else phone.MainLooper.WaitForWork(TimeSpan.FromMilliseconds(50));
                }
                catch (Exception e)
                {
                    Console.WriteLine("Fenvelia has stopped: " + e);
                    return 1;
                }
            }
        }

        // One touch; false to end the session.
        static bool Touch(Phone phone, string command)
        {
            string[] words = command.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return true;
            string rest = command.Length > words[0].Length ? command.Substring(words[0].Length).Trim() : "";
            try
            {
                switch (words[0])
                {
                    case "type":
                        if (words.Length < 2) throw new TouchException("type NAME TEXT");
                        phone.Type(words[1], words.Length > 2 ? words[2] : "");
                        break;
                    case "enter": phone.Enter(Arg(words, 1)); break;
                    case "tap": phone.Tap(Arg(words, 1)); break;
                    case "pick": phone.Pick(Arg(words, 1), int.Parse(Arg(words, 2))); break;
                    case "row": phone.Row(Arg(words, 1), int.Parse(Arg(words, 2))); break;
                    case "answer": phone.Answer(rest); break;
                    case "scan": phone.Scan(rest); break;
                    case "back": phone.Back(); break;
                    case "show": phone.RunUntilIdle(300); break;
                    case "quit": case "exit": return false;
                    default: Console.WriteLine(Help); break;
                }
            }
            catch (Exception e) when (e is TouchException || e is FormatException)
            {
                Console.WriteLine("(" + e.Message + ")");
            }
            return true;
        }

        static string Arg(string[] words, int index)
        {
            if (index >= words.Length) throw new TouchException("missing word " + index + "; " + Help);
            return words[index];
        }
    }
}
