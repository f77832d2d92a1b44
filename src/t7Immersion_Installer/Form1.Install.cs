using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace t7Immersion_Installer
{
    public partial class Form1
    {

        /// <summary>
        /// Installs the base pack into each detected simulator that needs it. It then edits the
        /// aircraft.cfg files of the PMDG 777 variants for every checked effect box, and last
        /// records the version and the checked box names in the registry. installedEffects is
        /// compared against checkbox names, the same form this method stores under
        /// InstalledEffects. The method returns false only when a base-pack install fails; cfg edit
        /// failures are shown in message boxes and the method still returns true.
        /// </summary>
        private bool InstallEffects(string[] installedEffects)
        {
            // installedEffects must hold at least one element whenever HasInstalledEffects() is
            // true. The && short-circuit stops [0] from being read on a fresh install.
            // Array.IndexOf further down still needs a non-null array on every path, because it
            // throws ArgumentNullException on null.
            if (HasInstalledEffects() && installedEffects[0] != null)
            {
                // The common-file upgrade runs only when a previous install is recorded; otherwise
                // only a log line is printed.
                if (isInstalled)
                {
                    // The version decides which simulator roots get the common files again. "1.1"
                    // refreshes FSX and FSX:SE, "1.0" refreshes FSX only, and any other value,
                    // including the current one, skips the step. P3D is never touched by this
                    // step.
                    string version = installedVersion;
                    if (version == "1.1")
                    {
                        if (hasFsx)
                        {
                            Console.WriteLine("Upgrading FSX Common files");
                            // Both embedded resources go to the FSX root, Effects before
                            // RealEffects.
                            UnZipFiles(Properties.Resources.Effects, fsxPath);
                            UnZipFiles(Properties.Resources.RealEffects, fsxPath);
                        }
                        if (hasFsxSe)
                        {
                            Console.WriteLine("Upgrading FSX:SE Common files");
                            UnZipFiles(Properties.Resources.Effects, fsxSePath);
                            UnZipFiles(Properties.Resources.RealEffects, fsxSePath);
                        }
                    }
                    else if (version == "1.0")
                    {
                        // A 1.0 record refreshes FSX only, so FSX:SE gets no common-file pass on
                        // this path even when hasFsxSe is set.
                        if (hasFsx)
                        {
                            Console.WriteLine("Upgrading FSX Common files");
                            UnZipFiles(Properties.Resources.Effects, fsxPath);
                            UnZipFiles(Properties.Resources.RealEffects, fsxPath);
                        }
                    }
                    else
                    {
                        Console.WriteLine("Nothing to upgrade for Common files");
                    }
                }
                else
                {
                    Console.WriteLine("Nothing upgradable for Common files");
                }
                // The base pack goes into a simulator only if no recorded effect name belongs to
                // it, as judged by IsFsxName, IsFsxSeName and IsP3dName. A simulator with at least
                // one recorded effect is skipped here.
                if (hasFsx)
                {
                    if (!installedEffects.Any(name => IsFsxName(name)))
                    {
                        // The string overload installs the base pack for the key "FSX", "FSXSE" or
                        // "P3D". It is a separate method, not a recursive call, and a false return
                        // is treated as a base-pack failure.
                        if (!InstallEffects("FSX"))
                        {
                            MessageBox.Show("Error occur during the installation of FSX Base Pack");
                            // Returning here skips every cfg edit and the registry write, so
                            // nothing is recorded for this run. Simulators handled before the
                            // failure keep whatever was already installed.
                            return false;
                        }
                        Console.WriteLine("Base pack successfully installed in FSX");
                    }
                }
                if (hasFsxSe)
                {
                    if (!installedEffects.Any(name => IsFsxSeName(name)))
                    {
                        if (!InstallEffects("FSXSE"))
                        {
                            MessageBox.Show("Error occur during the installation of FSX:SE Base Pack");
                            return false;
                        }
                        Console.WriteLine("Base pack successfully installed in FSX:SE");
                    }
                }
                if (hasP3d)
                {
                    if (!installedEffects.Any(name => IsP3dName(name)))
                    {
                        if (!InstallEffects("P3D"))
                        {
                            MessageBox.Show("Error occur during the installation of P3D Base Pack");
                            return false;
                        }
                        Console.WriteLine("Base pack successfully installed in P3D");
                    }
                }
            }
            else
            {
                // With no recorded effects, the base pack goes into every detected simulator
                // unconditionally, in the order FSX, FSX:SE, P3D. The first failure aborts the
                // rest.
                if (hasFsx)
                {
                    if (!InstallEffects("FSX"))
                    {
                        MessageBox.Show("Error occur during the installation of FSX Base Pack");
                        return false;
                    }
                    Console.WriteLine("Base pack successfully installed in FSX");
                }
                if (hasFsxSe)
                {
                    if (!InstallEffects("FSXSE"))
                    {
                        MessageBox.Show("Error occur during the installation of FSX:SE Base Pack");
                        return false;
                    }
                    Console.WriteLine("Base pack successfully installed in FSX:SE");
                }
                if (hasP3d)
                {
                    if (!InstallEffects("P3D"))
                    {
                        MessageBox.Show("Error occur during the installation of P3D Base Pack");
                        return false;
                    }
                    Console.WriteLine("Base pack successfully installed in P3D");
                }
            }
            // Built as "Name;Name;..." with a trailing ";". A name is appended before its cfg edit
            // runs, so a box is recorded even when that edit fails.
            string effectsList = "";
            // Controls are visited in collection order. Each effect reads the cfg files from disk
            // again, so it sees what the effects processed before it wrote.
            foreach (Control control in effectsGroupBox.Controls)
            {
                // Only checked CheckBoxes count; any other control in the group box is ignored and
                // never recorded.
                if (control is CheckBox && ((CheckBox)control).Checked)
                {
                    effectsList += control.Name + ";";
                    string[] fsxCfgFiles;
                    // The 300ER flag only decides whether that variant's file is listed. The 200LR
                    // and 777F files are always listed, and if one is missing, ReadAllLines throws
                    // into the per-file catch, which shows a message and moves on.
                    if (fsxHas300ER)
                    {
                        fsxCfgFiles = new string[]
                        {
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777-300ER\\aircraft.cfg",
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    else
                    {
                        fsxCfgFiles = new string[]
                        {
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    string[] fsxSeCfgFiles;
                    // Same rule for FSX:SE: the 300ER file is listed only when fsxSeHas300ER is
                    // set.
                    if (fsxSeHas300ER)
                    {
                        fsxSeCfgFiles = new string[]
                        {
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777-300ER\\aircraft.cfg",
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    else
                    {
                        fsxSeCfgFiles = new string[]
                        {
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    string[] p3dCfgFiles;
                    // Same rule for P3D: the 300ER file is listed only when p3dHas300ER is set.
                    if (p3dHas300ER)
                    {
                        p3dCfgFiles = new string[]
                        {
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777-300ER\\aircraft.cfg",
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    else
                    {
                        p3dCfgFiles = new string[]
                        {
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    // Touchdown: replaces the touchdown key in [EFFECTS] with the effect's own
                    // entry.
                    if (control.Name == "FSX_touchdownChkBox")
                    {
                        // An effect already in installedEffects is never applied again, so a file
                        // is not edited twice. The two messages differ only by whether isInstalled
                        // is set.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Touchdown Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Touchdown Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Touchdown effect");
                            // Each file is handled on its own; a failure in one shows a message
                            // and the loop continues with the next.
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    // isEffect is set on the [EFFECTS] header and never cleared.
                                    // Every later line, including lines of following sections, is
                                    // still checked for the touchdown key.
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    // The same Encoding.Default is used for reading and writing,
                                    // so text is written back in the encoding it was read with.
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        // The key pattern needs start-of-line or whitespace before
                                        // "touchdown", and whitespace or "=" after it. So
                                        // "touchdown=" and "touchdown =" match, while
                                        // "touchdown_x=" and "//touchdown=" do not. "//
                                        // touchdown=" does match, because a space comes before the
                                        // key.
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            // The matching line is replaced rather than followed
                                            // by the new entry. The replacement still starts with
                                            // "touchdown=", so later effects that anchor on the
                                            // touchdown key still find it. This holds whatever
                                            // order the checkboxes are processed in, because each
                                            // effect re-reads the file from disk.
                                            stringBuilder.Append("touchdown=fsfx_T7_touchDown, 1     //FSFX_777IM_Effect\r\n");
                                            isTouchdownFound = true;
                                        }
                                        else
                                        {
                                            // Every kept line is re-terminated with "\r\n". The
                                            // rewritten file always uses CRLF and ends with a line
                                            // break, whatever it had before.
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // The file is rewritten only when the key was found. Otherwise
                                    // it is left as it was and only a message is shown.
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Unable to add FSX touchdown effect to aircraft.cfg " + cfgFile);
                                    }
                                    continue;
                                }
                                catch
                                {
                                    // Read errors, including a missing variant file, land here.
                                    // The file keeps its previous content unless the write itself
                                    // was what threw.
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    // Contrails: adds a dummy contrail key after touchdown in [EFFECTS], and
                    // replaces smoke.64 in [SMOKESYSTEM] with a three-slot block, 64 to 66.
                    if (control.Name == "FSX_contrailsChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Contrails Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Contrails Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Contrails effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool change = false;
                                    bool isSmoke = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    // Both section flags are set on their headers and never reset.
                                    // Once a header is seen, every remaining line is treated as
                                    // part of that section.
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        // The entry goes after the touchdown line, not in place of
                                        // it. The touchdown entry stays active and other effects
                                        // can still anchor on it.
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                            stringBuilder.Append("contrail=fx_dummy     //FSFX_777IM_Effect\r\n");
                                            change = true;
                                        }
                                        else
                                        {
                                            // Only lines that are not the touchdown anchor reach
                                            // the smoke handling. Once [EFFECTS] has been seen, a
                                            // touchdown line inside [SMOKESYSTEM] would be taken
                                            // as the anchor too.
                                            if (isSmoke)
                                            {
                                                // The dot in "smoke.64" is a regex wildcard, so any
                                                // single character between "smoke" and "64" matches.
                                                // "smoke.640" does not match, because the next
                                                // character must be whitespace or "=".
                                                if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.64(\\s|\\=))"))
                                                {
                                                    stringBuilder.Append("smoke.64=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.65=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.66=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_low     //FSFX_777IM_Effect\r\n");
                                                    change = true;
                                                    // continue skips the generic append, so the original
                                                    // smoke.64 line is dropped and the three new lines
                                                    // take its place.
                                                    continue;
                                                }
                                                // change is also set by the touchdown anchor. When
                                                // [EFFECTS] comes first, this filter is already on
                                                // before smoke.64 is reached, and existing smoke.65
                                                // or smoke.66 lines are dropped wherever they sit in
                                                // the section.
                                                if (change)
                                                {
                                                    // The pattern is "smoke", then any number of literal
                                                    // dots matched lazily, then digits. For
                                                    // "smoke.65=\t-010.00,..." group 1 is "65". Only the
                                                    // first such occurrence in a line counts, and any
                                                    // line in the section with "smoke" followed by
                                                    // digits is filtered, not only slot keys.
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        // int.Parse throws OverflowException on a digit run
                                                        // too long for an int. That exception lands in the
                                                        // catch below, the file is not written, and the loop
                                                        // goes on with the next file.
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 65 and 66, the two extra slots written with
                                                        // smoke.64. A second smoke.64 line never gets here;
                                                        // it matches the replacement branch and emits the
                                                        // block again.
                                                        if (slot > 64 && slot < 67)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // One anchor is enough: the file is written if either the
                                    // touchdown line or smoke.64 was found. If only touchdown was
                                    // found, 65 and 66 can still have been dropped.
                                    if (change)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    // Reached only when neither anchor was found; the file is left
                                    // as it was.
                                    MessageBox.Show("Unable to add FSX Contrails effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    // Cold start: adds a startup entry right after the touchdown key in [EFFECTS].
                    if (control.Name == "FSX_coldStartChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Cold Start Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Cold Start Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Cold Start effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                            // The entry goes after the touchdown line. An existing
                                            // startup line elsewhere is kept, unlike the wash and
                                            // spray effects, which comment out their existing
                                            // keys.
                                            stringBuilder.Append("startup=fsfx_T7_engColdStart     //FSFX_777IM_Effect\r\n");
                                            isTouchdownFound = true;
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // The file is written only if a touchdown key was found at or
                                    // after the [EFFECTS] header.
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Cold Start effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    // Engine jet wash: in [EFFECTS], adds dummy SnowEngineWash and WetEngineWash
                    // entries after touchdown and comments out existing ones. In [SMOKESYSTEM],
                    // replaces slots 1 to 20 with the wash block and rewrites slots 93 and 96.
                    if (control.Name == "FSX_engineSprayChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for Engine Jet Wash Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for Engine Jet Wash Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing Engine Jet Wash effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isSmoke = false;
                                    bool isTouchdownFound = false;
                                    bool isSmoke1Found = false;
                                    bool isSmoke93Found = false;
                                    bool isSmoke96Found = false;
                                    bool is300ER = false;
                                    // The variant is detected from the path alone. In this effect,
                                    // only the smoke.96 position differs for the 300ER.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        // Matching [EFFECTS] keys are handled first and end with
                                        // continue. Any other line falls through to the smoke
                                        // handling, which applies everywhere once both flags are
                                        // set, since neither is ever cleared.
                                        if (isEffect)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("SnowEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("WetEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                isTouchdownFound = true;
                                                // continue keeps the fallthrough from appending the
                                                // touchdown line a second time.
                                                continue;
                                            }
                                            // The "(^|\s)" before the key means a line already
                                            // prefixed with "//" no longer matches, so it is not
                                            // commented again. The dummy entries go into the
                                            // builder, not back through this loop.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)SnowEngineWash(\\s|\\=))"))
                                            {
                                                // Existing wash keys are disabled with a "//" prefix
                                                // rather than removed, so only the dummy entries
                                                // stay active.
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WetEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                        }
                                        if (isSmoke)
                                        {
                                            // The guard makes only the first smoke.1 line the
                                            // anchor. "smoke.10" and "smoke.1x" do not match,
                                            // because the character after "1" must be whitespace
                                            // or "=".
                                            if (!isSmoke1Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.1(\\s|\\=))"))
                                            {
                                                // Slots 1 to 20 are written as one block in place of
                                                // smoke.1. Each odd/even pair differs only in the
                                                // sign of the second coordinate, -031.14 for the odd
                                                // slot and 031.14 for the even one.
                                                stringBuilder.Append("smoke.1=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.2=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.3=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.4=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.5=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.6=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.7=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.8=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.9=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.10=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.11=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.12=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.13=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.14=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.15=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.16=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.17=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.18=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.19=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.20=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                // From now on, the filter in the final branch drops
                                                // any later line for slots 1 to 20, so the original
                                                // entries for 2 to 20 disappear from the output.
                                                isSmoke1Found = true;
                                            }
                                            else if (!isSmoke93Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.93(\\s|\\=))"))
                                            {
                                                // Only the first smoke.93 is replaced. A second one
                                                // falls to the generic branch and is kept, since 93
                                                // is outside 1 to 20.
                                                stringBuilder.Append("smoke.93=\t 000.00,\t 000.00,\t-003.00,\tfsfx_T7_BellyBeacon     //FSFX_777IM_Effect\r\n");
                                                isSmoke93Found = true;
                                            }
                                            else if (!isSmoke96Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.96(\\s|\\=))"))
                                            {
                                                // The 300ER gets -131.00 as the first coordinate
                                                // instead of -115.00.
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.96=\t-131.00,     000.00,     011.00,    fsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.96=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke96Found = true;
                                            }
                                            else
                                            {
                                                // The filter only starts once smoke.1 has been seen.
                                                // Slots 2 to 20 listed before smoke.1 are kept
                                                // alongside the new block.
                                                if (isSmoke1Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // slot > 0 && slot < 21 drops exactly 1 to 20,
                                                        // including a repeated smoke.1 line that failed the
                                                        // guard. smoke.0 and smoke.21 are kept.
                                                        if (slot > 0 && slot < 21)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            // Lines before [SMOKESYSTEM] that the [EFFECTS]
                                            // handling did not consume are copied unchanged.
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All four anchors are required. A file missing any of them is
                                    // not written, even though the builder already holds the other
                                    // replacements.
                                    if (isTouchdownFound && isSmoke1Found && isSmoke93Found && isSmoke96Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Engine Jet Wash effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // This handler adds the exception text to the message, so the
                                    // cause is visible to the user.
                                    MessageBox.Show("Error occur while adding Engine Jet Wash effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    continue;
                                }
                            }
                        }
                    }
                    // Engine condensation: replaces smoke.21 with slots 21 to 26 in [SMOKESYSTEM].
                    if (control.Name == "FSX_engineCondChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for Engine Condensation Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for Engine Condensation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing Engine Condensation effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke21Found = false;
                                    bool is300ER = false;
                                    // The 300ER uses 020.30 as the first coordinate; the other
                                    // variants use 020.50.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // There is no guard, so every smoke.21 line in the
                                            // section is replaced with the full six-slot block.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.21(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.21=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.22=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.23=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.24=\t 020.30,     031.00,    -003.35,   \tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.25=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.26=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.21=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.22=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.23=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.24=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.25=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.26=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke21Found = true;
                                            }
                                            else
                                            {
                                                // Only lines after smoke.21 are filtered; entries
                                                // for 22 to 26 listed earlier are kept.
                                                if (isSmoke21Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 22 to 26. Slot 21 never reaches this test,
                                                        // because it matches the replacement branch.
                                                        if (slot > 20 && slot < 27)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // smoke.21 is the only anchor; without it the file is not
                                    // written.
                                    if (isSmoke21Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add Engine Condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding Engine Condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    // Lateral jet blast on rotation: replaces smoke.29 with slots 29 and 30.
                    if (control.Name == "FSX_latBlastChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Lateral Jet Blast on Rotation Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Lateral Jet Blast on Rotation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Lateral Jet Blast on Rotation effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke29Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.29(\\s|\\=))"))
                                            {
                                                // The pair differs only in the sign of the second
                                                // coordinate: 031.14 for the _r entry and -031.14
                                                // for _l.
                                                stringBuilder.Append("smoke.29=\t-006.00,\t 031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_r     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.30=\t-006.00,\t-031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_l     //FSFX_777IM_Effect\r\n");
                                                isSmoke29Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke29Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Only slot 30 is dropped; 29 is caught by the
                                                        // replacement branch.
                                                        if (slot == 30)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // Written only if smoke.29 appears at or after the
                                    // [SMOKESYSTEM] header.
                                    if (isSmoke29Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Lateral Jet Blast on Rotation to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding Lateral Jet Blast on Rotation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    // Wing condensation: a fresh install writes slots 27 and 28, 31 to 34, and 70
                    // and 71. An entry already recorded by a 1.0 install gets only 70 and 71
                    // rewritten.
                    if (control.Name == "FSX_wingCondChkBox")
                    {
                        // For an already-recorded entry, this is the only effect with a real
                        // per-file upgrade step; every other effect just logs.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                // Only a 1.0 record triggers the rewrite; any other recorded
                                // version falls to the log line.
                                if (installedVersion == "1.0")
                                {
                                    // hasFsx is checked again here. With no FSX found, the upgrade
                                    // is skipped without any message.
                                    if (hasFsx)
                                    {
                                        Console.WriteLine("Upgrading FSX Wing Condensation Effects");
                                        // Same per-file pattern as a fresh install, but only the
                                        // 70/71 pair is touched.
                                        foreach (string cfgFile in fsxCfgFiles)
                                        {
                                            try
                                            {
                                                bool isSmoke = false;
                                                bool isSmoke70Found = false;
                                                StringBuilder stringBuilder = new StringBuilder();
                                                foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                                {
                                                    if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                                    {
                                                        isSmoke = true;
                                                    }
                                                    if (isSmoke)
                                                    {
                                                        // smoke.70 becomes the rainbow-trail entry and
                                                        // smoke.71 a dummy, the same two lines a fresh
                                                        // install writes.
                                                        if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                                        {
                                                            stringBuilder.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                            stringBuilder.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                            isSmoke70Found = true;
                                                        }
                                                        else
                                                        {
                                                            if (isSmoke70Found)
                                                            {
                                                                Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                                Match match = regex.Match(line);
                                                                if (match.Success)
                                                                {
                                                                    int slot = int.Parse(match.Groups[1].ToString());
                                                                    // Effectively drops 71, since 70 is caught by the
                                                                    // replacement branch.
                                                                    if (slot > 69 && slot < 72)
                                                                    {
                                                                        continue;
                                                                    }
                                                                }
                                                            }
                                                            stringBuilder.Append(line + "\r\n");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        stringBuilder.Append(line + "\r\n");
                                                    }
                                                }
                                                // Without smoke.70 the file stays as it was and the
                                                // upgrade message names it.
                                                if (isSmoke70Found)
                                                {
                                                    File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Unable to upgrade 1.0 to 1.1 FSX Wing condensation effect to aircraft.cfg " + cfgFile);
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Error occur while upgrading FSX Wing condensation effect to aircraft.cfg " + cfgFile);
                                                continue;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Console.WriteLine("Nothing to upgrade for FSX Wing Condensation Effects");
                                }
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Wing Condensation Effect");
                            }
                        }
                        else
                        {
                            // Fresh install: three separate anchors, each replaced with its own
                            // block.
                            Console.WriteLine("Installing FSX Wing Condensation effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke27Found = false;
                                    bool isSmoke31Found = false;
                                    bool isSmoke70Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // smoke.27 is the first anchor and also turns on the
                                            // filter in the final branch.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.27(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.27=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.28=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                isSmoke27Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.31(\\s|\\=))"))
                                            {
                                                // smoke.31 expands to four slots, 31 to 34: the hi
                                                // pair, then the low pair.
                                                stringBuilder.Append("smoke.31=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.32=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.33=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.34=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                isSmoke31Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                            {
                                                // These are the same two lines the 1.0 upgrade
                                                // writes, so fresh and upgraded installs end up with
                                                // identical 70/71 entries.
                                                stringBuilder.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                isSmoke70Found = true;
                                            }
                                            else
                                            {
                                                // The filter only turns on after smoke.27. Slots 28,
                                                // 32 to 34, or 71 listed before it are kept.
                                                if (isSmoke27Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Anchors 31 and 70 never reach this test, so in
                                                        // practice it drops 28, 32, 33, 34 and 71. For
                                                        // example, an original "smoke.33=" line after
                                                        // smoke.27 is removed.
                                                        if (slot == 28 || (slot > 31 && slot < 35) || (slot > 69 && slot < 72))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All three anchors must be present, or nothing is written.
                                    if (isSmoke27Found && isSmoke31Found && isSmoke70Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    // Volumetric lighting: six anchors in [SMOKESYSTEM] (39, 49, 74, 77, 82 and
                    // 94), each replaced by a block. Together they cover 39 to 46, 49 to 63, 74,
                    // 77 to 80, 82 to 88, and 94 and 95.
                    if (control.Name == "FSX_volLightChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Volumetric Lighting Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Volumetric Lighting Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Volumetric Lighting effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke39Found = false;
                                    bool isSmoke49Found = false;
                                    bool isSmoke74Found = false;
                                    bool isSmoke77Found = false;
                                    bool isSmoke82Found = false;
                                    bool isSmoke94Found = false;
                                    bool is300ER = false;
                                    // The 300ER blocks use different position values for several
                                    // entries but keep the same slot numbers, so one filter serves
                                    // both variants.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // smoke.39 turns on the filter. Anchors met before it
                                            // are still replaced, but their neighbouring slots are
                                            // not filtered.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.39(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.39=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.40=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                // Only 41 to 46 change between variants; 39 and 40
                                                // are the same for all.
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.41=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.42=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.43=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.44=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.45=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.46=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.41=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.42=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.43=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.44=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.45=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.46=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke39Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.49(\\s|\\=))"))
                                            {
                                                // The eight turnoff entries, 49 to 56, are the same
                                                // for all variants; only 57 to 60 vary.
                                                stringBuilder.Append("smoke.49=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.50=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.51=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.52=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.53=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.54=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.55=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.56=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.57=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.58=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.59=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.60=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.57=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.58=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.59=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.60=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                // 61 to 63 share one position except for the third
                                                // coordinate: 010.00, 014.00 and 018.00.
                                                stringBuilder.Append("smoke.61=\t-045.00,\t 000.00,\t 010.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.62=\t-045.00,\t 000.00,\t 014.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.63=\t-045.00,\t 000.00,\t 018.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                isSmoke49Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.74(\\s|\\=))"))
                                            {
                                                // 74 is a single slot with no neighbours to remove,
                                                // so it does not appear in the filter.
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.74=\t-131.00,     000.00,     011.00,   \tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.74=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke74Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.77(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.77=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.78=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.79=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.80=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.77=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.78=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.79=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.80=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke77Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.82(\\s|\\=))"))
                                            {
                                                // This block fills 82 to 88, with beacon entries at
                                                // 83 and 87 among the landing-light slots. The first
                                                // coordinate of 87 also changes with the variant:
                                                // 062.00 for the 300ER, 045.00 otherwise.
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.82=\t 069.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.84=\t 069.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.85=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.86=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.87=    062.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.88=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.82=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.84=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.85=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.86=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.87=    045.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.88=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke82Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.94(\\s|\\=))"))
                                            {
                                                // For 94, the 300ER uses -113.00 as the first
                                                // coordinate instead of -098.00.
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.94=\t-113.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.95=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.94=\t-098.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.95=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke94Found = true;
                                            }
                                            else
                                            {
                                                // The filter is active only after smoke.39 has been
                                                // seen.
                                                if (isSmoke39Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // && binds tighter than ||, so this reads as five
                                                        // ranges: 39–46, 49–63, 77–80, 82–88 and 94–95.
                                                        // Anchors are caught earlier, and 74 needs no range.
                                                        // For example, an original "smoke.60=" after
                                                        // smoke.39 is dropped, while "smoke.64=" is kept.
                                                        if (slot > 38 && slot < 47 || slot > 48 && slot < 64 || slot > 76 && slot < 81 || slot > 81 && slot < 89 || slot > 93 && slot < 96)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All six anchors are required, or the file is not written.
                                    if (isSmoke39Found && isSmoke49Found && isSmoke74Found && isSmoke77Found && isSmoke82Found && isSmoke94Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Volumetric Lighting effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Volumetric Lighting effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_wfeVorticesChkBox")
                    {
                        // From here the effect checks form an else-if chain off the
                        // volumetric-lighting test instead of separate ifs. Every checkbox name is
                        // distinct, so at most one branch runs for a given control either way. A
                        // new effect behaves the same whether it is added as an else-if or as a
                        // standalone if.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Wing Flaps Engine Vorticies Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Wing Flaps Engine Vorticies Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Wing Flaps Engine Vorticies effect");
                            // Wing, flap and engine vortices: anchors 35, 47, 75 and 97 expand to
                            // 35–38, 47–48, 75–76 and 97–98.
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke35Found = false;
                                    bool isSmoke47Found = false;
                                    bool isSmoke75Found = false;
                                    bool isSmoke97Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // smoke.35 turns on the filter; the other three
                                            // anchors do not.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.35(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.35=\t-057.00,\t 000.00,\t 015.00,\tfsfx_T7_wing_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.36=\t-057.00,\t 000.00,\t 016.00,\tfsfx_T7_wing_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.37=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.38=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                isSmoke35Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.47(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.47=\t-057.00,\t 000.00,\t 017.00,\tfsfx_T7_wing_vortex_high     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.48=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_high     //FSFX_777IM_Effect\r\n");
                                                isSmoke47Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.75(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.75=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.76=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                isSmoke75Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.97(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.97=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.98=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                isSmoke97Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke35Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Read under && before ||, the ranges are 35–38,
                                                        // 47–48, 75–76 and 97–98. With anchors caught
                                                        // earlier, this drops 36–38, 48, 76 and 98.
                                                        if (slot > 34 && slot < 39 || slot > 46 && slot < 49 || slot > 74 && slot < 77 || slot > 96 && slot < 99)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All four anchors are required.
                                    if (isSmoke35Found && isSmoke47Found && isSmoke75Found && isSmoke97Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_brakeDustChkBox")
                    {
                        // Brake dust: replaces the single slot 67. Nothing else is written, so no
                        // filter is needed.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Brake Dust Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Brake Dust Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Brake Dust effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke67Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // There is no guard, so every smoke.67 line after the
                                            // header is replaced.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.67(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.67=\t-020.00,\t 000.00,\t-012.00,\tfsfx_T7_brakeDust     //FSFX_777IM_Effect\r\n");
                                                isSmoke67Found = true;
                                            }
                                            else
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke67Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Brake Dust effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Brake Dust effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_engWaterSpoutChkBox")
                    {
                        // Engine water spout: replaces smoke.89 with slots 89 to 92.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Engine Water Spout Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Engine Water Spout Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Engine Water Spout effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke89Found = false;
                                    bool is300ER = false;
                                    // The 300ER uses 013.70 as the first coordinate; the other
                                    // variants use 013.00.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // The guard turns later smoke.89 lines into filter
                                            // candidates, so a duplicate 89 is dropped rather than
                                            // expanded again.
                                            if (!isSmoke89Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.89(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.89=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.90=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.91=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.92=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.89=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.90=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.91=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.92=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke89Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke89Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 89 to 92 once the first smoke.89 has been
                                                        // written.
                                                        if (slot > 88 && slot < 93)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke89Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Engine Water Spout effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // The exception text is added to the message.
                                    MessageBox.Show("Error occur while adding FSX Engine Water Spout effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_raindropFusChkBox")
                    {
                        // Raindrop from fuselage: adds light.1 and light.2 after light.0 in
                        // [LIGHTS].
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Raindrop from fuselage Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Raindrop from fuselage Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Raindrop from fuselage effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isLight = false;
                                    bool isLight0Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        // This effect uses [LIGHTS] as its section and never looks
                                        // at [EFFECTS] or [SMOKESYSTEM].
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[LIGHTS\\](\\s|$))"))
                                        {
                                            isLight = true;
                                        }
                                        if (isLight)
                                        {
                                            // "light.0" needs whitespace or "=" after the zero, so
                                            // "light.01=" does not match.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)light.0(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                // light.0 is kept and the two entries follow it.
                                                // There is no filter, so existing light.1 and
                                                // light.2 lines also stay in the file.
                                                stringBuilder.Append("light.1=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_left_rainDrops     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("light.2=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_right_rainDrops     //FSFX_777IM_Effect\r\n");
                                                isLight0Found = true;
                                            }
                                            else
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // Written only if light.0 appears at or after the [LIGHTS]
                                    // header.
                                    if (isLight0Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Raindrop effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Raindrop effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_wheelSprayChkBox")
                    {
                        // Wheel spray: adds WheelWetSpray and WheelSnowSpray after touchdown in
                        // [EFFECTS], and comments out existing ones.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX Wheel Spray Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX Wheel Spray Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Wheel Spray effect");
                            foreach (string cfgFile in fsxCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect)
                                        {
                                            // continue keeps the touchdown line from being
                                            // appended a second time by the final append.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("WheelWetSpray=fsfx_T7_WheelWetSpray     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("WheelSnowSpray=fsfx_T7_WheelSnowSpray     //FSFX_777IM_Effect\r\n");
                                                isTouchdownFound = true;
                                                continue;
                                            }
                                            // A key already prefixed with "//" does not match, so
                                            // disabled lines are not prefixed again.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WheelWetSpray(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WheelSnowSpray(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                        }
                                        // Every line not consumed by the [EFFECTS] handling, in
                                        // any section, is copied unchanged.
                                        stringBuilder.Append(line + "\r\n");
                                    }
                                    // The touchdown anchor alone decides whether the file is
                                    // written.
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Wheel Spray effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_touchdownChkBox")
                    {
                        // FSX:SE touchdown: the same replacement as for FSX, applied to the FSX:SE
                        // variant files.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Touchdown Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Touchdown Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Touchdown effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            // The new entry still begins with "touchdown=", so
                                            // other FSX:SE effects keep their anchor.
                                            stringBuilder.Append("touchdown=fsfx_T7_touchDown, 1     //FSFX_777IM_Effect\r\n");
                                            isTouchdownFound = true;
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE touchdown effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_contrailsChkBox")
                    {
                        // FSX:SE contrails: either the touchdown line or smoke.64 is enough for
                        // the file to be written.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Contrails Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Contrails Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Contrails effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool change = false;
                                    bool isSmoke = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                            stringBuilder.Append("contrail=fx_dummy     //FSFX_777IM_Effect\r\n");
                                            change = true;
                                        }
                                        else
                                        {
                                            if (isSmoke)
                                            {
                                                if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.64(\\s|\\=))"))
                                                {
                                                    stringBuilder.Append("smoke.64=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.65=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.66=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_low     //FSFX_777IM_Effect\r\n");
                                                    change = true;
                                                    continue;
                                                }
                                                // change may already be true from the touchdown
                                                // anchor, so 65 and 66 can be dropped before
                                                // smoke.64 is reached.
                                                if (change)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        if (slot > 64 && slot < 67)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (change)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Contrails effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_coldStartChkBox")
                    {
                        // FSX:SE cold start: the entry goes after touchdown, and existing startup
                        // lines are kept.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Cold Start Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Cold Start Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Cold Start effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                            stringBuilder.Append("startup=fsfx_T7_engColdStart     //FSFX_777IM_Effect\r\n");
                                            isTouchdownFound = true;
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Cold Start effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_engineSprayChkBox")
                    {
                        // FSX:SE jet wash: touchdown plus smoke.1, smoke.93 and smoke.96 are all
                        // needed before the file is written.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Engine Jet Wash Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Engine Jet Wash Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Engine Jet Wash effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isSmoke = false;
                                    bool isTouchdownFound = false;
                                    bool isSmoke1Found = false;
                                    bool isSmoke93Found = false;
                                    bool isSmoke96Found = false;
                                    bool is300ER = false;
                                    // Only the smoke.96 position depends on the variant here.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("SnowEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("WetEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                isTouchdownFound = true;
                                                continue;
                                            }
                                            // "//"-prefixed keys do not match, so nothing is
                                            // commented out twice.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)SnowEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WetEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                        }
                                        if (isSmoke)
                                        {
                                            // The first smoke.1 anchors the 1-to-20 block;
                                            // "smoke.10" does not match.
                                            if (!isSmoke1Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.1(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.1=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.2=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.3=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.4=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.5=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.6=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.7=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.8=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.9=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.10=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.11=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.12=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.13=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.14=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.15=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.16=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.17=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.18=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.19=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.20=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                isSmoke1Found = true;
                                            }
                                            else if (!isSmoke93Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.93(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.93=\t 000.00,\t 000.00,\t-003.00,\tfsfx_T7_BellyBeacon     //FSFX_777IM_Effect\r\n");
                                                isSmoke93Found = true;
                                            }
                                            else if (!isSmoke96Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.96(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.96=\t-131.00,     000.00,     011.00,    fsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.96=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke96Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke1Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 1 to 20 after smoke.1, including a repeated
                                                        // smoke.1.
                                                        if (slot > 0 && slot < 21)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isTouchdownFound && isSmoke1Found && isSmoke93Found && isSmoke96Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Engine Jet Wash effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Error occur while adding Engine Jet Wash effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_engineCondChkBox")
                    {
                        // FSX:SE engine condensation: smoke.21 expands to 21 to 26, and every
                        // smoke.21 line is expanded.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Engine Condensation Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Engine Condensation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Engine Condensation effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke21Found = false;
                                    bool is300ER = false;
                                    // The 300ER uses 020.30 as the first coordinate; the other
                                    // variants use 020.50.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.21(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.21=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.22=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.23=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.24=\t 020.30,     031.00,    -003.35,   \tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.25=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.26=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.21=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.22=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.23=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.24=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.25=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.26=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke21Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke21Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 22 to 26 found after smoke.21.
                                                        if (slot > 20 && slot < 27)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke21Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Engine Condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Engine Condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_latBlastChkBox")
                    {
                        // FSX:SE lateral jet blast: 29 expands to 29 and 30.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Lateral Jet Blast on Rotation Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Lateral Jet Blast on Rotation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Lateral Jet Blast on Rotation effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke29Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.29(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.29=\t-006.00,\t 031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_r     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.30=\t-006.00,\t-031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_l     //FSFX_777IM_Effect\r\n");
                                                isSmoke29Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke29Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Only slot 30 is dropped.
                                                        if (slot == 30)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke29Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Lateral Jet Blast on Rotation to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Lateral Jet Blast on Rotation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_wingCondChkBox")
                    {
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            // Unlike FSX, an already-recorded FSX:SE wing condensation entry gets
                            // no 1.0 rewrite of 70 and 71; it only logs. This matches the 1.0
                            // common-file step, which also covers FSX only.
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Wing Condensation Effects");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Wing Condensation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Wing Condensation effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke27Found = false;
                                    bool isSmoke31Found = false;
                                    bool isSmoke70Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.27(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.27=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.28=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                isSmoke27Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.31(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.31=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.32=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.33=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.34=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                isSmoke31Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                isSmoke70Found = true;
                                            }
                                            else
                                            {
                                                // The filter turns on only after smoke.27.
                                                if (isSmoke27Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Effectively drops 28, 32 to 34, and 71.
                                                        if (slot == 28 || (slot > 31 && slot < 35) || (slot > 69 && slot < 72))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All three anchors are required.
                                    if (isSmoke27Found && isSmoke31Found && isSmoke70Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_volLightChkBox")
                    {
                        // FSX:SE volumetric lighting: same six anchors, slot blocks and 300ER
                        // position rules as for FSX.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Volumetric Lighting Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Volumetric Lighting Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Volumetric Lighting effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke39Found = false;
                                    bool isSmoke49Found = false;
                                    bool isSmoke74Found = false;
                                    bool isSmoke77Found = false;
                                    bool isSmoke82Found = false;
                                    bool isSmoke94Found = false;
                                    bool is300ER = false;
                                    // The 300ER is detected from the path; only position values
                                    // change, not slot numbers.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.39(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.39=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.40=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.41=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.42=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.43=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.44=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.45=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.46=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.41=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.42=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.43=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.44=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.45=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.46=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke39Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.49(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.49=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.50=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.51=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.52=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.53=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.54=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.55=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.56=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.57=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.58=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.59=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.60=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.57=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.58=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.59=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.60=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                stringBuilder.Append("smoke.61=\t-045.00,\t 000.00,\t 010.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.62=\t-045.00,\t 000.00,\t 014.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.63=\t-045.00,\t 000.00,\t 018.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                isSmoke49Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.74(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.74=\t-131.00,     000.00,     011.00,   \tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.74=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke74Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.77(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.77=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.78=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.79=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.80=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.77=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.78=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.79=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.80=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke77Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.82(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.82=\t 069.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.84=\t 069.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.85=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.86=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.87=    062.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.88=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.82=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.84=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.85=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.86=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.87=    045.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.88=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke82Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.94(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.94=\t-113.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.95=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.94=\t-098.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.95=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke94Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke39Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Five ranges: 39–46, 49–63, 77–80, 82–88 and 94–95.
                                                        if (slot > 38 && slot < 47 || slot > 48 && slot < 64 || slot > 76 && slot < 81 || slot > 81 && slot < 89 || slot > 93 && slot < 96)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All six anchors are required.
                                    if (isSmoke39Found && isSmoke49Found && isSmoke74Found && isSmoke77Found && isSmoke82Found && isSmoke94Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Volumetric Lighting effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Volumetric Lighting effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_wfeVorticesChkBox")
                    {
                        // FSX:SE vortices: anchors 35, 47, 75 and 97, with the filter turned on by
                        // 35.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Wing Flaps Engine Vorticies Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Wing Flaps Engine Vorticies Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Wing Flaps Engine Vorticies effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke35Found = false;
                                    bool isSmoke47Found = false;
                                    bool isSmoke75Found = false;
                                    bool isSmoke97Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.35(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.35=\t-057.00,\t 000.00,\t 015.00,\tfsfx_T7_wing_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.36=\t-057.00,\t 000.00,\t 016.00,\tfsfx_T7_wing_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.37=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.38=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                isSmoke35Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.47(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.47=\t-057.00,\t 000.00,\t 017.00,\tfsfx_T7_wing_vortex_high     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.48=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_high     //FSFX_777IM_Effect\r\n");
                                                isSmoke47Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.75(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.75=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.76=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                isSmoke75Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.97(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.97=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.98=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                isSmoke97Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke35Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Ranges 35–38, 47–48, 75–76 and 97–98.
                                                        if (slot > 34 && slot < 39 || slot > 46 && slot < 49 || slot > 74 && slot < 77 || slot > 96 && slot < 99)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    // All four anchors are required.
                                    if (isSmoke35Found && isSmoke47Found && isSmoke75Found && isSmoke97Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_brakeDustChkBox")
                    {
                        // FSX:SE brake dust: only slot 67 is replaced.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Brake Dust Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Brake Dust Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Brake Dust effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke67Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.67(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.67=\t-020.00,\t 000.00,\t-012.00,\tfsfx_T7_brakeDust     //FSFX_777IM_Effect\r\n");
                                                isSmoke67Found = true;
                                            }
                                            else
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke67Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Brake Dust effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Brake Dust effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_engWaterSpoutChkBox")
                    {
                        // FSX:SE water spout: the first smoke.89 expands to 89 to 92.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Engine Water Spout Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Engine Water Spout Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX Engine Water Spout effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke89Found = false;
                                    bool is300ER = false;
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // The guard sends later smoke.89 lines to the filter,
                                            // where they are dropped.
                                            if (!isSmoke89Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.89(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.89=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.90=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.91=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.92=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.89=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.90=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.91=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.92=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke89Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke89Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 89 to 92 after the first smoke.89.
                                                        if (slot > 88 && slot < 93)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke89Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Engine Water Spout effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Engine Water Spout effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_raindropFusChkBox")
                    {
                        // FSX:SE raindrop: light.0 in [LIGHTS] is the anchor.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Raindrop from fuselage Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Raindrop from fuselage Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Raindrop from fuselage effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isLight = false;
                                    bool isLight0Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[LIGHTS\\](\\s|$))"))
                                        {
                                            isLight = true;
                                        }
                                        if (isLight)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)light.0(\\s|\\=))"))
                                            {
                                                // light.0 is kept; existing light.1 and light.2
                                                // lines remain as well.
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("light.1=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_left_rainDrops     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("light.2=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_right_rainDrops     //FSFX_777IM_Effect\r\n");
                                                isLight0Found = true;
                                            }
                                            else
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isLight0Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Raindrop effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Raindrop effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_wheelSprayChkBox")
                    {
                        // FSX:SE wheel spray: the spray entries go after touchdown and existing
                        // keys are commented out.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for FSX:SE Wheel Spray Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for FSX:SE Wheel Spray Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing FSX:SE Wheel Spray effect");
                            foreach (string cfgFile in fsxSeCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("WheelWetSpray=fsfx_T7_WheelWetSpray     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("WheelSnowSpray=fsfx_T7_WheelSnowSpray     //FSFX_777IM_Effect\r\n");
                                                isTouchdownFound = true;
                                                continue;
                                            }
                                            // A key already prefixed with "//" does not match
                                            // again.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WheelWetSpray(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WheelSnowSpray(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                        }
                                        stringBuilder.Append(line + "\r\n");
                                    }
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Wheel Spray effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_touchdownChkBox")
                    {
                        // P3D touchdown: the same replacement, applied to p3dCfgFiles.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Touchdown Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Touchdown Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Touchdown effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            // The entry still begins with "touchdown=", so other
                                            // P3D effects can anchor on it.
                                            stringBuilder.Append("touchdown=fsfx_T7_touchDown, 1     //FSFX_777IM_Effect\r\n");
                                            isTouchdownFound = true;
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D touchdown effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_contrailsChkBox")
                    {
                        // P3D contrails: either anchor is enough for the file to be written.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Contrails Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Contrails Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Contrails effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool change = false;
                                    bool isSmoke = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                            stringBuilder.Append("contrail=fx_dummy     //FSFX_777IM_Effect\r\n");
                                            change = true;
                                        }
                                        else
                                        {
                                            if (isSmoke)
                                            {
                                                if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.64(\\s|\\=))"))
                                                {
                                                    stringBuilder.Append("smoke.64=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.65=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.66=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_low     //FSFX_777IM_Effect\r\n");
                                                    change = true;
                                                    continue;
                                                }
                                                // The filter is on once either anchor has been seen.
                                                if (change)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        if (slot > 64 && slot < 67)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (change)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Contrails effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_coldStartChkBox")
                    {
                        // P3D cold start: the entry goes after touchdown, and existing startup
                        // lines are kept.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Cold Start Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Cold Start Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Cold Start effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect && Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                            stringBuilder.Append("startup=fsfx_T7_engColdStart     //FSFX_777IM_Effect\r\n");
                                            isTouchdownFound = true;
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Cold Start effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_engineSprayChkBox")
                    {
                        // P3D jet wash: all four anchors are required.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Engine Jet Wash Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Engine Jet Wash Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Engine Jet Wash effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isSmoke = false;
                                    bool isTouchdownFound = false;
                                    bool isSmoke1Found = false;
                                    bool isSmoke93Found = false;
                                    bool isSmoke96Found = false;
                                    bool is300ER = false;
                                    // Only smoke.96 depends on the variant in this effect.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("SnowEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("WetEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                isTouchdownFound = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)SnowEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WetEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                        }
                                        if (isSmoke)
                                        {
                                            // Only the first smoke.1 is the anchor.
                                            if (!isSmoke1Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.1(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.1=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.2=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.3=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.4=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.5=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.6=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.7=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.8=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.9=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.10=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.11=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.12=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.13=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.14=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.15=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.16=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.17=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.18=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.19=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.20=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                isSmoke1Found = true;
                                            }
                                            else if (!isSmoke93Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.93(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.93=\t 000.00,\t 000.00,\t-003.00,\tfsfx_T7_BellyBeacon     //FSFX_777IM_Effect\r\n");
                                                isSmoke93Found = true;
                                            }
                                            else if (!isSmoke96Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.96(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.96=\t-131.00,     000.00,     011.00,    fsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.96=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke96Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke1Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 1 to 20 after smoke.1.
                                                        if (slot > 0 && slot < 21)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isTouchdownFound && isSmoke1Found && isSmoke93Found && isSmoke96Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Engine Jet Wash effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Error occur while adding Engine Jet Wash effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_engineCondChkBox")
                    {
                        // P3D engine condensation: smoke.21 expands to 21 to 26.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for Engine Condensation Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for Engine Condensation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Engine Condensation effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke21Found = false;
                                    bool is300ER = false;
                                    // The 300ER uses 020.30 as the first coordinate; the other
                                    // variants use 020.50.
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.21(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.21=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.22=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.23=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.24=\t 020.30,     031.00,    -003.35,   \tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.25=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.26=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.21=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.22=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.23=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.24=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.25=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.26=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke21Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke21Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Drops 22 to 26 found after smoke.21.
                                                        if (slot > 20 && slot < 27)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke21Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Engine Condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Engine Condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_latBlastChkBox")
                    {
                        // P3D lateral jet blast: 29 expands to 29 and 30.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Lateral Jet Blast on Rotation Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Lateral Jet Blast on Rotation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Lateral Jet Blast on Rotation effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke29Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.29(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.29=\t-006.00,\t 031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_r     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.30=\t-006.00,\t-031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_l     //FSFX_777IM_Effect\r\n");
                                                isSmoke29Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke29Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Only slot 30 is dropped.
                                                        if (slot == 30)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke29Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Lateral Jet Blast on Rotation to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Lateral Jet Blast on Rotation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_wingCondChkBox")
                    {
                        // P3D wing condensation: an already-recorded entry only logs; there is no
                        // 70/71 rewrite for P3D.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Wing Condensation Effects");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Wing Condensation Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Wing Condensation effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke27Found = false;
                                    bool isSmoke31Found = false;
                                    bool isSmoke70Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.27(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.27=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.28=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                isSmoke27Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.31(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.31=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.32=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.33=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.34=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                isSmoke31Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                isSmoke70Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke27Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Effectively drops 28, 32 to 34, and 71.
                                                        if (slot == 28 || (slot > 31 && slot < 35) || (slot > 69 && slot < 72))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke27Found && isSmoke31Found && isSmoke70Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_volLightChkBox")
                    {
                        // P3D volumetric lighting: same anchors and variant rules as for FSX.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Volumetric Lighting Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Volumetric Lighting Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Volumetric Lighting effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke39Found = false;
                                    bool isSmoke49Found = false;
                                    bool isSmoke74Found = false;
                                    bool isSmoke77Found = false;
                                    bool isSmoke82Found = false;
                                    bool isSmoke94Found = false;
                                    bool is300ER = false;
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.39(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.39=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.40=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.41=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.42=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.43=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.44=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.45=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.46=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.41=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.42=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.43=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.44=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.45=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.46=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke39Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.49(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.49=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.50=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.51=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.52=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.53=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.54=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.55=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.56=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.57=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.58=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.59=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.60=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.57=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.58=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.59=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.60=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                stringBuilder.Append("smoke.61=\t-045.00,\t 000.00,\t 010.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.62=\t-045.00,\t 000.00,\t 014.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.63=\t-045.00,\t 000.00,\t 018.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                isSmoke49Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.74(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.74=\t-131.00,     000.00,     011.00,   \tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.74=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke74Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.77(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.77=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.78=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.79=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.80=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.77=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.78=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.79=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.80=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke77Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.82(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.82=\t 069.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.84=\t 069.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.85=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.86=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.87=    062.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.88=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.82=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.84=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.85=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.86=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.87=    045.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.88=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke82Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.94(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.94=\t-113.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.95=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.94=\t-098.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.95=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke94Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke39Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Five ranges: 39–46, 49–63, 77–80, 82–88 and 94–95.
                                                        if (slot > 38 && slot < 47 || slot > 48 && slot < 64 || slot > 76 && slot < 81 || slot > 81 && slot < 89 || slot > 93 && slot < 96)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke39Found && isSmoke49Found && isSmoke74Found && isSmoke77Found && isSmoke82Found && isSmoke94Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Volumetric Lighting effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Volumetric Lighting effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_wfeVorticesChkBox")
                    {
                        // P3D vortices: anchors 35, 47, 75 and 97.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Wing Flaps Engine Vorticies Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Wing Flaps Engine Vorticies Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Wing Flaps Engine Vorticies effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke35Found = false;
                                    bool isSmoke47Found = false;
                                    bool isSmoke75Found = false;
                                    bool isSmoke97Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.35(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.35=\t-057.00,\t 000.00,\t 015.00,\tfsfx_T7_wing_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.36=\t-057.00,\t 000.00,\t 016.00,\tfsfx_T7_wing_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.37=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.38=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                isSmoke35Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.47(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.47=\t-057.00,\t 000.00,\t 017.00,\tfsfx_T7_wing_vortex_high     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.48=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_high     //FSFX_777IM_Effect\r\n");
                                                isSmoke47Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.75(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.75=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.76=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                isSmoke75Found = true;
                                            }
                                            else if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.97(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.97=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("smoke.98=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                isSmoke97Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke35Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        // Ranges 35–38, 47–48, 75–76 and 97–98.
                                                        if (slot > 34 && slot < 39 || slot > 46 && slot < 49 || slot > 74 && slot < 77 || slot > 96 && slot < 99)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke35Found && isSmoke47Found && isSmoke75Found && isSmoke97Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Wing condensation effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_brakeDustChkBox")
                    {
                        // P3D brake dust: only slot 67 is replaced.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Brake Dust Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Brake Dust Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Brake Dust effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke67Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)smoke.67(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("smoke.67=\t-020.00,\t 000.00,\t-012.00,\tfsfx_T7_brakeDust     //FSFX_777IM_Effect\r\n");
                                                isSmoke67Found = true;
                                            }
                                            else
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke67Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Brake Dust effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Brake Dust effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_engWaterSpoutChkBox")
                    {
                        // P3D water spout: the first smoke.89 expands to 89 to 92.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Engine Water Spout Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Engine Water Spout Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Engine Water Spout effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isSmoke = false;
                                    bool isSmoke89Found = false;
                                    bool is300ER = false;
                                    if (cfgFile.Contains("PMDG 777-300ER"))
                                    {
                                        is300ER = true;
                                    }
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            isSmoke = true;
                                        }
                                        if (isSmoke)
                                        {
                                            // The guard sends duplicate smoke.89 lines to the
                                            // filter, which drops them.
                                            if (!isSmoke89Found && Regex.IsMatch(line, "(?i:(^|\\s)smoke.89(\\s|\\=))"))
                                            {
                                                if (is300ER)
                                                {
                                                    stringBuilder.Append("smoke.89=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.90=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.91=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.92=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder.Append("smoke.89=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.90=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.91=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder.Append("smoke.92=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                isSmoke89Found = true;
                                            }
                                            else
                                            {
                                                if (isSmoke89Found)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(line);
                                                    if (match.Success)
                                                    {
                                                        int slot = int.Parse(match.Groups[1].ToString());
                                                        if (slot > 88 && slot < 93)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isSmoke89Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Engine Water Spout effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Error occur while adding P3D Engine Water Spout effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_raindropFusChkBox")
                    {
                        // P3D raindrop: light.0 in [LIGHTS] is the anchor.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Raindrop from fuselage Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Raindrop from fuselage Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Raindrop from fuselage effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isLight = false;
                                    bool isLight0Found = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[LIGHTS\\](\\s|$))"))
                                        {
                                            isLight = true;
                                        }
                                        if (isLight)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)light.0(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                // There is no filter, so existing light.1 and
                                                // light.2 lines stay next to these.
                                                stringBuilder.Append("light.1=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_left_rainDrops     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("light.2=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_right_rainDrops     //FSFX_777IM_Effect\r\n");
                                                isLight0Found = true;
                                            }
                                            else
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder.Append(line + "\r\n");
                                        }
                                    }
                                    if (isLight0Found)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Raindrop effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Raindrop effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_wheelSprayChkBox")
                    {
                        // P3D wheel spray: the spray entries go after touchdown and existing keys
                        // are commented out.
                        if (Array.IndexOf(installedEffects, control.Name) > -1)
                        {
                            if (isInstalled)
                            {
                                Console.WriteLine("Nothing to upgrade for P3D Wheel Spray Effect");
                            }
                            else
                            {
                                Console.WriteLine("Nothing upgradable for P3D Wheel Spray Effect");
                            }
                        }
                        else
                        {
                            Console.WriteLine("Installing P3D Wheel Spray effect");
                            foreach (string cfgFile in p3dCfgFiles)
                            {
                                try
                                {
                                    bool isEffect = false;
                                    bool isTouchdownFound = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string line in File.ReadAllLines(cfgFile, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(line, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            isEffect = true;
                                        }
                                        if (isEffect)
                                        {
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder.Append(line + "\r\n");
                                                stringBuilder.Append("WheelWetSpray=fsfx_T7_WheelWetSpray     //FSFX_777IM_Effect\r\n");
                                                stringBuilder.Append("WheelSnowSpray=fsfx_T7_WheelSnowSpray     //FSFX_777IM_Effect\r\n");
                                                isTouchdownFound = true;
                                                continue;
                                            }
                                            // A key already prefixed with "//" does not match
                                            // again.
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WheelWetSpray(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(line, "(?i:(^|\\s)WheelSnowSpray(\\s|\\=))"))
                                            {
                                                stringBuilder.Append("//" + line + "\r\n");
                                                continue;
                                            }
                                        }
                                        stringBuilder.Append(line + "\r\n");
                                    }
                                    if (isTouchdownFound)
                                    {
                                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Wheel Spray effect to aircraft.cfg " + cfgFile);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + cfgFile);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            // Runs even when every cfg edit failed, because those failures only show messages.
            try
            {
                // Writing under HKEY_LOCAL_MACHINE needs elevation; without it, CreateSubKey
                // throws and the catch reports it.
                RegistryKey localMachine = Registry.LocalMachine;
                // CreateSubKey opens the key if it already exists, so each run overwrites the
                // values of the previous one.
                RegistryKey subKey = localMachine.CreateSubKey(RecordKeyName);
                // Stored as InstalledVersion; the upgrade branches at the top compare
                // installedVersion against "1.0" and "1.1".
                subKey.SetValue("InstalledVersion", latestVersion);
                // effectsList replaces the previous InstalledEffects value outright. It lists
                // exactly the boxes checked on this run, including those whose cfg edit failed or
                // was skipped as already present. It ends with a trailing separator, e.g.
                // "FSX_touchdownChkBox;FSX_contrailsChkBox;".
                subKey.SetValue("InstalledEffects", effectsList);
                subKey.Close();
            }
            catch
            {
                // A registry failure does not change the return value.
                MessageBox.Show("Unable to write to registry the installed effects");
            }
            // true means the base-pack step succeeded; individual cfg edits may still have failed.
            return true;
        }
    }
}
