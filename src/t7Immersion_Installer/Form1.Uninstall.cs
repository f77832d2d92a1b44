/*
 * Takes installed effects back out of the simulators' aircraft files, then rewrites or deletes the
 * registry record of what is installed. In full-uninstall mode the effect names only pick
 * simulators, and UninstallEffects strips the shared files and every marker-tagged line for each
 * one. Otherwise each name selects one switch case that rebuilds every aircraft.cfg of one
 * simulator line by line in a StringBuilder and writes it back. The rebuild either drops that
 * effect's keys or resets its smoke slots to the placeholder line InstallEffects created. Both
 * modes then read the InstalledEffects value under RecordKeyName, take out the handled names, and
 * write the rest back or delete the key.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Linq;

namespace t7Immersion_Installer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Removes installed effects and then updates or deletes the registry record of them. With
        /// uninstallRadioButton checked, the names in effects only decide which simulators get
        /// their shared effects removed. Otherwise each entry names one effect for one simulator,
        /// and that effect is taken out of every 777 aircraft.cfg for that simulator. Error message
        /// boxes are modal, so the method waits on the user whenever one is shown.
        /// </summary>
        private bool unInstall(string[] effects)
        {
            // result starts true and is only ever set to false, so one failure anywhere makes the
            // whole call report failure even when every later step succeeds.
            bool result = true;

            // In this branch effects is used only to pick simulators. No aircraft.cfg is edited
            // here.
            if (uninstallRadioButton.Checked)
            {
                // Each flag ends true when any name carries that simulator's prefix, so
                // UninstallEffects runs at most once per simulator however many of its effects are
                // listed.
                bool FSXexist = false;
                bool FSXSEexist = false;
                bool P3Dexist = false;
                
                // An empty array or a list holding only "" sets no flag, so no shared files are
                // removed and the method goes straight to the registry step.
                foreach (string effect in effects)
                {
                    // Contains is a plain substring test. "FSXSE_touchdownChkBox" does not contain
                    // "FSX_", because its X is followed by S, so each prefix marks only its own
                    // simulator.
                    if (effect.Contains("FSX_"))
                    { FSXexist = true; }
                    if (effect.Contains("FSXSE_"))
                    { FSXSEexist = true; }
                    if (effect.Contains("P3D_"))
                    { P3Dexist = true; }
                }

                // The shared removals run in a fixed order, FSX, then FSXSE, then P3D. A failure
                // for one simulator does not stop the next.
                Console.WriteLine("Removing required common effects");

                if (FSXexist == true)
                {
                    // UninstallEffects already shows its own message box for each step that fails.
                    // This box only adds a per-simulator summary and clears result.
                    if (UninstallEffects("FSX") == false)
                    {
                        MessageBox.Show("Error Occur while removing FSX common effects", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                }
                if (FSXSEexist == true)
                {
                    // Same handling as the FSX call above, for the FSXSE install path.
                    if (UninstallEffects("FSXSE") == false)
                    {
                        MessageBox.Show("Error Occur while removing FSX:SE common effects", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                }
                if (P3Dexist == true)
                {
                    // Same handling for the P3D install path.
                    if (UninstallEffects("P3D") == false)
                    {
                        MessageBox.Show("Error Occur while removing P3D common effects", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        result = false;
                    }
                }
                // if PrecipiFX install detected    
                try
                {
                    // Another add-on is detected only when this key exists and holds an
                    // InstalledVersion value. The notice is information only and changes nothing
                    // on disk.
                    RegistryKey precipitFxKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\MelroNex Solutions Inc.\FSFX\PrecipitFX");
                    if (precipitFxKey != null)
                    {
                        Object precipitFxVersion = precipitFxKey.GetValue("InstalledVersion");
                        if (precipitFxVersion != null)
                        {
                            // The box is modal, so the uninstall waits here until the user closes
                            // it.
                            MessageBox.Show("If you want the PrecipitFX effects on the PMDG 777 please run the PrecipitFX installer and click Rescan for new aircraft.", "PrecipitFX Installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any registry error here, such as missing read access, is only logged and
                    // leaves result unchanged.
                    Console.WriteLine("Unable to check if PFX is installed in registry: " + ex.ToString());
                }
            }
            else
            {
                // Each name is handled on its own. A name listed twice runs its case twice, the
                // second time on files the first pass already edited.
                foreach (string effect in effects)
                {
                    // The three lists depend only on fields, so every name gets the same lists.
                    // Only the list for the name's own simulator is used by its case.
                    string[] fsxCfgFiles, fsxSeCfgFiles, p3dCfgFiles;

                    // The 300ER flag adds the middle aircraft folder, giving three files instead
                    // of two. If fsxPath is null, the concatenation treats it as empty and the
                    // paths start at the current drive root. A missing file then throws inside the
                    // case and is only logged.
                    if (fsxHas300ER)
                    {
                        fsxCfgFiles = new string[] {
                                fsxPath+@"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                fsxPath+@"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                fsxPath+@"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"
                        };
                    }
                    else
                    {
                        fsxCfgFiles = new string[] {
                            fsxPath+@"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                            fsxPath+@"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"
                        };
                    }

                    // Same list building for the FSXSE install, driven by fsxSeHas300ER.
                    if (fsxSeHas300ER)
                    {
                        fsxSeCfgFiles = new string[] {
                                fsxSePath+@"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                fsxSePath+@"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                fsxSePath+@"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"
                            };
                    }
                    else
                    {
                        fsxSeCfgFiles = new string[] {
                            fsxSePath+@"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                            fsxSePath+@"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"
                        };
                    }

                    // Same list building for the P3D install, driven by p3dHas300ER.
                    if (p3dHas300ER)
                    {
                        p3dCfgFiles = new string[] {
                                p3dPath+@"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                p3dPath+@"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                p3dPath+@"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"
                            };
                    }
                    else
                    {
                        p3dCfgFiles = new string[] {
                            p3dPath+@"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                            p3dPath+@"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"
                        };
                    }

                    // Case labels are exact, case-sensitive matches on prefix plus check box name.
                    // Any other non-empty name lands in default and is only logged. Inside a case,
                    // a failure on one file is logged and the loop moves on to the next file, so
                    // no case ever changes result.
                    switch (effect)
                    {
                        // Resets the touchdown key instead of deleting it. Each aircraft.cfg is
                        // rebuilt in full, so line order is kept, but every line ends in CRLF
                        // afterwards, whatever ending it had before.
                        case "FSX_touchdownChkBox":
                             Console.WriteLine("Uninstalling FSX Touchdown effect");
                             foreach (string cfgFile in fsxCfgFiles)
                             {
                                 try
                                 {
                                     // isEffect turns on at the [EFFECTS] header and never turns
                                     // off. Touchdown keys in any section after the header are
                                     // matched, and keys before it are left alone.
                                     bool isEffect = false;
                                     bool change = false;
                                     StringBuilder sb = new StringBuilder();
                                     // The same Encoding.Default is used to read and to write, so
                                     // characters go through one encoding both ways. ReadAllLines
                                     // strips the line endings, and the appends below put CRLF
                                     // back.
                                     string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                     foreach (string line in cfglines)
                                     {
                                         // The header test is case-insensitive. It needs line
                                         // start or whitespace before the bracket and whitespace
                                         // or line end after it, so "[effects] ; note" counts but
                                         // "[EFFECTS]x" does not.
                                         if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                         {
                                             isEffect = true;
                                         }
                                         // The key must be followed by whitespace or "=", so
                                         // "touchdown = x" matches while "touchdown_left=x" does
                                         // not. Every matching line is replaced, not just the
                                         // first.
                                         if (isEffect && Regex.IsMatch(line, @"(?i:(^|\s)touchdown(\s|\=))"))
                                         {
                                             // The fixed entry written here is the same one
                                             // UninstallEffects writes back during a full
                                             // uninstall.
                                             sb.Append("touchdown=fx_PMDG_777_tchdwn_smoke, 1\r\n");
                                             change = true;
                                         }
                                         else
                                         {
                                             sb.Append(line + "\r\n");
                                         }
                                     }
                                     // change is set by at least one replacement. With none,
                                     // nothing is written and the file keeps its exact bytes and
                                     // line endings.
                                     if (change == true)
                                     {
                                         File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                     }
                                     else
                                     {
                                         Console.WriteLine("Unable to remove FSX touchdown effect from aircraft.cfg " + cfgFile);
                                     }

                                 }
                                 catch
                                 {
                                     // The bare catch swallows every exception, a missing file
                                     // included, and only logs it. The write is the last step, so
                                     // a read failure leaves the file as it was.
                                     Console.WriteLine("Error occur while modifing aircraft.cfg " + cfgFile);
                                 }
                             }
                            break;
                        // Drops every contrail key and resets smoke slots 64 to 66 to the
                        // placeholder line.
                        case "FSX_contrailsChkBox":
                             Console.WriteLine("Uninstalling FSX Contrails effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // isSmoke turns on at [SMOKESYSTEM] and stays on, so slot
                                        // lines in later sections are tested too.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            // Same header rule as for [EFFECTS]: whitespace or
                                            // line edge on both sides, case-insensitive.
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            // This test is not tied to any section. Every line in
                                            // the file with a contrail key followed by whitespace
                                            // or "=" is dropped, because this if has no else.
                                            // Example: "contrail=x" above [SMOKESYSTEM] is removed
                                            // as well.
                                            if (!Regex.IsMatch(line, @"(?i:(^|\s)contrail(\s|\=))"))
                                            {
                                                // Lines before [SMOKESYSTEM] that are not contrail
                                                // keys are copied unchanged by the else below.
                                                if (isSmoke)
                                                {
                                                    // The pattern takes "smoke", any run of literal
                                                    // dots, then the first digits. On "smoke.65=..."
                                                    // group 1 is "65". The [SMOKESYSTEM] header has no
                                                    // digits after "smoke", so it does not match. The
                                                    // first match anywhere in the line is used, not only
                                                    // one at its start.
                                                    Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match m = regex.Match(line);
                                                    if (m.Success)
                                                    {
                                                        // Group 1 holds only the digit run, so a line such
                                                        // as "smoke.065=" yields "065".
                                                        string slotText = m.Groups[1].ToString();
                                                        // Int32.Parse turns "065" into 65. A digit run too
                                                        // large for an int, such as eleven nines, throws
                                                        // here, and the catch below logs it and leaves the
                                                        // file as read.
                                                        int slot = Int32.Parse(slotText);
                                                        // Slots 64, 65 and 66 belong to this effect. For
                                                        // example, 64 gives 64 > 63 and 64 < 67, while 67
                                                        // fails the upper bound and its line is kept.
                                                        if ((slot > 63) && (slot < 67))
                                                        {
                                                            // The slot is reset to the placeholder, not deleted,
                                                            // so its number stays in use. The marker comment at
                                                            // the end lets UninstallEffects strip the line in a
                                                            // full uninstall. The number is written from the
                                                            // parsed int, so "smoke.065" comes back as
                                                            // "smoke.65".
                                                            sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                        }
                                                        else
                                                        {
                                                            // Slot lines outside the range are copied exactly as
                                                            // read.
                                                            sb.Append(line + "\r\n");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Lines after the header that hold no slot number,
                                                        // such as blank lines or the header itself, are
                                                        // copied unchanged.
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                        }
                                        // Unlike the touchdown case, the file is always written
                                        // here, even when no line matched.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log includes the exception text, so the failing file
                                        // and the reason both appear on the console.
                                        Console.WriteLine("Error occur while removing FSX Contrails effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Deletes startup keys from [EFFECTS] on, rather than resetting them.
                        case "FSX_coldStartChkBox":
                             Console.WriteLine("Uninstalling FSX Cold Start effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Same one-way section flag as in the touchdown case: once
                                        // [EFFECTS] is seen, every later line is eligible.
                                        bool isEffect = false;
                                        bool change = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            // Each startup key at or after [EFFECTS] is dropped
                                            // entirely, because the matching branch appends
                                            // nothing. A startup key above the header survives.
                                            if (isEffect && Regex.IsMatch(line,@"(?i:(^|\s)startup(\s|\=))"))
                                            {                                                
                                                // change only records that a line was dropped. The
                                                // drop itself comes from skipping the append.
                                                change = true;                                            
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }
                                        // With no startup key found, nothing is written and only
                                        // the message below is logged.
                                        if (change == true)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Unable to Remove FSX Cold Start effect from aircraft.cfg " + cfgFile);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Cold Start effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Removes two wash keys from [EFFECTS] and resets the smoke slots that
                        // belong to the spray.
                        case "FSX_engineSprayChkBox":
                             Console.WriteLine("Uninstalling FSX Engine spray effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Both section flags are tracked at once, because this
                                        // effect lives in two places: keys in [EFFECTS] and a set
                                        // of smoke slots.
                                        bool isEffect = false;
                                        bool isSmoke = false;
                                        // These two found flags gate the write after the loop.
                                        bool isEngSnowFound = false;
                                        bool isEngWetFound = false;
                                        StringBuilder sb = new StringBuilder();
                                        // Only the lines are kept in memory; the StringBuilder
                                        // holds the rebuilt text until the final decision to
                                        // write.
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            // Each header is tested on every line, so the two
                                            // flags turn on independently in whatever order the
                                            // sections appear.
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            // From [EFFECTS] on, either wash key is dropped, and
                                            // continue skips the smoke test for that line.
                                            if (isEffect)
                                            {
                                                // Matches "SnowEngineWash" followed by whitespace or
                                                // "=", case-insensitive. Each match sets the flag
                                                // again, so duplicates are all dropped.
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)SnowEngineWash(\s|\=))"))
                                                {
                                                    isEngSnowFound = true;
                                                    continue;
                                                }
                                                // Same rule for the wet wash key.
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WetEngineWash(\s|\=))"))
                                                {
                                                    isEngWetFound = true;
                                                    continue;
                                                }
                                             }
                                             // A line reaches this test only if it was not a
                                             // dropped wash key.
                                             if (isSmoke)
                                             {
                                                 // Same slot pattern as in the contrails case:
                                                 // "smoke", literal dots, then the first digit run.
                                                 Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                 Match m = regex.Match(line);
                                                 if (m.Success)
                                                 {
                                                     string slotText = m.Groups[1].ToString();
                                                     // The same Parse overflow rule applies: an oversized
                                                     // number throws and the whole file is left
                                                     // untouched.
                                                     int slot = Int32.Parse(slotText);
                                                     // Slots 1 to 20 plus 93 and 96 belong to this
                                                     // effect. For example, 20 passes because 20 < 21,
                                                     // and 21 fails and is kept. 93 and 96 pass on the
                                                     // equality tests, and 0 fails because slot > 0 is
                                                     // required, so the smoke.0 line keeps its content.
                                                     if (((slot > 0) && (slot < 21)) || (slot == 93) || (slot == 96))
                                                     {
                                                         // Same placeholder form as the other smoke resets,
                                                         // marker comment included.
                                                         sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                     }
                                                     else
                                                     {
                                                         sb.Append(line + "\r\n");
                                                     }
                                                 }
                                                 else
                                                 {
                                                     sb.Append(line + "\r\n");
                                                 }
                                             }
                                             else
                                             {
                                                 sb.Append(line + "\r\n");
                                             }
                                        }
                                        // The file is written only if both wash keys were seen. If
                                        // either key is missing, the whole rebuilt text is
                                        // discarded, smoke slot replacements included, and the
                                        // file stays as it was.
                                        if (isEngSnowFound && isEngWetFound)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            // This is the missing-key path, not an exception. The
                                            // rebuilt text is dropped and the file is not touched.
                                            Console.WriteLine("Error occur while removing Engine Spray effect from aircraft.cfg " + cfgFile);
                                        }

                                    }
                                    catch(Exception ex)                                    
                                    {
                                        // Reached on read, parse or write exceptions. The catch
                                        // covers one file at a time, so the loop continues with
                                        // the next.
                                        Console.WriteLine("Error occur while removing Engine Spray effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Resets smoke slots 21 to 26 only and touches no keys.
                        case "FSX_engineCondChkBox":
                             Console.WriteLine("Uninstalling FSX Engine Condensation effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Only [SMOKESYSTEM] matters here, so a single section
                                        // flag is enough.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                // Same slot pattern as above. A line such as
                                                // "smoke.21.5=" yields 21, because only the first
                                                // digit run is taken.
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // For example, 21 and 26 pass, while 20 and 27 fail
                                                    // and their lines are kept. This band sits directly
                                                    // after the engine-spray band ending at 20.
                                                    if ((slot > 20) && (slot < 27))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Written on every successful read, even if no slot in the
                                        // band was found.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Engine Condensation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Resets only smoke slots 29 and 30.
                        case "FSX_latBlastChkBox":
                            Console.WriteLine("Uninstalling FSX Lateral Jet Blast on Rotation effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Same one-way [SMOKESYSTEM] flag as in the other slot
                                        // cases.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Only 29 and 30 pass: 28 fails slot > 28 and 31
                                                    // fails slot < 31.
                                                    if ((slot > 28) && (slot < 31))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written, so a file with no [SMOKESYSTEM] section
                                        // is still rewritten with CRLF endings.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                   
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Lateral Jet Blast on Rotation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Resets three separate bands of smoke slots.
                        case "FSX_wingCondChkBox":
                                Console.WriteLine("Uninstalling FSX Wing Condensation effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // The flag never resets, so a later section holding
                                        // "smoke" and digits in one line would also be tested.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // The three bands are 27–28, 31–34 and 70–71. For
                                                    // example, 33 passes the middle band, while 29 and
                                                    // 30, which fall between the first two bands, are
                                                    // the lateral-blast slots and are kept, as are 35
                                                    // and 69.
                                                    if (((slot > 26) && (slot < 29)) || ((slot > 30) && (slot < 35)) || ((slot > 69) && (slot < 72)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Written even when no band slot was found.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Wing Condensation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Resets the largest set of smoke slots, spread over six bands.
                        case "FSX_volLightChkBox":
                            Console.WriteLine("Uninstalling FSX Volumetric Lighting effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Same single section flag as the other slot-only cases.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // The bands are 39–46, 49–63, 74, 77–80, 82–88 and
                                                    // 94–95. Gaps such as 47–48 and 75–76 are kept; they
                                                    // are vortices slots in the next case. No case in
                                                    // this method resets slots 68, 69, 72, 73 or 81.
                                                    if (((slot > 38) && (slot < 47)) || ((slot > 48) && (slot < 64)) || (slot == 74) || ((slot > 76) && (slot < 81)) || ((slot > 81) && (slot < 89)) || ((slot > 93) && (slot < 96)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written, like the other slot-only cases.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Volumetric Lighting effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Resets four two-to-four-slot bands.
                        case "FSX_wfeVorticesChkBox":
                            Console.WriteLine("Uninstalling FSX Wing/Flap/Engine Vortices effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Same one-way flag as above.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // The bands are 35–38, 47–48, 75–76 and 97–98. Slot
                                                    // 98 is the highest placeholder InstallEffects
                                                    // creates, because its loop runs i from 1 while i <
                                                    // 99.
                                                    if (((slot > 34) && (slot < 39)) || ((slot > 46) && (slot < 49)) || ((slot > 74) && (slot < 77)) || ((slot > 96) && (slot < 99)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                       
                                        // Written whether or not any slot matched.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Wing/Flap/Engine Vortices effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Resets a single smoke slot.
                        case "FSX_brakeDustChkBox":
                            Console.WriteLine("Uninstalling FSX Brake dust effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Same one-way [SMOKESYSTEM] flag.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Only slot 67, right after the contrails band that
                                                    // ends at 66.
                                                    if (slot == 67)
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                      
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Brake dust effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Resets smoke slots 89 to 92.
                        case "FSX_engWaterSpoutChkBox":
                            Console.WriteLine("Uninstalling FSX Engine Water Spout effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // Same one-way section flag.
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // For example, 89 and 92 pass. 93 fails the upper
                                                    // bound and is left to the engine-spray case, which
                                                    // claims it.
                                                    if ((slot > 88) && (slot < 93))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Engine Water Spout effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Deletes two light entries instead of resetting smoke slots.
                        case "FSX_raindropFusChkBox":
                            Console.WriteLine("Uninstalling FSX Raindrop from Fuselage effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // LightSystem turns on at [LIGHTS] and never turns off.
                                        bool LightSystem = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            // Same header rule as the other sections:
                                            // case-insensitive, with whitespace or line edge on
                                            // both sides.
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[LIGHTS\](\s|$))"))
                                            {
                                                LightSystem = true;
                                            }
                                            if (LightSystem)
                                            {
                                                // Here "." is any character, so the pattern takes
                                                // "light", then as few characters as needed, then
                                                // the first digits. "light.1 = 7, 1.0" gives 1, and
                                                // "light.12=..." gives 12. A later line with "light"
                                                // followed anywhere by a digit is also read, and the
                                                // [LIGHTS] header has no digit, so it does not
                                                // match.
                                                Regex regex = new Regex(@"light.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    // As in the slot cases, an oversized number throws
                                                    // and the file is left as read.
                                                    int slot = Int32.Parse(slotText);
                                                    // Slots 1 and 2 only. Their lines are deleted
                                                    // outright, not turned into placeholders, so no
                                                    // marker is left behind for a full uninstall to
                                                    // find.
                                                    if ((slot > 0) && (slot < 3))
                                                    {                                                       
                                                        // continue skips the append, which is what removes
                                                        // the line.
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written, even if neither light was present.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX Raindrop from Fuselage effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Deletes two spray keys from [EFFECTS].
                        case "FSX_wheelSprayChkBox":
                             Console.WriteLine("Uninstalling FSX Wheel Spray effect");
                             foreach (string cfgFile in fsxCfgFiles)
                                {
                                    try
                                    {
                                        // The two found flags decide whether the rebuilt text is
                                        // written.
                                        bool isEffect = false;
                                        bool isWheelWetFound = false;
                                        bool isWheelSnowFound = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            // From [EFFECTS] on, each key matching either spray
                                            // name is dropped. Lines before the header are copied
                                            // without being tested.
                                            if (isEffect)
                                            {
                                                // The key must be followed by whitespace or "=",
                                                // case-insensitive. Every duplicate is dropped, too.
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WheelWetSpray(\s|\=))"))
                                                {
                                                    isWheelWetFound = true;
                                                    continue;
                                                }
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WheelSnowSpray(\s|\=))"))
                                                {
                                                    isWheelSnowFound = true;
                                                    continue;
                                                }
                                            }
                                            // Every line that was not dropped reaches this single
                                            // append, so the copy logic has no else branches here.
                                            sb.Append(line + "\r\n");
                                        }
                                        // The file is written only when both keys were seen. With
                                        // just one present, the rebuilt text is discarded, the
                                        // file stays unchanged, and the log below is written.
                                        if (isWheelWetFound && isWheelSnowFound)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Unable to remove FSX Wheel Spray effect from aircraft.cfg " + cfgFile);
                                        }
                                    }
                                    catch
                                    {
                                        // The bare catch logs only the file name, without the
                                        // exception.
                                        Console.WriteLine("Error occur while modifing aircraft.cfg " + cfgFile);
                                    }
                                }
                         break;
                        // Same touchdown reset as the FSX case, run over fsxSeCfgFiles.
                        case "FSXSE_touchdownChkBox":
                             Console.WriteLine("Uninstalling FSX:SE Touchdown effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                             {
                                 try
                                 {
                                     // isEffect turns on at [EFFECTS] and stays on. change records
                                     // that at least one line was replaced.
                                     bool isEffect = false;
                                     bool change = false;
                                     StringBuilder sb = new StringBuilder();
                                     string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                     foreach (string line in cfglines)
                                     {
                                         if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                         {
                                             isEffect = true;
                                         }
                                         // Every touchdown key from the header on is replaced,
                                         // including duplicates, and keys above the header stay as
                                         // they are.
                                         if (isEffect && Regex.IsMatch(line, @"(?i:(^|\s)touchdown(\s|\=))"))
                                         {
                                             sb.Append("touchdown=fx_PMDG_777_tchdwn_smoke, 1\r\n");
                                             change = true;
                                         }
                                         else
                                         {
                                             sb.Append(line + "\r\n");
                                         }
                                     }
                                     // Without a replacement nothing is written, so the file keeps
                                     // its original line endings.
                                     if (change == true)
                                     {
                                         File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                     }
                                     else
                                     {
                                         Console.WriteLine("Unable to remove FSX:SE touchdown effect from aircraft.cfg " + cfgFile);
                                     }

                                 }
                                 catch
                                 {
                                     Console.WriteLine("Error occur while modifing aircraft.cfg " + cfgFile);
                                 }
                             }
                            break;
                        // Same contrail-key drop and 64–66 slot reset as the FSX contrails case,
                        // over the FSXSE list.
                        case "FSXSE_contrailsChkBox":
                             Console.WriteLine("Uninstalling FSX:SE Contrails effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            // As in the FSX case, this test ignores sections: any
                                            // contrail key anywhere in the file is dropped.
                                            if (!Regex.IsMatch(line, @"(?i:(^|\s)contrail(\s|\=))"))
                                            {
                                                if (isSmoke)
                                                {
                                                    Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match m = regex.Match(line);
                                                    if (m.Success)
                                                    {
                                                        string slotText = m.Groups[1].ToString();
                                                        int slot = Int32.Parse(slotText);
                                                        // 64, 65 and 66 are reset. A match on 63 or 67 is
                                                        // copied as read.
                                                        if ((slot > 63) && (slot < 67))
                                                        {
                                                            sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                        }
                                                        else
                                                        {
                                                            sb.Append(line + "\r\n");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                        }
                                        // Always written, even with no match.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Contrails effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same startup-key deletion as the FSX cold start case, over
                        // fsxSeCfgFiles.
                        case "FSXSE_coldStartChkBox":
                             Console.WriteLine("Uninstalling FSX:SE Cold Start effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isEffect = false;
                                        bool change = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            // A startup key at or after [EFFECTS] is skipped. One
                                            // above the header is copied.
                                            if (isEffect && Regex.IsMatch(line,@"(?i:(^|\s)startup(\s|\=))"))
                                            {                                                
                                                change = true;                                            
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }
                                        // The file is written only when at least one startup line
                                        // was dropped.
                                        if (change == true)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Unable to Remove FSX:SE Cold Start effect from aircraft.cfg " + cfgFile);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Cold Start effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same wash-key drop and slot reset as the FSX engine spray case, over the
                        // FSXSE list, but with no found flags.
                        case "FSXSE_engineSprayChkBox":
                             Console.WriteLine("Uninstalling FSX:SE Engine spray effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        // Only the two section flags are kept here. Nothing
                                        // records whether the wash keys existed.
                                        bool isEffect = false;
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            // Either wash key from [EFFECTS] on is dropped, and
                                            // continue skips the smoke test for it.
                                            if (isEffect)
                                            {
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)SnowEngineWash(\s|\=))"))
                                                {
                                                    continue;
                                                }
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WetEngineWash(\s|\=))"))
                                                {
                                                    continue;
                                                }
                                             }
                                             if (isSmoke)
                                             {
                                                 Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                 Match m = regex.Match(line);
                                                 if (m.Success)
                                                 {
                                                     string slotText = m.Groups[1].ToString();
                                                     int slot = Int32.Parse(slotText);
                                                     // Slots 1–20, 93 and 96 are reset. For example, 96
                                                     // passes its equality test and 97 is copied
                                                     // unchanged.
                                                     if (((slot > 0) && (slot < 21)) || (slot == 93) || (slot == 96))
                                                     {
                                                         sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                     }
                                                     else
                                                     {
                                                         sb.Append(line + "\r\n");
                                                     }
                                                 }
                                                 else
                                                 {
                                                     sb.Append(line + "\r\n");
                                                 }
                                             }
                                             else
                                             {
                                                 sb.Append(line + "\r\n");
                                             }
                                        }
                                        // With no found flags, the file is always written. A file
                                        // holding neither wash key still gets its slots reset.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch(Exception ex)                                    
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Engine Spray effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same 21–26 slot reset as the FSX engine condensation case.
                        case "FSXSE_engineCondChkBox":
                             Console.WriteLine("Uninstalling FSX:SE Engine Condensation effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 21 through 26 pass. 20 and 27 are copied as read.
                                                    if ((slot > 20) && (slot < 27))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Engine Condensation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same 29–30 slot reset as the FSX lateral-blast case.
                        case "FSXSE_latBlastChkBox":
                            Console.WriteLine("Uninstalling FSX:SE Lateral Jet Blast on Rotation effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Only 29 and 30 satisfy both bounds.
                                                    if ((slot > 28) && (slot < 31))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                   
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Lateral Jet Blast on Rotation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same three-band reset as the FSX wing condensation case.
                        case "FSXSE_wingCondChkBox":
                                Console.WriteLine("Uninstalling FSX:SE Wing Condensation effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 27–28, 31–34 and 70–71. For example, 70 passes the
                                                    // last band and 72 does not.
                                                    if (((slot > 26) && (slot < 29)) || ((slot > 30) && (slot < 35)) || ((slot > 69) && (slot < 72)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Wing Condensation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same six-band reset as the FSX volumetric lighting case.
                        case "FSXSE_volLightChkBox":
                            Console.WriteLine("Uninstalling FSX:SE Volumetric Lighting effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // The single value 74 sits between the vortices
                                                    // slots 75–76 and the wing condensation slots 70–71,
                                                    // and is matched by its own equality test.
                                                    if (((slot > 38) && (slot < 47)) || ((slot > 48) && (slot < 64)) || (slot == 74) || ((slot > 76) && (slot < 81)) || ((slot > 81) && (slot < 89)) || ((slot > 93) && (slot < 96)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Volumetric Lighting effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same four-band reset as the FSX vortices case.
                        case "FSXSE_wfeVorticesChkBox":
                            Console.WriteLine("Uninstalling FSX:SE Wing/Flap/Engine Vortices effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 35–38, 47–48, 75–76 and 97–98. For example, 97
                                                    // passes the last band and 99 is outside every band.
                                                    if (((slot > 34) && (slot < 39)) || ((slot > 46) && (slot < 49)) || ((slot > 74) && (slot < 77)) || ((slot > 96) && (slot < 99)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                       
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Wing/Flap/Engine Vortices effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same single-slot reset as the FSX brake dust case.
                        case "FSXSE_brakeDustChkBox":
                            Console.WriteLine("Uninstalling FSX:SE Brake dust effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Only slot 67 is reset.
                                                    if (slot == 67)
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                      
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Brake dust effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same 89–92 slot reset as the FSX water spout case.
                        case "FSXSE_engWaterSpoutChkBox":
                            Console.WriteLine("Uninstalling FSX:SE Engine Water Spout effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 89 through 92 pass. 88 belongs to the volumetric
                                                    // lighting band.
                                                    if ((slot > 88) && (slot < 93))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Engine Water Spout effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same light-entry deletion as the FSX raindrop case, over fsxSeCfgFiles.
                        case "FSXSE_raindropFusChkBox":
                            Console.WriteLine("Uninstalling FSX:SE Raindrop from Fuselage effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool LightSystem = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[LIGHTS\](\s|$))"))
                                            {
                                                LightSystem = true;
                                            }
                                            if (LightSystem)
                                            {
                                                // Any character may sit between "light" and the
                                                // digits, so "light.2=..." yields 2 and
                                                // "light.20=..." yields 20.
                                                Regex regex = new Regex(@"light.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Lights 1 and 2 are deleted. 20 fails the upper
                                                    // bound even though it starts with 2, because the
                                                    // whole digit run is parsed.
                                                    if ((slot > 0) && (slot < 3))
                                                    {                                                       
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing FSX:SE Raindrop from Fuselage effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same wheel-spray key deletion as the FSX case, over the FSXSE list.
                        case "FSXSE_wheelSprayChkBox":
                             Console.WriteLine("Uninstalling FSX:SE Wheel Spray effect");
                             foreach (string cfgFile in fsxSeCfgFiles)
                                {
                                    try
                                    {
                                        bool isEffect = false;
                                        bool isWheelWetFound = false;
                                        bool isWheelSnowFound = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            if (isEffect)
                                            {
                                                // Both spray keys from [EFFECTS] on are dropped and
                                                // flagged.
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WheelWetSpray(\s|\=))"))
                                                {
                                                    isWheelWetFound = true;
                                                    continue;
                                                }
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WheelSnowSpray(\s|\=))"))
                                                {
                                                    isWheelSnowFound = true;
                                                    continue;
                                                }
                                            }
                                            sb.Append(line + "\r\n");
                                        }
                                        // Written only when both keys were found. Otherwise the
                                        // rebuilt text is discarded.
                                        if (isWheelWetFound && isWheelSnowFound)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Unable to remove FSX:SE Wheel Spray effect from aircraft.cfg " + cfgFile);
                                        }
                                    }
                                    catch
                                    {
                                        // The exception itself is not logged here.
                                        Console.WriteLine("Error occur while modifing aircraft.cfg " + cfgFile);
                                    }
                                }
                         break;
                        // Same touchdown reset as the FSX case, over p3dCfgFiles.
                        case "P3D_touchdownChkBox":
                             Console.WriteLine("Uninstalling P3D Touchdown effect");
                             foreach (string cfgFile in p3dCfgFiles)
                             {
                                 try
                                 {
                                     bool isEffect = false;
                                     bool change = false;
                                     StringBuilder sb = new StringBuilder();
                                     string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                     foreach (string line in cfglines)
                                     {
                                         if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                         {
                                             isEffect = true;
                                         }
                                         // The key must be followed by whitespace or "=". Every
                                         // match from [EFFECTS] on is replaced.
                                         if (isEffect && Regex.IsMatch(line, @"(?i:(^|\s)touchdown(\s|\=))"))
                                         {
                                             sb.Append("touchdown=fx_PMDG_777_tchdwn_smoke, 1\r\n");
                                             change = true;
                                         }
                                         else
                                         {
                                             sb.Append(line + "\r\n");
                                         }
                                     }
                                     // Nothing is written when no key was replaced.
                                     if (change == true)
                                     {
                                         File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                     }
                                     else
                                     {
                                         Console.WriteLine("Unable to remove P3D touchdown effect from aircraft.cfg " + cfgFile);
                                     }

                                 }
                                 catch
                                 {
                                     Console.WriteLine("Error occur while modifing aircraft.cfg " + cfgFile);
                                 }
                             }
                            break;
                        // Same contrail-key drop and slot reset as the FSX case, over the P3D
                        // list.
                        case "P3D_contrailsChkBox":
                             Console.WriteLine("Uninstalling P3D Contrails effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            // Not tied to a section: every contrail key in the
                                            // file is dropped.
                                            if (!Regex.IsMatch(line, @"(?i:(^|\s)contrail(\s|\=))"))
                                            {
                                                if (isSmoke)
                                                {
                                                    Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match m = regex.Match(line);
                                                    if (m.Success)
                                                    {
                                                        string slotText = m.Groups[1].ToString();
                                                        int slot = Int32.Parse(slotText);
                                                        // Slots 64 to 66 are reset.
                                                        if ((slot > 63) && (slot < 67))
                                                        {
                                                            sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                        }
                                                        else
                                                        {
                                                            sb.Append(line + "\r\n");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                        }
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Contrails effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same startup-key deletion as the FSX cold start case, over p3dCfgFiles.
                        case "P3D_coldStartChkBox":
                             Console.WriteLine("Uninstalling P3D Cold Start effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isEffect = false;
                                        bool change = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            // A startup key at or after [EFFECTS] is skipped, not
                                            // rewritten.
                                            if (isEffect && Regex.IsMatch(line,@"(?i:(^|\s)startup(\s|\=))"))
                                            {                                                
                                                change = true;                                            
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }
                                        // Written only when at least one key was dropped.
                                        if (change == true)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Unable to Remove P3D Cold Start effect from aircraft.cfg " + cfgFile);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Cold Start effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same as the FSX engine spray case, found flags included: both wash keys
                        // must exist for the file to be written.
                        case "P3D_engineSprayChkBox":
                             Console.WriteLine("Uninstalling P3D Engine spray effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isEffect = false;
                                        bool isSmoke = false;
                                        bool isEngSnowFound = false;
                                        bool isEngWetFound = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            // Either wash key from [EFFECTS] on is dropped,
                                            // setting its found flag.
                                            if (isEffect)
                                            {
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)SnowEngineWash(\s|\=))"))
                                                {
                                                    isEngSnowFound = true;
                                                    continue;
                                                }
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WetEngineWash(\s|\=))"))
                                                {
                                                    isEngWetFound = true;
                                                    continue;
                                                }
                                             }
                                             if (isSmoke)
                                             {
                                                 Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                 Match m = regex.Match(line);
                                                 if (m.Success)
                                                 {
                                                     string slotText = m.Groups[1].ToString();
                                                     int slot = Int32.Parse(slotText);
                                                     // Slots 1–20, 93 and 96, as in the FSX case. For
                                                     // example, 1 passes because slot > 0, and 0 fails.
                                                     if (((slot > 0) && (slot < 21)) || (slot == 93) || (slot == 96))
                                                     {
                                                         sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                     }
                                                     else
                                                     {
                                                         sb.Append(line + "\r\n");
                                                     }
                                                 }
                                                 else
                                                 {
                                                     sb.Append(line + "\r\n");
                                                 }
                                             }
                                             else
                                             {
                                                 sb.Append(line + "\r\n");
                                             }
                                        }
                                        // If either wash key is missing, the whole rebuilt text,
                                        // slot resets included, is discarded and the file stays as
                                        // it was.
                                        if (isEngSnowFound && isEngWetFound)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            // This is the missing-key path, not an exception.
                                            Console.WriteLine("Error occur while removing P3D Engine Spray effect from aircraft.cfg " + cfgFile);
                                        }
                                       
                                    }
                                    catch(Exception ex)                                    
                                    {
                                        Console.WriteLine("Error occur while removing P3D Engine Spray effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same 21–26 slot reset as the FSX engine condensation case, over the P3D
                        // list.
                        case "P3D_engineCondChkBox":
                             Console.WriteLine("Uninstalling P3D Engine Condensation effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 21 through 26 are reset.
                                                    if ((slot > 20) && (slot < 27))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Engine Condensation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same 29–30 slot reset as the FSX lateral-blast case.
                        case "P3D_latBlastChkBox":
                            Console.WriteLine("Uninstalling P3D Lateral Jet Blast on Rotation effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Only 29 and 30 pass both bounds.
                                                    if ((slot > 28) && (slot < 31))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                   
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Lateral Jet Blast on Rotation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same three-band reset as the FSX wing condensation case.
                        case "P3D_wingCondChkBox":
                                Console.WriteLine("Uninstalling P3D Wing Condensation effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 27–28, 31–34 and 70–71. For example, 34 passes and
                                                    // 35 is copied as read.
                                                    if (((slot > 26) && (slot < 29)) || ((slot > 30) && (slot < 35)) || ((slot > 69) && (slot < 72)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Wing Condensation effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same six-band reset as the FSX volumetric lighting case.
                        case "P3D_volLightChkBox":
                            Console.WriteLine("Uninstalling P3D Volumetric Lighting effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 39–46, 49–63, 74, 77–80, 82–88 and 94–95. For
                                                    // example, 81 is copied as read.
                                                    if (((slot > 38) && (slot < 47)) || ((slot > 48) && (slot < 64)) || (slot == 74) || ((slot > 76) && (slot < 81)) || ((slot > 81) && (slot < 89)) || ((slot > 93) && (slot < 96)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Volumetric Lighting effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same four-band reset as the FSX vortices case.
                        case "P3D_wfeVorticesChkBox":
                            Console.WriteLine("Uninstalling P3D Wing/Flap/Engine Vortices effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 35–38, 47–48, 75–76 and 97–98.
                                                    if (((slot > 34) && (slot < 39)) || ((slot > 46) && (slot < 49)) || ((slot > 74) && (slot < 77)) || ((slot > 96) && (slot < 99)))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                       
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Wing/Flap/Engine Vortices effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same single-slot reset as the FSX brake dust case.
                        case "P3D_brakeDustChkBox":
                            Console.WriteLine("Uninstalling P3D Brake dust effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Only slot 67 is reset.
                                                    if (slot == 67)
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                      
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Brake dust effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same 89–92 slot reset as the FSX water spout case.
                        case "P3D_engWaterSpoutChkBox":
                            Console.WriteLine("Uninstalling P3D Engine Water Spout effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isSmoke = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                            {
                                                isSmoke = true;
                                            }
                                            if (isSmoke)
                                            {
                                                Regex regex = new Regex(@"smoke\.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // 89 through 92 are reset.
                                                    if ((slot > 88) && (slot < 93))
                                                    {
                                                        sb.Append("smoke." + slot + "=    000.00,	 000.00,	 000.00,	fx_dummy     //FSFX_777IM_Effect\r\n");
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Engine Water Spout effect from aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                            break;
                        // Same light-entry deletion as the FSX raindrop case, over p3dCfgFiles.
                        case "P3D_raindropFusChkBox":
                            Console.WriteLine("Uninstalling P3D Raindrop from Fuselage effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool LightSystem = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[LIGHTS\](\s|$))"))
                                            {
                                                LightSystem = true;
                                            }
                                            if (LightSystem)
                                            {
                                                // "light", then any characters, then the first
                                                // digits. Later lines holding "light" and a digit
                                                // are read as well.
                                                Regex regex = new Regex(@"light.*?(\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                Match m = regex.Match(line);
                                                if (m.Success)
                                                {
                                                    string slotText = m.Groups[1].ToString();
                                                    int slot = Int32.Parse(slotText);
                                                    // Lights 1 and 2 are deleted outright, with no
                                                    // placeholder left.
                                                    if ((slot > 0) && (slot < 3))
                                                    {                                                       
                                                        continue;
                                                    }
                                                    else
                                                    {
                                                        sb.Append(line + "\r\n");
                                                    }
                                                }
                                                else
                                                {
                                                    sb.Append(line + "\r\n");
                                                }
                                            }
                                            else
                                            {
                                                sb.Append(line + "\r\n");
                                            }
                                        }                                        
                                        // Always written.
                                        File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);                                    
                                    }
                                    catch (Exception ex)
                                    {
                                        Console.WriteLine("Error occur while removing P3D Raindrop from Fuselage effect to aircraft.cfg " + cfgFile + "Error " + ex);
                                    }
                                }
                         break;
                        // Same wheel-spray key deletion as the FSX case, over the P3D list.
                        case "P3D_wheelSprayChkBox":
                             Console.WriteLine("Uninstalling P3D Wheel Spray effect");
                             foreach (string cfgFile in p3dCfgFiles)
                                {
                                    try
                                    {
                                        bool isEffect = false;
                                        bool isWheelWetFound = false;
                                        bool isWheelSnowFound = false;
                                        StringBuilder sb = new StringBuilder();
                                        string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                                        foreach (string line in cfglines)
                                        {
                                            if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                                            {
                                                isEffect = true;
                                            }
                                            if (isEffect)
                                            {
                                                // Both spray keys from [EFFECTS] on are dropped and
                                                // flagged.
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WheelWetSpray(\s|\=))"))
                                                {
                                                    isWheelWetFound = true;
                                                    continue;
                                                }
                                                if (Regex.IsMatch(line, @"(?i:(^|\s)WheelSnowSpray(\s|\=))"))
                                                {
                                                    isWheelSnowFound = true;
                                                    continue;
                                                }
                                            }
                                            sb.Append(line + "\r\n");
                                        }
                                        // Written only when both keys were found.
                                        if (isWheelWetFound && isWheelSnowFound)
                                        {
                                            File.WriteAllText(cfgFile, sb.ToString(), Encoding.Default);
                                        }
                                        else
                                        {
                                            Console.WriteLine("Unable to remove P3D Wheel Spray effect from aircraft.cfg " + cfgFile);
                                        }
                                    }
                                    catch
                                    {
                                        // The exception itself is not logged here.
                                        Console.WriteLine("Error occur while modifing aircraft.cfg " + cfgFile);
                                    }
                                }
                         break;
                        // An empty name arrives when the recorded string was empty or the caller
                        // passed a one-element array holding "". It only logs and edits nothing.
                        case "":
                            Console.WriteLine("No Effect to uninstall"+effect);
                             break;
                        // Any unknown name, such as one with a prefix but no matching box name, is
                        // logged and skipped without touching files or result.
                        default:
                            Console.WriteLine("Unknown Effect to uninstall" + effect);
                            break;
                    }
                }
            }

            // Starts empty, so when the read fails no name is kept and the key is deleted below
            // rather than rewritten.
            string[] installedEffects = new string[0];
            // Built up as "name;" pairs, so a non-empty list always ends with ';', the same shape
            // the read below trims.
            string newEffectsList = "";
            try
            {
                // A missing key makes rootKey null. A missing or non-string value makes
                // installedEffectList null once the key is closed. Each of these ends in the catch
                // below, leaving installedEffects empty.
                RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(RecordKeyName);
                string installedEffectList = rootKey.GetValue("InstalledEffects") as string;
                rootKey.Close();
                // Trimming the trailing ';' first keeps Split from producing a final empty entry:
                // "a;b;" becomes {"a","b"}. An empty stored string still splits into {""}.
                installedEffectList = installedEffectList.TrimEnd(new char[] { ';' });
                installedEffects = installedEffectList.Split(new char[] { ';' });
            }
            catch
            {
                // A failed read is reported and clears result. The registry step below still runs
                // with no entry, so it deletes the key.
                MessageBox.Show("Unable to retreive already installed effects");
                result = false;
            }

            // Survivors keep the stored order. Names listed twice in the record are kept twice.
            foreach (String installedEffect in installedEffects)
            {
                // Contains here is the LINQ extension on the array, an exact and case-sensitive
                // match. Example: installed {"FSX_contrailsChkBox", "P3D_touchdownChkBox"} with
                // effects {"FSX_contrailsChkBox"} leaves "P3D_touchdownChkBox;".
                if (!effects.Contains(installedEffect))
                {
                    newEffectsList = newEffectsList + installedEffect + ';';
                }
            }
            // Only update registry if there is still effects
            if (newEffectsList.Count() > 0 && uninstallRadioButton.Checked == false)
            {
                // Reached only in partial mode with at least one surviving name. CreateSubKey
                // opens the key or creates it, and InstalledVersion is set to latestVersion next
                // to the trimmed list.
                try
                {
                    RegistryKey rootKey = Registry.LocalMachine;
                    RegistryKey subKey = rootKey.CreateSubKey(RecordKeyName);
                    subKey.SetValue("InstalledVersion", latestVersion);
                    subKey.SetValue("InstalledEffects", newEffectsList);
                    subKey.Close();
                }
                catch
                {
                    // A failed write shows this box and, like the other registry steps, clears
                    // result.
                    MessageBox.Show("Unable to write to registry the installed effects");
                    result = false;
                }
            }
            else
            {
                // Taken in full-uninstall mode whatever names remain, and in partial mode when
                // none remain. DeleteSubKey with one argument throws when the key is missing or
                // still has subkeys, which lands in the catch.
                try
                {
                    RegistryKey rootKey = Registry.LocalMachine;
                    rootKey.DeleteSubKey(RecordKeyName);
                }
                catch
                {
                    // A failed delete clears result, so a full uninstall with no record reports
                    // failure after the read step has already shown its own box.
                    result = false;
                    MessageBox.Show("Registry not cleaned");
                }
            }
            // True only if every shared-effects removal, the registry read and the key write or
            // delete taken all succeeded. Per-file edit failures in the partial branch never change
            // it.
            return result;
        }
    }
}
