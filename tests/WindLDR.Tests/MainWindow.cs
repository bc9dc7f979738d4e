using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WindLDR.Tests
{
    // The main window as a user has it: each job runs in the test helper program WindowHost.exe (tests/WindowHost),
    // which opens the window from the tests' folder (the program's folder: its data files stand there) as
    // MainForm.Main does after the licence check, then calls the job, a static method here taking the window, on
    // the window's thread.
    [CollectionDefinition(MainWindow.Collection, DisableParallelization = true)]
    public class MainWindowCollection
    {
    }

    public static class MainWindow
    {
        // The collection of the window's tests: they run alone, after the tests run side by side, some of which write
        // data files of their own into the program's folder (ConfigurationData), which the window reads.
        public const string Collection = "Main window";

        // Runs the job in a window of its own, with a user's application data folder of its own, new (the start makes the
        // preference files from the defaults the program ships) but for the panel editor's network adapter; fails on the
        // job's exception or any the window's thread raised.
        public static string Run(Action<WINDLDR.MainForm> job, bool panelEditor = false, bool again = true)
        {
            string folder = Path.GetDirectoryName(typeof(MainWindow).Assembly.Location);
            // The data files the program ships, as shipped (tests that write their own leave them changed).
            string shipped = Path.Combine(folder, "..", "..", "..", "..", "..", "004_WindLDR", "ConfigurationData");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                File.Copy(file, Path.Combine(folder, "ConfigurationData", file.Substring(shipped.Length + 1)), true);
            }
            string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string preferences = Directory.CreateDirectory(Path.Combine(home, "Talvinia", "WindOINV.NET")).FullName;
            // The panel editor's: the network adapter the user chose in its communication settings (it lists the
            // adapters through WMI, which Mono lacks; with none chosen, each new project asks WMI for a default one).
            if (panelEditor)
            {
                File.WriteAllText(Path.Combine(preferences, "NV4PREFERENCES.INI"), "[COMMUNICATIONSETTINGS]\r\nNetworkAdapter=lo\r\n");
            }
            var start = new ProcessStartInfo("mono", "--debug WindowHost.exe " + job.Method.DeclaringType.FullName + "." + job.Method.Name + (panelEditor ? " AOU" : ""))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = home;
            // A temporary folder of its own too: the program keeps its projects' working folders and its error log there.
            start.EnvironmentVariables["TMPDIR"] = home;
            // And a public folder (the panel editor's public preferences), which Windows names in Public.
            start.EnvironmentVariables["Public"] = home;
            if (panelEditor)
            {
                // The panel screen editor refuses the UTF-8 code page (its load says so and ends): a Western one.
                start.EnvironmentVariables["LC_ALL"] = "C";
            }
            using (Process host = Process.Start(start))
            {
                var error = host.StandardError.ReadToEndAsync();
                var output = host.StandardOutput.ReadToEndAsync();
                // A window left waiting on a box nobody answers ends the job, after five minutes: a loaded machine may run
                // the longest jobs, under a minute on an idle one, for more than two.
                bool waiting = !host.WaitForExit(300000);
                if (waiting)
                {
                    host.Kill();
                }
                host.WaitForExit();
                // Mono's libgdiplus at times frees a font family twice as the finalizer thread deletes fonts (a native
                // crash in GdipDeleteFont, outside the program's code): the job then runs once more in a new window.
                if (host.ExitCode != 0 && again && (output.Result + error.Result).Contains("GdipDeleteFont"))
                {
                    return Run(job, panelEditor, false);
                }
                // What the job printed, but for the lines Mono's WCF listener prints as it polls and libgdiplus as it draws.
                string printed = string.Join("\n", (output.Result + error.Result).Split('\n')
                    .Where(line => !line.Contains("NamedPipeChannelListener.OnAcceptChannel") && !line.Contains("NOT IMPLEMENTED YET")));
                Assert.True(host.ExitCode == 0, (waiting ? "Still running after five minutes, ended.\n" : "") + printed);
                return output.Result;
            }
        }

        // Acts on the next dialog of type T once it is shown (the commands show theirs modally), after the tick
        // that found it, so that later ticks can answer the message boxes it raises with answer.
        public static void WhenShown<T>(Action<T> act, DialogResult answer = DialogResult.Yes) where T : Form
        {
            bool done = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form[] shown = Application.OpenForms.Cast<Form>().Where(form => form.Visible && form.Modal).ToArray();
                if (done && !shown.OfType<T>().Any())
                {
                    timer.Stop();
                }
                else if (!done && shown.OfType<T>().Any())
                {
                    done = true;
                    T dialog = shown.OfType<T>().First();
                    dialog.BeginInvoke(new Action(() => act(dialog)));
                }
                else if (done && !(shown.Last() is T))
                {
                    shown.Last().DialogResult = answer;
                }
            };
            timer.Start();
        }

        // The next message box shown, read (Mono's box draws its text itself) and closed with OK as a user closes it.
        public static void ReadMessageBox(Action<string> read)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box != null)
                {
                    timer.Stop();
                    read((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        // Acts once on the next dialog of type T, answering nothing else: the dialogs it opens answer their own boxes.
        public static void Once<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    dialog.BeginInvoke(new Action(() => act(dialog)));
                }
            };
            timer.Start();
        }
    }
}
