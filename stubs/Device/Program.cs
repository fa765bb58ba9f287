// The console device (stand-in for the phone that hosts the app): loads the app assembly, starts
// the activity with [Activity(MainLauncher = true)] and runs the screen until quit. It prints the
// top screen after each command and reads commands from standard input:
//   tap <id>[#row]            tap a view (a list row's view as id#row)
//   type <id> <text>          type text into a field (replaces what is there; may be empty)
//   select <id> <item|#n>     pick a spinner item by its text or position
//   press <button text>       press a button of the open dialog
//   set <H:mm | dd.MM.yyyy>   set the open time or date picker
//   bar <home|n|icon>         tap an action-bar action
//   back                      the back key (cancels an open dialog)
//   camera <file.pgm|none>    put a grayscale PGM (P5) image in front of the camera
//   launch                    tap the app icon (on the home screen)
//   show | wait [seconds] | quit
// Usage: Device [app assembly name or path, default Freimeldeapp.Android]. The camera image can
// also be given in DEVICE_CAMERA_IMAGE. The app's data folder is $HOME/Documents (made if missing).
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Android.ConsoleDevice;

static class Program
{
    static int Main(string[] args)
    {
        string name = args.Length > 0 ? args[0] : "Freimeldeapp.Android";
        var app = name.EndsWith(".dll") ? Assembly.LoadFrom(Path.GetFullPath(name)) : Assembly.Load(name);
        string home = Environment.GetEnvironmentVariable("HOME");
        if (!string.IsNullOrEmpty(home)) Directory.CreateDirectory(Path.Combine(home, "Documents"));
        bool echo = Console.IsInputRedirected;
        int logShown = 0;
        try
        {
            Device.Start(app);
            var image = Environment.GetEnvironmentVariable("DEVICE_CAMERA_IMAGE");
            if (!string.IsNullOrEmpty(image)) Device.SetCameraImage(image);
            Device.RunUntilIdle(300, 15000);
            while (true)
            {
                var log = Device.Log;
                for (; logShown < log.Count; logShown++) Console.WriteLine("[device] " + log[logShown]);
                Console.Write(Device.ScreenText());
                Console.Write("> ");
                string line = Console.ReadLine();
                if (line == null) return 0;
                if (echo) Console.WriteLine(line);
                line = line.Trim();
                if (line == "quit") return 0;
                try { Run(line); }
                catch (DeviceException e) { Console.WriteLine("! " + e.Message); }
                catch (FormatException e) { Console.WriteLine("! " + e.Message); }
                catch (FileNotFoundException e) { Console.WriteLine("! " + e.Message); }
                catch (InvalidDataException e) { Console.WriteLine("! " + e.Message); }
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("*** the app crashed: " + e);
            return 1;
        }
    }

    static void Run(string line)
    {
        int sp = line.IndexOf(' ');
        string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
        string first = rest.Split(' ')[0], tail = rest.Length > first.Length ? rest.Substring(first.Length + 1) : "";
        switch (cmd)
        {
            case "": case "show": return;
            case "tap": Device.Tap(first); break;
            case "type": Device.Type(first, tail); break;
            case "select": Device.Select(first, tail); break;
            case "press": Device.Press(rest); break;
            case "set":
                if (rest.Contains(":")) { var t = DateTime.ParseExact(rest, "H:mm", CultureInfo.InvariantCulture); Device.SetTime(t.Hour, t.Minute); }
                else Device.SetDate(DateTime.ParseExact(rest, new[] { "dd.MM.yyyy", "d.M.yyyy", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None));
                break;
            case "bar": Device.TapBarAction(rest); break;
            case "back": Device.Back(); break;
            case "camera": Device.SetCameraImage(rest == "none" ? null : rest); break;
            case "launch": Device.Launch(); break;
            case "wait":
                int s = rest.Length > 0 ? int.Parse(rest) : 2;
                Device.RunUntil(() => false, s * 1000);
                return;
            default:
                throw new DeviceException("Commands: tap, type, select, press, set, bar, back, camera, launch, show, wait [s], quit");
        }
        Device.RunUntilIdle(300, 15000);
    }
}
