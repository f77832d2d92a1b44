/*
 * Sets up and tears down an isolated environment for each test of the installer form. The
 * constructor refuses to run unless the registry and home folder are redirected, then clears the
 * keys the form reads and writes. Register copies the stubs/simulator tree into a per-instance
 * temporary folder and points the matching simulator key at it. Open shows a form and pumps its
 * messages until its start-up work ends, while Grant, Get and Call reach the form's private
 * members through reflection. Dispose closes the form, clears the same keys again and deletes the
 * temporary folder.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using t7Immersion_Installer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace t7Immersion_Installer.Tests
{
    /// <summary>
    /// Opens the installer's form as the program does, with stand-in simulators copied from
    /// stubs/simulator and registered where the form looks for them, and reaches the form's
    /// private members. The registry must be the test command's own (MONO_REGISTRY_PATH).
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        /// <summary>
        /// Covers private instance and static members, so Get and Call can reach both kinds of the
        /// form's fields and methods.
        /// </summary>
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Kept in the same order as Simulators: Register looks a name up there and uses that index
        /// here.
        /// </summary>
        private static readonly string[] SimulatorKeys = {
            @"SOFTWARE\Microsoft\Microsoft Games\Flight Simulator\10.0",
            @"SOFTWARE\Microsoft\Microsoft Games\Flight Simulator - Steam Edition\10.0",
            @"SOFTWARE\Lockheed Martin\Prepar3D v2" };
        private static readonly string[] Simulators = { "FSX", "FSXSE", "P3D" };

        /// <summary>
        /// A fresh folder per harness under the temp path, holding one copied tree per registered
        /// simulator; the GUID keeps runs apart.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "installer-test-" + Guid.NewGuid().ToString("N"));

        public Form1 Form { get; private set; }

        public Harness()
        {
            // Both checks guard the machine itself: without a redirected registry, ClearRegistry
            // would delete the machine's own simulator keys.
            Assert.True(!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"))
                && Environment.GetEnvironmentVariable("HOME").StartsWith(Path.GetTempPath()),
                "run the tests with the README's test command, which keeps the registry apart");
            // Clearing first means each test starts with no simulator registered and no record or
            // saved login, whatever an earlier run left.
            ClearRegistry();
        }

        public static string StandIn
        {
            get
            {
                // Walks up from the test binaries' folder until one contains stubs/simulator; if
                // no ancestor does, dir becomes null and the loop throws NullReferenceException.
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "simulator")))
                {
                    dir = dir.Parent;
                }
                return Path.Combine(dir.FullName, "stubs", "simulator");
            }
        }

        // The form's own key (its product name is the program's): the record under HKLM, the saved
        // login under HKCU.
        public static readonly string RecordKey = @"SOFTWARE\MelroNex Solutions Inc.\FSFX\"
            + typeof(Form1).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        /// <summary>Copies the stand-in simulator and registers it as FSX, FSXSE or P3D.</summary>
        public string Register(string simulator)
        {
            string folder = Path.Combine(root, simulator);
            foreach (string file in Directory.GetFiles(StandIn, "*", SearchOption.AllDirectories))
            {
                // Substring drops the StandIn prefix but keeps the leading separator, so the
                // tree's layout is rebuilt under folder; e.g. StandIn/Effects/a.fx becomes
                // root/FSX/Effects/a.fx.
                string copy = folder + file.Substring(StandIn.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                // Copy does not overwrite, so registering the same name twice in one harness
                // throws IOException.
                File.Copy(file, copy);
            }
            // A name not in Simulators gives index -1 and throws IndexOutOfRangeException;
            // SetupPath is set to the copied folder.
            Registry.LocalMachine.CreateSubKey(SimulatorKeys[Array.IndexOf(Simulators, simulator)])
                .SetValue("SetupPath", folder);
            return folder;
        }

        public static string Aircraft(string folder, string variant)
        {
            // E.g. Aircraft(fsx, "777F") gives fsx/SimObjects/Airplanes/<prefix>
            // 777F/aircraft.cfg, one file per variant.
            return Path.Combine(folder, "SimObjects", "Airplanes", "PMDG " + variant, "aircraft.cfg");
        }

        public static string Panel(string folder)
        {
            // The panel file sits under one variant's folder only; the install tests look there
            // for the gauge line and the gauge DLL.
            return Path.Combine(folder, "SimObjects", "Airplanes", "PMDG 777-200LR", "panel", "panel.cfg");
        }

        /// <summary>Shows a new form and waits until its start (the saved login's loader) is done.</summary>
        public Form1 Open()
        {
            // Disposing the earlier form lets a test reopen the form and see what a new start
            // reads back from the registry.
            if (Form != null)
            {
                Form.Dispose();
            }
            Form = new Form1();
            Form.Show();
            // WaitFor pumps the message queue, so the form's queued start-up work can run and hide
            // the picture box.
            WaitFor(() => !Get<PictureBox>("loadingPictureBox").Visible);
            return Form;
        }

        /// <summary>What a login the licence server granted leads to: the tests begin behind the check.</summary>
        public void Grant()
        {
            // Builds the completion arguments directly (result true, no error, not cancelled), so
            // no server is contacted; the form is passed as the sender.
            Call("OnLoginCompleted", Form, new RunWorkerCompletedEventArgs(true, null, false));
        }

        /// <summary>Ticks exactly the named effect boxes.</summary>
        public void Choose(params string[] effects)
        {
            foreach (CheckBox box in Get<GroupBox>("effectsGroupBox").Controls.OfType<CheckBox>())
            {
                // Every box in the group is set, so boxes not named are cleared, and names that
                // match no box are ignored.
                box.Checked = effects.Contains(box.Name);
            }
        }

        public object Record(string value)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RecordKey))
            {
                // Null when the record key is absent, e.g. before any install or after an
                // uninstall has removed it.
                return (key == null) ? null : key.GetValue(value);
            }
        }

        public T Get<T>(string field)
        {
            // A misspelled name makes GetField return null and throws NullReferenceException; for
            // a static field, the instance passed to GetValue is ignored.
            return (T)typeof(Form1).GetField(field, Members).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                // Parameter types come from the arguments' runtime types, so the method must match
                // them exactly and no argument may be null. A lone array would be spread by
                // params, which is why callers cast it to object.
                return typeof(Form1).GetMethod(method, Members, null, args.Select(a => a.GetType()).ToArray(), null)
                    .Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the method's own exception, so a failing test shows it instead of the
                // reflection wrapper.
                throw e.InnerException;
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test after 20 seconds instead of hanging.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                // Handles pending window messages on this thread, which is what lets the form's
                // events run while the test waits; the short sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static void ClearRegistry()
        {
            // Passing false makes a missing key a no-op, so clearing an already empty registry
            // succeeds.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Microsoft Games", false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Lockheed Martin", false);
            Registry.LocalMachine.DeleteSubKeyTree(RecordKey, false);
            // HKCU holds the saved login under the same path as the record.
            Registry.CurrentUser.DeleteSubKeyTree(RecordKey, false);
        }

        public void Dispose()
        {
            if (Form != null)
            {
                Form.Dispose();
            }
            ClearRegistry();
            // Register may never have been called, in which case root was never created.
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }
    }
}
