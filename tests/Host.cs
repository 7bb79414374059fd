using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using PelsaTor.Presentation;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A machine for one test: a host folder that the native stand-in reads (DCP_HOST_ROOT) and
    /// a clean registry, with the program's caches of both emptied.
    /// </summary>
    internal sealed class Host : IDisposable
    {
        /// <summary>
        /// A new folder per Host, so files written by one test are never seen by the next.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "dcp-host-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Computed once, when Host is first used; every test shares the same repository root.
        /// </summary>
        public static readonly string Repo = FindRepo();

        public Host()
        {
            // Window appends to dcp/windows, and File.AppendAllText needs this folder to exist
            // already.
            Directory.CreateDirectory(Path.Combine(this.Root, "dcp"));
            // The variable is process-wide, which is why the assembly turns off test
            // parallelization.
            Environment.SetEnvironmentVariable("DCP_HOST_ROOT", this.Root);
            foreach (string key in new[] { @"Software\Torritix", @"Software\Microsoft", @"SYSTEM" })
            {
                // Passing false makes a missing key no error, so this also works on a registry
                // that is already empty.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
                Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
            // Emptying the cached list makes the next SupportedDevices use read its source again.
            SetStatic(typeof(SupportedDevices), "_devices", null);
            SetNetworkMonitor(null);
        }

        /// <summary>
        /// Empties NetworkMonitor's instance, so the next one reads the adapters again.
        /// </summary>
        public static void SetNetworkMonitor(object instance)
        {
            // If the type is renamed, GetType returns null and SetStatic throws
            // NullReferenceException.
            SetStatic(typeof(FormMain).Assembly.GetType("PelsaTor.Presentation.NetworkMonitor"), "_instance", instance);
        }

        public Host Write(string relative, string text)
        {
            string path = Path.Combine(this.Root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text + "\n");
            return this;
        }

        public string Read(string relative)
        {
            string path = Path.Combine(this.Root, relative);
            // A file the program never wrote reads as empty, so callers can test Contains without
            // checking for the file first.
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        /// <summary>
        /// A battery at <paramref name="capacity"/> percent; on battery it lasts energy/power hours.
        /// </summary>
        public Host Battery(int capacity, string status, bool online, long energy = 0, long power = 0)
        {
            this.Write("sys/class/power_supply/AC/type", "Mains").Write("sys/class/power_supply/AC/online", online ? "1" : "0");
            this.Write("sys/class/power_supply/BAT0/type", "Battery").Write("sys/class/power_supply/BAT0/capacity", capacity.ToString());
            this.Write("sys/class/power_supply/BAT0/status", status);
            // Without power the energy files are left out, so no remaining time can be worked out.
            // For example, 30000000 / 12000000 gives 2.5 hours.
            if (power > 0)
            {
                this.Write("sys/class/power_supply/BAT0/energy_now", energy.ToString()).Write("sys/class/power_supply/BAT0/power_now", power.ToString());
            }
            return this;
        }

        /// <summary>
        /// A window of another program, as the program stand-ins add it.
        /// </summary>
        public Host Window(int handle, string className, string title)
        {
            // One tab-separated line per window; handle, class and title must hold no tab or
            // newline.
            File.AppendAllText(Path.Combine(this.Root, "dcp/windows"), handle + "\t" + className + "\t" + title + "\n");
            return this;
        }

        /// <summary>
        /// Shows the control in a form, so that its children's Visible reads true where they show.
        /// </summary>
        public static Form Show(Control page)
        {
            Form form = new Form();
            form.Controls.Add(page);
            form.Show();
            return form;
        }

        public static RegistryKey Key(string path)
        {
            return Registry.LocalMachine.CreateSubKey(path);
        }

        public static string Launcher(string name)
        {
            return Path.Combine(Repo, "stubs", "bin", name);
        }

        public void Dispose()
        {
            Directory.Delete(this.Root, true);
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // The tests must run below the folder holding the solution file. At the drive root
            // GetDirectoryName returns null, and Path.Combine then throws inside Host's type
            // initializer.
            while (!File.Exists(Path.Combine(dir, "Torritix.ControlPoint.slnx")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }

        public static T Get<T>(object owner, string field)
        {
            // GetField does not return private fields declared on base types, so each level is
            // searched in turn.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                {
                    return (T)info.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        public static string Text(object owner, string field)
        {
            return Get<Control>(owner, field).Text;
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // Unlike Get, this searches only the runtime type. Overloads raise
            // AmbiguousMatchException, and exceptions from the method arrive wrapped in
            // TargetInvocationException.
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        private static void SetStatic(Type type, string field, object value)
        {
            // Only non-public static fields are found; a public one would give null and throw
            // here.
            type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }

        /// <summary>
        /// Runs <paramref name="action"/> and closes each message box it shows, returning their
        /// texts.
        /// </summary>
        public static List<string> ClosingMessageBoxes(Action action)
        {
            List<string> texts = new List<string>();
            bool running = true;
            // A Forms timer ticks only while messages are pumped, so it fires inside the modal
            // loop of a message box that action shows.
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    // Under Mono a tick can still arrive after the timer is disposed; it must not
                    // close a later helper's message box.
                    if (!running)
                    {
                        return;
                    }
                    // Closing a form removes it from OpenForms, so the forms are copied before any
                    // is closed.
                    List<Form> forms = new List<Form>();
                    foreach (Form form in Application.OpenForms)
                    {
                        forms.Add(form);
                    }
                    foreach (Form form in forms)
                    {
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(form));
                            // Setting DialogResult ends the modal loop, so the box returns OK to
                            // the code under test.
                            form.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                finally
                {
                    // In finally, so that an exception from action also stops later ticks.
                    running = false;
                }
            }
            return texts;
        }
    }
}
