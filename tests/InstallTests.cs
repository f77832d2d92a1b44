/*
 * Drives whole install, modify, upgrade, uninstall and integrity-check runs against copied
 * simulator trees, then checks the files and registry record they leave. xUnit builds a new
 * instance, and so a new Harness, for each test and disposes it afterwards, so every test starts
 * with an empty registry. Each test registers one or two simulators, then opens and grants the
 * form before calling its private steps as the action button would. Install is the shared prefix:
 * open, grant, tick exactly the given boxes and apply.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace t7Immersion_Installer.Tests
{
    public class InstallTests : IDisposable
    {
        /// <summary>
        /// The tests expect this tag at the end of every line the installer writes into a .cfg, so
        /// the uninstall test can scan each .cfg for it.
        /// </summary>
        private const string Marker = "//FSFX_777IM_Effect";
        private readonly Harness harness = new Harness();

        public void Dispose()
        {
            harness.Dispose();
        }

        // After a granted login, installs exactly these effects as the action button does.
        private void Install(params string[] effects)
        {
            // Open disposes any earlier form, so a second Install starts a new form that sees the
            // first run's record, which makes it a modify.
            harness.Open();
            harness.Grant();
            harness.Choose(effects);
            // ApplyEffectChoice returns true on success; the cast fails if it returns anything but
            // a bool.
            Assert.True((bool)harness.Call("ApplyEffectChoice"));
        }

        private static string Read(string file)
        {
            return File.ReadAllText(file);
        }

        [Fact]
        public void InstallPatchesTheAircraftAndWritesTheRecord()
        {
            string fsx = harness.Register("FSX");

            Install("FSX_touchdownChkBox");

            // Each variant's aircraft file must be patched, not just one.
            foreach (string variant in new[] { "777-200LR", "777-300ER", "777F" })
            {
                string cfg = Read(Harness.Aircraft(fsx, variant));
                // The effect's entry replaces the aircraft's touchdown line, followed by five
                // spaces and Marker.
                Assert.Contains("touchdown=fsfx_T7_touchDown, 1     " + Marker, cfg);
                Assert.Contains("smoke.98=", cfg);
            }
            Assert.Contains("gauge02=fsfx_RealEffects_1!saturation", Read(Harness.Panel(fsx)));
            Assert.True(File.Exists(Path.Combine(fsx, "Effects", "fsfx_T7_touchDown.fx")));
            Assert.True(File.Exists(Path.Combine(fsx, "SimObjects", "Airplanes", "PMDG 777-200LR", "panel", "fsfx_RealEffects_1.dll")));
            // The record lists box names, each followed by a semicolon.
            Assert.Equal("FSX_touchdownChkBox;", harness.Record("InstalledEffects"));
            Assert.Equal("1.2", harness.Record("InstalledVersion"));
            // The backup is the aircraft file as it was.
            Assert.Equal(Read(Harness.Aircraft(Harness.StandIn, "777F")), Read(Harness.Aircraft(fsx, "777F") + ".fsfx_777im.bkp"));
        }

        [Fact]
        public void ModifyTakesOutAnUncheckedEffect()
        {
            string fsx = harness.Register("FSX");
            Install("FSX_touchdownChkBox", "FSX_coldStartChkBox");
            // Confirms the cold-start effect went in, so the later absence of any startup= line
            // shows it was taken out.
            Assert.Contains("startup=fsfx_T7_engColdStart", Read(Harness.Aircraft(fsx, "777F")));

            Install("FSX_touchdownChkBox");

            string cfg = Read(Harness.Aircraft(fsx, "777F"));
            Assert.DoesNotContain("startup=", cfg);
            // The kept effect's line appears exactly once: the modify doesn't write it a second
            // time.
            Assert.Single(cfg.Split('\n'), line => line.StartsWith("touchdown=fsfx_T7_touchDown"));
            Assert.Equal("FSX_touchdownChkBox;", harness.Record("InstalledEffects"));
        }

        [Fact]
        public void UninstallRemovesEverythingAndTheRecord()
        {
            string fsx = harness.Register("FSX");
            Install("FSX_touchdownChkBox", "FSX_contrailsChkBox");
            // The form is reopened because the uninstall choice is offered after a start that
            // finds a record.
            harness.Open();
            harness.Grant();
            harness.Get<RadioButton>("uninstallRadioButton").Checked = true;
            Assert.Equal("Uninstall", harness.Get<Button>("actionButton").Text);

            // The recorded effect names are passed as one argument; see Call for why the array is
            // cast to object.
            Assert.True((bool)harness.Call("unInstall", (object)harness.Call("ReadInstalledEffects")));

            Assert.Empty(Directory.GetFiles(Path.Combine(fsx, "Effects"), "fsfx_T7_*", SearchOption.AllDirectories));
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(Harness.Panel(fsx)), "fsfx_RealEffects_*"));
            foreach (string cfg in Directory.GetFiles(fsx, "*.cfg", SearchOption.AllDirectories))
            {
                Assert.DoesNotContain(Marker, Read(cfg));
            }
            // The aircraft's own touchdown line is restored in place of the effect's.
            Assert.Contains("touchdown=fx_PMDG_777_tchdwn_smoke, 1", Read(Harness.Aircraft(fsx, "777F")));
            // The uninstall deletes the whole record key, not just its values.
            Assert.Null(Registry.LocalMachine.OpenSubKey(Harness.RecordKey));
        }

        [Fact]
        public void AnOlderRecordIsUpgraded()
        {
            string fsx = harness.Register("FSX");
            Install("FSX_touchdownChkBox");
            // Marking the record as version 1.1 makes the next start treat the install as older;
            // deleting the effect file shows the upgrade copies files again.
            Registry.LocalMachine.CreateSubKey(Harness.RecordKey).SetValue("InstalledVersion", "1.1");
            string common = Path.Combine(fsx, "Effects", "fsfx_T7_touchDown.fx");
            File.Delete(common);

            harness.Open();
            harness.Grant();
            Assert.Equal("Upgrade to v1.2", harness.Get<Button>("actionButton").Text);
            Assert.True((bool)harness.Call("ApplyEffectChoice"));

            Assert.True(File.Exists(common));
            Assert.Equal("1.2", harness.Record("InstalledVersion"));
            // Lines patched before the upgrade are not added again.
            Assert.Single(Read(Harness.Aircraft(fsx, "777F")).Split('\n'), line => line.StartsWith("smoke.98="));
        }

        [Fact]
        public void AReplacedAircraftFileFailsTheIntegrityCheck()
        {
            string fsx = harness.Register("FSX");
            Install("FSX_touchdownChkBox");
            string[] record = (string[])harness.Call("ReadInstalledEffects");
            // The check passes right after the install, so the later failure can only come from
            // the replaced file.
            Assert.True((bool)harness.Call("CheckIntegrity", (object)record));

            // Overwrites the patched file with its unpatched original.
            File.Copy(Harness.Aircraft(Harness.StandIn, "777F"), Harness.Aircraft(fsx, "777F"), true);

            Assert.False((bool)harness.Call("CheckIntegrity", (object)record));
        }

        [Fact]
        public void ThePanelShowsTheSimulatorsFoundAndTheRecordedEffects()
        {
            // No FSXSE tree is registered, so its boxes should end up disabled.
            harness.Register("FSX");
            harness.Register("P3D");
            harness.Open();
            harness.Grant();
            // With nothing recorded yet, modifying and uninstalling are not offered.
            Assert.False(harness.Get<Panel>("installControlPanel").Visible);
            Assert.False(harness.Get<RadioButton>("uninstallRadioButton").Enabled);
            Assert.Equal("Install", harness.Get<Button>("actionButton").Text);
            harness.Choose("FSX_touchdownChkBox");
            Assert.True((bool)harness.Call("ApplyEffectChoice"));

            harness.Open();
            harness.Grant();

            CheckBox[] boxes = harness.Get<GroupBox>("effectsGroupBox").Controls.OfType<CheckBox>().ToArray();
            Assert.Equal(39, boxes.Length);
            foreach (CheckBox box in boxes)
            {
                // A box is enabled only when its simulator is registered, and checked only when
                // the record names it.
                Assert.Equal(!box.Name.StartsWith("FSXSE_"), box.Enabled);
                Assert.Equal(box.Name == "FSX_touchdownChkBox", box.Checked);
            }
            Assert.True(harness.Get<Panel>("installControlPanel").Visible);
            Assert.True(harness.Get<RadioButton>("uninstallRadioButton").Enabled);
            Assert.Equal("Modify", harness.Get<Button>("actionButton").Text);
        }

        [Fact]
        public void RemovingAnEffectThatIsNotThereOnlyLogs()
        {
            string fsx = harness.Register("FSX");
            Install("FSX_touchdownChkBox");
            string before = Read(Harness.Aircraft(fsx, "777F"));
            // The record names a cold-start effect that was never installed, and one aircraft file
            // is now missing; unInstall must pass over both and still succeed.
            File.Delete(Harness.Aircraft(fsx, "777-300ER"));

            Assert.True((bool)harness.Call("unInstall", (object)new[] { "FSX_coldStartChkBox", "FSX_touchdownChkBox" }));

            string after = Read(Harness.Aircraft(fsx, "777F"));
            // Only the touchdown line changes back; the rest of the file is left as it was.
            Assert.Equal(before.Replace("touchdown=fsfx_T7_touchDown, 1     " + Marker, "touchdown=fx_PMDG_777_tchdwn_smoke, 1"), after);
            Assert.Null(Registry.LocalMachine.OpenSubKey(Harness.RecordKey));
        }
    }
}
