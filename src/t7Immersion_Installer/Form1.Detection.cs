/*
 * Locates each simulator's install folder from its SetupPath registry value, checks which 777
 * aircraft folders exist below it, and stores the results in fields of the form. It then reads the
 * install record under HKLM at RecordKeyName. DetectInstallation returns false when that record
 * key is absent, but the path and aircraft fields are filled either way. ReadInstalledEffects and
 * HasInstalledEffects reopen the same key on their own, so they can be called without
 * DetectInstallation running first. The name predicates match control names by exact text or by
 * simulator prefix.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ICSharpCode.SharpZipLib.Zip;
using t7Immersion_Installer.Properties;

namespace t7Immersion_Installer {
	public partial class Form1 : Form {
		/// <summary>
		/// Each of these predicates is an ordinal, case-sensitive match against one full control
		/// name, so a renamed control stops matching without any error.
		/// </summary>
		private static bool IsFsxTouchdownCheckBox(string name) {
            return name == "FSX_touchdownChkBox";
        }
		private static bool IsFsxColdStartCheckBox(string name) {
            return name == "FSX_coldStartChkBox";
        }
        private static bool IsFsxLatBlastCheckBox(string name) {
            return name == "FSX_latBlastChkBox";
        }
        private static bool IsFsxEngWaterSpoutCheckBox(string name) {
            return name == "FSX_engWaterSpoutChkBox";
        }
        private static bool IsFsxEngineSprayCheckBox(string name) {
            return name == "FSX_engineSprayChkBox";
        }
        private static bool IsFsxRaindropFusCheckBox(string name) {
            return name == "FSX_raindropFusChkBox";
        }
        private static bool IsFsxEngineCondCheckBox(string name) {
            return name == "FSX_engineCondChkBox";
        }
        private static bool IsFsxWingCondCheckBox(string name) {
            return name == "FSX_wingCondChkBox";
        }
        private static bool IsFsxVolLightCheckBox(string name) {
            return name == "FSX_volLightChkBox";
        }
        private static bool IsFsxContrailsCheckBox(string name) {
            return name == "FSX_contrailsChkBox";
        }
        private static bool IsFsxBrakeDustCheckBox(string name) {
            return name == "FSX_brakeDustChkBox";
        }
        private static bool IsFsxWfeVorticesCheckBox(string name) {
            return name == "FSX_wfeVorticesChkBox";
        }
        private static bool IsFsxWheelSprayCheckBox(string name) {
            return name == "FSX_wheelSprayChkBox";
        }
        private static bool IsFsxSeTouchdownCheckBox(string name) {
            return name == "FSXSE_touchdownChkBox";
        }
        private static bool IsFsxSeColdStartCheckBox(string name) {
            return name == "FSXSE_coldStartChkBox";
        }
        private static bool IsFsxSeLatBlastCheckBox(string name) {
            return name == "FSXSE_latBlastChkBox";
        }
        private static bool IsFsxSeEngWaterSpoutCheckBox(string name) {
            return name == "FSXSE_engWaterSpoutChkBox";
        }
        private static bool IsFsxSeEngineSprayCheckBox(string name) {
            return name == "FSXSE_engineSprayChkBox";
        }
        private static bool IsFsxSeRaindropFusCheckBox(string name) {
            return name == "FSXSE_raindropFusChkBox";
        }
        private static bool IsFsxSeEngineCondCheckBox(string name) {
            return name == "FSXSE_engineCondChkBox";
        }
        private static bool IsFsxSeWingCondCheckBox(string name) {
            return name == "FSXSE_wingCondChkBox";
        }
        private static bool IsFsxSeVolLightCheckBox(string name) {
            return name == "FSXSE_volLightChkBox";
        }
        private static bool IsFsxSeContrailsCheckBox(string name) {
            return name == "FSXSE_contrailsChkBox";
        }
        private static bool IsFsxSeBrakeDustCheckBox(string name) {
            return name == "FSXSE_brakeDustChkBox";
        }
        private static bool IsFsxSeWfeVorticesCheckBox(string name) {
            return name == "FSXSE_wfeVorticesChkBox";
        }
        private static bool IsFsxSeWheelSprayCheckBox(string name) {
            return name == "FSXSE_wheelSprayChkBox";
        }
        private static bool IsP3dTouchdownCheckBox(string name) {
            return name == "P3D_touchdownChkBox";
        }
        private static bool IsP3dColdStartCheckBox(string name) {
            return name == "P3D_coldStartChkBox";
        }
        private static bool IsP3dLatBlastCheckBox(string name) {
            return name == "P3D_latBlastChkBox";
        }
        private static bool IsP3dEngWaterSpoutCheckBox(string name) {
            return name == "P3D_engWaterSpoutChkBox";
        }
        private static bool IsP3dEngineSprayCheckBox(string name) {
            return name == "P3D_engineSprayChkBox";
        }
        private static bool IsP3dRaindropFusCheckBox(string name) {
            return name == "P3D_raindropFusChkBox";
        }
        private static bool IsP3dEngineCondCheckBox(string name) {
            return name == "P3D_engineCondChkBox";
        }
        private static bool IsP3dWingCondCheckBox(string name) {
            return name == "P3D_wingCondChkBox";
        }
        private static bool IsP3dVolLightCheckBox(string name) {
            return name == "P3D_volLightChkBox";
        }
        private static bool IsP3dContrailsCheckBox(string name) {
            return name == "P3D_contrailsChkBox";
        }
        private static bool IsP3dBrakeDustCheckBox(string name) {
            return name == "P3D_brakeDustChkBox";
        }
        private static bool IsP3dWfeVorticesCheckBox(string name) {
            return name == "P3D_wfeVorticesChkBox";
        }
        private static bool IsP3dWheelSprayCheckBox(string name) {
            return name == "P3D_wheelSprayChkBox";
        }
        /// <summary>
        /// The prefixes do not overlap: "FSXSE_wingCondChkBox" fails StartsWith("FSX_") because its
        /// fourth character is 'S', not '_'. FSX, FSXSE and P3D controls therefore land in separate
        /// groups. A null name throws NullReferenceException.
        /// </summary>
        private static bool IsFsxControl(string name) {
            return name.StartsWith("FSX_");
        }
        private static bool IsFsxSeControl(string name) {
            return name.StartsWith("FSXSE_");
        }
        private static bool IsP3dControl(string name) {
            return name.StartsWith("P3D_");
        }
        /// <summary>
        /// These apply the same prefix tests as the three Control predicates above, so for any name
        /// each returns the same result as its counterpart.
        /// </summary>
        private static bool IsFsxName(string name) {
            return name.StartsWith("FSX_");
        }
        private static bool IsFsxSeName(string name) {
            return name.StartsWith("FSXSE_");
        }
        private static bool IsP3dName(string name) {
            return name.StartsWith("P3D_");
        }
        /// <summary>
        /// The key of the install record under HKLM, and of the saved login under HKCU.
        /// </summary>
        private string RecordKeyName {
            // The key is productKeyName appended to a fixed vendor path, so every method that
            // opens the record depends on that field being set first.
            get { return "SOFTWARE\\MelroNex Solutions Inc.\\FSFX\\" + productKeyName; }
        }
        /// <summary>
        /// Finds each simulator and its 777 folders, then reads the install record. Returns false
        /// when there is no record.
        /// </summary>
        private bool DetectInstallation() {
            // A missing simulator key gives a null path. HasAircraft then reports false for that
            // simulator, and the other simulators are still checked.
            fsxPath = ReadSetupPath("SOFTWARE\\Microsoft\\Microsoft Games\\Flight Simulator\\10.0");
            fsxSePath = ReadSetupPath("SOFTWARE\\Microsoft\\Microsoft Games\\Flight Simulator - Steam Edition\\10.0");
            p3dPath = ReadSetupPath("SOFTWARE\\Lockheed Martin\\Prepar3D v2");
            // The 200LR and 300ER flags come from separate folder checks, so a simulator can have
            // either aircraft, both, or neither.
            hasFsx = HasAircraft(fsxPath, "PMDG 777-200LR");
            hasFsxSe = HasAircraft(fsxSePath, "PMDG 777-200LR");
            hasP3d = HasAircraft(p3dPath, "PMDG 777-200LR");
            fsxHas300ER = HasAircraft(fsxPath, "PMDG 777-300ER");
            fsxSeHas300ER = HasAircraft(fsxSePath, "PMDG 777-300ER");
            p3dHas300ER = HasAircraft(p3dPath, "PMDG 777-300ER");
            // The folder checks above run before this lookup, so the caller still gets the
            // simulator fields when this returns false.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RecordKeyName)) {
                if (key == null) {
                    return false;
                }
                // The value is cast to string and is null when the key exists but has no
                // InstalledVersion. A non-string value throws InvalidCastException.
                installedVersion = (string)key.GetValue("InstalledVersion");
                isInstalled = installedVersion != latestVersion;
                return true;
            }
        }
        private static string ReadSetupPath(string keyName) {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName)) {
                // This is null either when the key is missing or when the key has no SetupPath
                // value.
                return (key == null) ? null : (string)key.GetValue("SetupPath");
            }
        }
        private static bool HasAircraft(string simPath, string folder) {
            // The null check short-circuits before the path is built. An empty path would produce
            // a relative path "\SimObjects\Airplanes\..." that resolves against the current drive.
            return simPath != null && Directory.Exists(simPath + "\\SimObjects\\Airplanes\\" + folder);
        }
        /// <summary>
        /// The record's effect names; one null entry when there is no list.
        /// </summary>
        private string[] ReadInstalledEffects() {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RecordKeyName)) {
                // A missing key and a missing InstalledEffects value give the same result.
                string effects = (key == null) ? null : (string)key.GetValue("InstalledEffects");
                // Trailing separators are trimmed before splitting, so "a;b;" gives ["a","b"] with
                // no empty last entry. An empty value or ";;" gives [""]. Callers always get at
                // least one element, either null or empty.
                return (effects == null) ? new string[] { null } : effects.TrimEnd(';').Split(';');
            }
        }
        private bool HasInstalledEffects() {
            // This is false for both the {null} and the {""} results, so it is true only when at
            // least one effect name has text.
            return ReadInstalledEffects().Any(name => !String.IsNullOrEmpty(name));
        }
        /// <summary>
        /// Extracts every entry of the archive below the folder, overwriting what is there.
        /// </summary>
        private static void UnZipFiles(byte[] archive, string folder) {
            using (MemoryStream stream = new MemoryStream(archive)) {
                // No confirm callback or name filters are passed, and timestamps are not restored.
                // The final false means FastZip does not take ownership of the stream, so the
                // using block disposes it.
                new FastZip().ExtractZip(stream, folder, FastZip.Overwrite.Always, null, null, null, false, false);
            }
        }
    }
}
