/*
 * Runs the installer window. A background worker loads saved login details, a second worker sends
 * the login to a server, and only a granted login opens the install panel. The panel is set from
 * the detected simulators and the registry record of installed effects, after CheckIntegrity
 * confirms the aircraft files still carry them. The action button either calls unInstall directly
 * on the UI thread for a full uninstall, or starts installWorker, whose PerformInstall installs
 * checked effects, removes unchecked recorded ones and exits. InstallEffects and UninstallEffects
 * add and strip the shared files and the marker-tagged lines in panel.cfg and each aircraft.cfg.
 */
using Microsoft.Win32;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace t7Immersion_Installer
{
    public partial class Form1 : Form
    {
        // start of Form code

        private readonly string productKeyName = Application.ProductName;
        /// <summary>
        /// Shown in the build label and the upgrade button text. unInstall also writes it to
        /// InstalledVersion when it keeps a trimmed record.
        /// </summary>
        private readonly string latestVersion = "1.2";
        // Install paths and the aircraft found in them, filled by DetectInstallation.
        private string fsxPath, fsxSePath, p3dPath;
        /// <summary>
        /// Each flag decides whether the middle aircraft folder joins that simulator's aircraft.cfg
        /// list, which every per-file loop builds the same way.
        /// </summary>
        private bool fsxHas300ER, fsxSeHas300ER, p3dHas300ER;
        /// <summary>
        /// Read by PrepareInstallPanel to enable the effect boxes and pick the simulator images.
        /// </summary>
        private bool hasFsx, hasFsxSe, hasP3d;
        // The record's version, and whether it differs from latestVersion.
        private string installedVersion;
        private bool isInstalled;
        // Set only by a login that the licence server granted.
        private bool canInstall;

        public Form1()
        {
            InitializeComponent();
            // The label shows latestVersion, not the recorded installedVersion.
            lblBuildNum.Text = "v" + latestVersion;
        }

        /// <summary>
        /// Loading saved credentials starts only once the window is shown. Its completion handler
        /// enables the agreement box, which gates the whole login.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            loadCredentialsWorker.RunWorkerAsync();
        }

        private void legalChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Every login input follows the agreement box, so nothing can be typed or sent until
            // it is ticked.
            bool agreed = legalCheckBox.Checked;
            userTextBox.Enabled = agreed;
            passwordTextBox.Enabled = agreed;
            credentialsCheckBox.Enabled = agreed;
            loginBtn.Enabled = agreed;
        }

        private void OnLoginButtonClick(object sender, EventArgs e)
        {
            // Locks all login inputs, including the agreement box, until OnLoginCompleted runs, so
            // a second login cannot start while one is running.
            userTextBox.Enabled = false;
            passwordTextBox.Enabled = false;
            credentialsCheckBox.Enabled = false;
            loginBtn.Enabled = false;
            legalCheckBox.Enabled = false;
            spinningWheelIMG.Visible = true;
            // The texts are read here on the UI thread and passed as the worker argument, so the
            // worker never reads the controls itself.
            loginWorker.RunWorkerAsync(new string[] { userTextBox.Text, passwordTextBox.Text });
        }

        // Asks the licence server; only a 2xx answer grants the login.
        private void OnLoginWork(object sender, DoWorkEventArgs e)
        {
            // Index 0 is the user name and index 1 the password, in the order the click handler
            // built the array.
            string[] login = (string[])e.Argument;
            try
            {
                using (WebClient client = new WebClient())
                {
                    // UploadValues sends the two fields as a form POST and ignores the reply body.
                    // A missing LoginUrl setting, a network error or a refused answer all throw
                    // and count as not granted.
                    client.UploadValues(ConfigurationManager.AppSettings["LoginUrl"],
                        new NameValueCollection { { "user", login[0] }, { "pass", login[1] } });
                }
                e.Result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Login not granted: " + ex.Message);
                e.Result = false;
            }
        }

        private void OnLoginCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            spinningWheelIMG.Visible = false;
            // e.Result is always a bool here, because the worker catches every exception itself.
            if (!(bool)e.Result)
            {
                MessageBox.Show("Login failed. Check your ID and password.", "Login",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Re-enables the agreement box first, then re-applies its state, so the other
                // inputs come back only if it is still ticked.
                legalCheckBox.Enabled = true;
                legalChkBox_CheckedChanged(sender, e);
                return;
            }
            try
            {
                // Saving or clearing happens only after a granted login, never after a refused
                // one.
                if (credentialsCheckBox.Checked)
                {
                    // A fresh 20-byte entropy is drawn on every save and stored next to the two
                    // blobs, because Unprotect needs the same bytes to decode them.
                    byte[] entropy = new byte[20];
                    new RNGCryptoServiceProvider().GetBytes(entropy);
                    RegistryKey key = Registry.CurrentUser.CreateSubKey(RecordKeyName);
                    // CurrentUser scope means only the same Windows account can unprotect these
                    // values, and the text is encoded as UTF-8 to match the decode in
                    // OnLoadCredentialsCompleted.
                    key.SetValue("user", ProtectedData.Protect(Encoding.UTF8.GetBytes(userTextBox.Text),
                        entropy, DataProtectionScope.CurrentUser));
                    key.SetValue("pass", ProtectedData.Protect(Encoding.UTF8.GetBytes(passwordTextBox.Text),
                        entropy, DataProtectionScope.CurrentUser));
                    key.SetValue("entropy", entropy);
                    key.Close();
                }
                else
                {
                    // Passing false makes this a no-op when no credentials were saved.
                    Registry.CurrentUser.DeleteSubKeyTree(RecordKeyName, false);
                }
            }
            catch (Exception ex)
            {
                // A failed save is only logged. The login still proceeds to the install panel.
                Console.WriteLine("Unable to save the credentials: " + ex.Message);
            }
            // canInstall gates OnActionButtonClick and is set here and nowhere else in this file.
            canInstall = true;
            loginPanel.Visible = false;
            installPanel.Visible = true;
            PrepareInstallPanel();
        }

        // Shows which simulators were found and which effects the record names.
        private void PrepareInstallPanel()
        {
            // The record is read before the integrity test, and the test runs only when
            // DetectInstallation reports a record.
            bool hasRecord = DetectInstallation();
            string[] installedEffects = ReadInstalledEffects();
            if (hasRecord && !CheckIntegrity(installedEffects))
            {
                // The box is modal, so the record is deleted only after the user closes it.
                MessageBox.Show("The aircraft files no longer hold the installed effects. They will be installed again.",
                    "Integrity check", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Deleting the whole record tree with false does not throw if it is already gone.
                // hasRecord is then recomputed with the record removed.
                Registry.LocalMachine.DeleteSubKeyTree(RecordKeyName, false);
                hasRecord = DetectInstallation();
            }
            foreach (CheckBox box in effectsGroupBox.Controls.OfType<CheckBox>())
            {
                // The name's prefix test picks the simulator flag. A name matching none of the
                // three tests ends in false, so its box is unchecked and disabled, as is any box
                // whose simulator was not found.
                bool found = IsFsxControl(box.Name) ? hasFsx : IsFsxSeControl(box.Name) ? hasFsxSe : IsP3dControl(box.Name) && hasP3d;
                if (!found)
                {
                    box.Checked = false;
                    box.Enabled = false;
                }
                else if (hasRecord)
                {
                    // With a record, each box mirrors exact membership of its own name in the
                    // record. Without one, the boxes keep their current checked state.
                    box.Checked = installedEffects.Contains(box.Name);
                }
            }
            fsxIMG.Image = hasFsx ? Properties.Resources.fsx : Properties.Resources.fsxDisabled;
            fsxseIMG.Image = hasFsxSe ? Properties.Resources.fsx : Properties.Resources.fsxDisabled;
            p3dIMG.Image = hasP3d ? Properties.Resources.p3d : Properties.Resources.p3dDisabled;
            // The install control panel and the uninstall choice are offered only when a record
            // exists.
            installControlPanel.Visible = hasRecord;
            uninstallRadioButton.Enabled = hasRecord;
            // Calling the mode handler directly sets the action button text and the group
            // visibility for the current radio choice.
            OnModeChanged(this, EventArgs.Empty);
        }

        private void PerformInstall()
        {
            // Runs on the installWorker thread through OnInstallWork, so these message boxes and
            // Application.Exit are called from that thread.
            if (ApplyEffectChoice())
            {
                MessageBox.Show(@"Effects Installed", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(@"Error Occurs during install. Some effects weren't installed/removed",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The application exits whatever the outcome, so the form is never reused after an
            // install.
            Application.Exit();
        }

        // Installs the checked effects, then takes out the recorded ones whose boxes were unchecked.
        private bool ApplyEffectChoice()
        {
            // The record is read before installing, so removed is computed against the effects
            // recorded before this run.
            string[] installedEffects = ReadInstalledEffects();
            if (!InstallEffects(installedEffects))
            {
                return false;
            }
            // Controls[name] returns null for a name with no control, so such recorded names are
            // never removed. Example: record {FSX_contrailsChkBox, FSX_touchdownChkBox} with only
            // touchdown checked gives removed = {FSX_contrailsChkBox}.
            string[] removed = installedEffects.Where(name =>
                effectsGroupBox.Controls[name] is CheckBox box && !box.Checked).ToArray();
            // With nothing to remove, unInstall is not called and the install result alone
            // decides. A failed install returns false before any removal.
            return removed.Length == 0 || unInstall(removed);
        }

        private void OnActionButtonClick(object sender, EventArgs e)
        {
            if (canInstall)
            {
                // All inputs are locked before work starts. They are never re-enabled, because
                // both paths end with the application exiting.
                foreach (Control c in effectsGroupBox.Controls)
                {
                    if (c is CheckBox)
                    {
                        ((CheckBox)c).Enabled = false;
                    }
                }
                installRadioButton.Enabled = false;
                uninstallRadioButton.Enabled = false;
                actionButton.Enabled = false;
                actionButton.Text = "Working...";

                if (uninstallRadioButton.Checked == true)
                {
                    // sfx defaults to one empty name, which unInstall maps to no simulator. It is
                    // replaced only when detection reports a record and the read succeeds.
                    string effects = "";
                    string[] sfx = new string[] { "" };

                    if (DetectInstallation())
                    {
                        try
                        {
                            //read back registry
                            RegistryKey key = Registry.LocalMachine.OpenSubKey(RecordKeyName);
                            // A missing key or value throws in these lines, and the application
                            // exits without uninstalling anything.
                            effects = (String)key.GetValue("InstalledEffects");
                            // strip trailing ';'
                            effects = effects.TrimEnd(';');
                            // The trailing ';' is trimmed first, so "a;b;" splits into {"a","b"}
                            // with no empty last entry.
                            sfx = effects.Split(';');
                            //close key
                            key.Close();
                        }
                        catch
                        {
                            MessageBox.Show("Unable to retreive already installed effects");
                            Application.Exit();
                            return;
                        }
                    }
                    // unInstall runs on the UI thread here, so the window stays blocked until it
                    // returns.
                    if (unInstall(sfx))
                    {
                        progressBar.Visible = false;
                        actionButton.Text = "777 Immersion was uninstalled";
                        MessageBox.Show(@"777 Immersion Fully Uninstalled",
                                "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(@"Error Occurs during uninstall. Some file wasn't removed/found",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Exits on success and on failure alike.
                    Application.Exit();
                    return;
                }
                else
                {
                    // The install path runs on installWorker, so PerformInstall leaves the UI
                    // thread.
                    progressBar.Visible = true;
                    installWorker.RunWorkerAsync();
                }
            }
        }

        private void UpdateActionButtonState(object sender, EventArgs e)
        {
            Boolean enable = false;
            // Disabled boxes that stay checked do not count, so the button enables only when at
            // least one enabled box is checked.
            foreach (Control c in effectsGroupBox.Controls)
            {
                if (c is CheckBox && c.Enabled == true && ((CheckBox)c).Checked == true)
                {
                    enable = true;
                }
            }
            if (enable)
            {
                actionButton.Enabled = true;
                return;
            }
            actionButton.Enabled = false;
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            // Uninstall mode always enables the button and hides the effect boxes, because
            // unInstall then works from the record rather than from the boxes.
            if (uninstallRadioButton.Checked == true)
            {
                if (actionButton.Enabled == false)
                {
                    actionButton.Enabled = true;
                }
                effectsGroupBox.Visible = false;
                actionButton.Text = "Uninstall";
                return;
            }
            // The button reads "Upgrade to v" plus latestVersion when isInstalled is set, "Modify"
            // when a record exists without it, and "Install" when detection finds no record.
            if (DetectInstallation())
            {
                if (isInstalled)
                {
                    actionButton.Text = "Upgrade to v" + latestVersion;
                }
                else
                {
                    actionButton.Text = "Modify";
                }
            }
            else
            {
                actionButton.Text = "Install";
            }
            // In install mode the button state is recomputed from the boxes, so switching back
            // from uninstall can disable it again.
            UpdateActionButtonState(sender, e);
            effectsGroupBox.Visible = true;
        }

        // This event handler is where the time-consuming work is done.
        private void OnInstallWork(object sender, DoWorkEventArgs e)
        {
            PerformInstall();
        }

        private void OnLoadCredentialsCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any failure, such as an absent key (OpenSubKey returns null and GetValue then
            // throws) or a blob that no longer unprotects, is caught. If the password fails after
            // the user name succeeded, the user name stays filled in.
            try
            {
                //read back registry
                RegistryKey key = Registry.CurrentUser.OpenSubKey(RecordKeyName);
                byte[] userByte = (byte[])key.GetValue("user");
                byte[] passByte = (byte[])key.GetValue("pass");
                byte[] entropyByte = (byte[])key.GetValue("entropy");
                //close key
                key.Close();
                //Decoding bytes with UTF8
                userTextBox.Text = Encoding.UTF8.GetString(
                    ProtectedData.Unprotect(userByte,
                    entropyByte, DataProtectionScope.CurrentUser));
                passwordTextBox.Text = Encoding.UTF8.GetString(
                    ProtectedData.Unprotect(passByte,
                    entropyByte, DataProtectionScope.CurrentUser));
                // The box is ticked only when both values decoded, so a later granted login saves
                // them again with fresh entropy.
                credentialsCheckBox.Checked = true;
            }
            catch
            {
                Console.WriteLine("No cred in the registry");
            }
            // These two lines run on every path, so the agreement box becomes usable only after
            // the load attempt ends.
            legalCheckBox.Enabled = true;
            loadingPictureBox.Visible = false;
        }

        // Install the common things needed for T7 effects to the sim directory
        private Boolean InstallEffects(string fsVersion)
        {
            // success starts true and only turns false. An unknown simulator name returns false
            // before anything is touched.
            Boolean success = true;
            string effectsPath;
            Boolean has300ER;
            string[] aircraftCFG;
            string panelCFG;
            switch (fsVersion)
            {
                case "FSX":
                    effectsPath = fsxPath;
                    has300ER = fsxHas300ER;
                    break;
                case "FSXSE":
                    effectsPath = fsxSePath;
                    has300ER = fsxSeHas300ER;
                    break;
                case "P3D":
                    effectsPath = p3dPath;
                    has300ER = p3dHas300ER;
                    break;
                default:
                    return false;
            }


            Console.WriteLine(@"Installing required common effects to " + fsVersion);

            // P3D gets its own effects archive and the other two share one. The RealEffects
            // archive below goes to all three.
            if (fsVersion == "P3D")
            {
                UnZipFiles(Properties.Resources.EffectsP3D, effectsPath);
            }
            else
            {
                UnZipFiles(Properties.Resources.Effects, effectsPath);
            }

            Console.WriteLine(@"Installing required common RealEffects to " + fsVersion);

            UnZipFiles(Properties.Resources.RealEffects, effectsPath);

            // Only the first aircraft folder's panel.cfg gets the gauges, and UninstallEffects
            // cleans the same file.
            panelCFG = effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\panel\panel.cfg";

            try
            {
                // File.Copy without overwrite throws when the backup already exists, so the first
                // backup ever taken is kept and later runs only log.
                File.Copy(panelCFG, panelCFG + ".fsfx_777im.bkp");
            }
            catch
            {
                Console.WriteLine(@"Unable to backup the panel.cfg " + panelCFG + " already there?");
            }

            try
            {
                Boolean isGauge01Found = false;
                Boolean isVCockpit = false;
                StringBuilder stringBuilder = new StringBuilder();
                string[] cfglines = File.ReadAllLines(panelCFG, Encoding.Default);
                foreach (string line in cfglines)
                {
                    // The header test is case-insensitive and needs whitespace or line edge on
                    // both sides.
                    if (Regex.IsMatch(line, @"(?i:(^|\s)\[VCockpit01\](\s|$))"))
                    {
                        isVCockpit = true;
                    }
                    if (isVCockpit && !isGauge01Found)
                    {
                        // Only the first gauge01 after [VCockpit01] triggers the insert, because
                        // isGauge01Found blocks any later match. isVCockpit is never cleared, so the
                        // two gauges go in after the first gauge01 anywhere after that header.
                        if (Regex.IsMatch(line, @"(?i:(^|\s)gauge01(\s|\=))"))
                        {
                            // The original gauge01 line stays. The two new gauges follow it, each
                            // tagged with the marker comment that UninstallEffects strips.
                            stringBuilder.Append(line + "\r\n");
                            stringBuilder.Append("gauge02=fsfx_RealEffects_1!saturation , 0,0,1,1     //FSFX_777IM_Effect\r\n");
                            stringBuilder.Append("gauge03=fsfx_RealEffects_2!smoke , 0,0,1,1      //FSFX_777IM_Effect\r\n");
                            isGauge01Found = true;
                            continue;
                        }
                    }
                    stringBuilder.Append(line + "\r\n");
                }
                // The file is written only if the insert happened. Otherwise it is left as read
                // and success is cleared.
                if (isGauge01Found)
                {
                    File.WriteAllText(panelCFG, stringBuilder.ToString(), Encoding.Default);
                }
                else
                {
                    MessageBox.Show(@"Unable to add gauges to panel.cfg");
                    success = false;
                }

            }
            catch
            {
                MessageBox.Show(@"Error occur while installing gauge to panel.cfg");
                success = false;
            }

            if (has300ER)
            {
                aircraftCFG = new[] { effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                        effectsPath + @"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                        effectsPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
            }
            else
            {
                aircraftCFG = new[] { effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                       effectsPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"};
            }


            foreach (string cfgFile in aircraftCFG)
            {
                try
                {
                    // Same keep-the-first-backup rule as for panel.cfg. All backups are attempted
                    // before any file is edited.
                    File.Copy(cfgFile, cfgFile + ".fsfx_777im.bkp");
                }
                catch
                {
                    Console.WriteLine(@"Unable to backup the aircraft.cfg " + cfgFile + " already there?");
                }
            }

            foreach (string cfgFile in aircraftCFG)
            {
                try
                {

                    Boolean isSmoke0Found = false;
                    Boolean isSmoke = false;
                    StringBuilder stringBuilder = new StringBuilder();
                    string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                    foreach (string line in cfglines)
                    {
                        if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                        {
                            isSmoke = true;
                        }
                        // Here "." matches any character, so "smoke.0=" and "smoke 0=" both
                        // trigger. The line must follow [SMOKESYSTEM].
                        if (isSmoke && Regex.IsMatch(line, @"(?i:(^|\s)smoke.0(\s|\=))"))
                        {
                            stringBuilder.Append(line + "\r\n");
                            // Inserts slots 1 through 98 (i < 99) right after smoke.0 as
                            // marker-tagged placeholders. CheckIntegrity later looks for smoke.98
                            // to tell the block is there, and each effect's removal resets its
                            // slots back to this form. No flag stops a second smoke.0 match, so
                            // each one gets its own 98 lines.
                            for (int i = 1; i < 99; i++)
                            {
                                stringBuilder.Append("smoke." + i + "=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                            }
                            isSmoke0Found = true;
                            continue;
                        }
                        stringBuilder.Append(line + "\r\n");
                    }

                    // A file with no smoke.0 after [SMOKESYSTEM] is left unedited and clears
                    // success.
                    if (isSmoke0Found)
                    {
                        File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                    }
                    else
                    {
                        MessageBox.Show(@"Unable to add all effect to aircraft.cfg " + cfgFile);
                        success = false;
                    }
                }
                catch
                {
                    MessageBox.Show(@"Error occur while modifing aircraft.cfg " + cfgFile);
                    success = false;
                }

            }



            return success;
        }

        // Uninstall the common bits and pieces for T7 effects
        private bool UninstallEffects(string fsVersion)
        {

            Boolean success = true;
            string effectsPath;
            Boolean has300ER;
            string[] aircraftCFG;
            string panelCFG;
            // Same simulator selection as InstallEffects: an unknown name returns false before any
            // file is touched.
            switch (fsVersion)
            {
                case "FSX":
                    effectsPath = fsxPath;
                    has300ER = fsxHas300ER;
                    break;
                case "FSXSE":
                    effectsPath = fsxSePath;
                    has300ER = fsxSeHas300ER;
                    break;
                case "P3D":
                    effectsPath = p3dPath;
                    has300ER = p3dHas300ER;
                    break;
                default:
                    return false;
            }

            try
            {
                // GetFiles throws when the folder is missing, which skips the rest of this block.
                // File.Delete does not throw for a missing file in an existing folder.
                foreach (FileInfo file in new DirectoryInfo(effectsPath + @"\Effects\").GetFiles("fsfx_T7_*.fx"))
                {
                    file.Delete();
                }
                foreach (FileInfo file in new DirectoryInfo(effectsPath + @"\Effects\texture\").GetFiles("fsfx_T7*.bmp"))
                {
                    file.Delete();
                }
                File.Delete(effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\panel\fsfx_RealEffects_1.dll");
                File.Delete(effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\panel\fsfx_RealEffects_2.cab");
            }
            catch(Exception ex)
            {
                MessageBox.Show(@"Error deleting " + fsVersion + @" common effects files " + ex);
                success = false;
            }


            try
            {
                // Repeats the deletions of the block above. After a complete first pass the
                // patterns find nothing, and a failure here shows a second message box.
                foreach (FileInfo file in new DirectoryInfo(effectsPath + @"\Effects\").GetFiles("fsfx_T7_*.fx"))
                {
                    file.Delete();
                }
                foreach (FileInfo file in new DirectoryInfo(effectsPath + @"\Effects\texture\").GetFiles("fsfx_T7*.bmp"))
                {
                    file.Delete();
                }
                File.Delete(effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\panel\fsfx_RealEffects_1.dll");
                File.Delete(effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\panel\fsfx_RealEffects_2.cab");
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Error deleting " + fsVersion + @" common effects files " + ex);
                success = false;
            }

            panelCFG = effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\panel\panel.cfg";

            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                string[] cfglines = File.ReadAllLines(panelCFG, Encoding.Default);
                foreach (string line in cfglines)
                {
                    // Any panel.cfg line holding the marker comment is dropped, wherever it sits.
                    // This removes the two gauges InstallEffects added and leaves gauge01.
                    if (Regex.IsMatch(line, @"\/\/FSFX_777IM_Effect(\s|$)"))
                    {
                        continue;
                    }
                    stringBuilder.Append(line + "\r\n");
                }
                // Always written, even when no marker line was found.
                File.WriteAllText(panelCFG, stringBuilder.ToString(), Encoding.Default);
            }
            catch
            {
                MessageBox.Show(@"Error occur while cleaning the " + fsVersion + @" panel.cfg");
                success = false;
            }


            if (has300ER)
            {
                aircraftCFG = new[] { effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                        effectsPath + @"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                        effectsPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
            }
            else
            {
                aircraftCFG = new[] { effectsPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                       effectsPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg"};
            }


            //Change the effect string in the aircraft.cfg
            foreach (string cfgFile in aircraftCFG)
            {
                try
                {
                    Boolean isEffect = false;
                    StringBuilder stringBuilder = new StringBuilder();
                    string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                    foreach (string line in cfglines)
                    {
                        // The header test is case-insensitive, but the key and marker tests below
                        // are not.
                        if (Regex.IsMatch(line, @"(?i:(^|\s)\[EFFECTS\](\s|$))"))
                        {
                            isEffect = true;
                        }
                        if (!isEffect)
                        {
                            // Marker lines are dropped on both sides of the header, so the smoke
                            // placeholders go wherever [SMOKESYSTEM] sits, including slots reset
                            // by a partial uninstall, which keep the marker.
                            if (Regex.IsMatch(line, @"(^|\s)//FSFX_777IM_Effect(\s|$)"))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Case-sensitive, so "Touchdown=" is kept as is. A match is reset to
                            // the same fixed entry the partial touchdown case writes, and continue
                            // skips the marker test.
                            if (Regex.IsMatch(line, @"(^|\s)touchdown(\s|\=)"))
                            {
                                stringBuilder.Append("touchdown=fx_PMDG_777_tchdwn_smoke, 1\r\n");
                                continue;
                            }
                            if (Regex.IsMatch(line, @"(^|\s)//FSFX_777IM_Effect(\s|$)"))
                            {
                                continue;
                            }
                        }
                        stringBuilder.Append(line + "\r\n");
                    }
                    // Always written, even when nothing changed.
                    File.WriteAllText(cfgFile, stringBuilder.ToString(), Encoding.Default);
                }
                catch
                {
                    MessageBox.Show(@"Error occur while cleaning the " + fsVersion + @" aircraft.cfg " + cfgFile);
                    success = false;
                }

            }
            return success;
        }

        //enter key login
        private void OnKeyPressed(object sender, KeyPressEventArgs e)
        {
            // Enter in the field acts the same as clicking the login button.
            if (e.KeyChar == (char)Keys.Return)
            {
                // Enter in a login field starts the same login as the button, disabling the inputs
                // the same way.
                OnLoginButtonClick(sender, e);
            }
        }

        /// <summary>
        /// Returns false as soon as one aircraft.cfg of a simulator with recorded effects lacks a
        /// smoke.98 line after [SMOKESYSTEM], or when a read fails. Simulators with a null path or
        /// no recorded names are skipped and count as intact.
        /// </summary>
        private bool CheckIntegrity(String[] installedEffects)
        {
            Console.WriteLine("Started Intergrity Check");
            //Checking
            if (fsxPath != null)
            {
                try
                {
                    // Only checked when at least one recorded name passes IsFsxName.
                    if (Array.Exists(installedEffects, IsFsxName))
                    {
                        string[] aircraftCFG;
                        if (fsxHas300ER)
                        {
                            aircraftCFG = new[] { fsxPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                    fsxPath + @"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                    fsxPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
                        }
                        else
                        {
                            aircraftCFG = new[] { fsxPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                    fsxPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
                        }

                        foreach (string cfgFile in aircraftCFG)
                        {
                            Boolean isSmoke = false;
                            Boolean smoke98 = false;
                            string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                            foreach (string line in cfglines)
                            {
                                if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                {
                                    isSmoke = true;
                                }
                                // smoke.98 is the last placeholder InstallEffects writes. "."
                                // matches any character and the key must be followed by whitespace
                                // or "=", so "smoke.980" does not count.
                                if (isSmoke && Regex.IsMatch(line, @"(?i:(^|\s)smoke.98(\s|\=))"))
                                {
                                    smoke98 = true;
                                    // Stops at the first hit. Lines after it are not read.
                                    break;
                                }
                            }
                            if (!smoke98)
                            {
                                // One missing block fails the whole check, and the remaining files
                                // and simulators are not read.
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                    // A missing file throws from ReadAllLines. It is reported and treated as
                    // failed integrity, which makes PrepareInstallPanel delete the record.
                    MessageBox.Show(@"Error during the FSX intergrity check");
                    return false;
                }
                Console.WriteLine("Intergrity Check FSX Ended");
            }
            else
            {
                Console.WriteLine("Intergrity Check FSX Skipped (Not Installed)");
            }

            if (fsxSePath != null)
            {
                try
                {
                    // Same test for the FSXSE install, run only when a recorded name passes
                    // IsFsxSeName.
                    if (Array.Exists(installedEffects, IsFsxSeName))
                    {
                        string[] aircraftCFG;
                        if (fsxSeHas300ER)
                        {
                            aircraftCFG = new[] { fsxSePath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                    fsxSePath + @"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                    fsxSePath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
                        }
                        else
                        {
                            aircraftCFG = new[] { fsxSePath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                    fsxSePath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
                        }

                        foreach (string cfgFile in aircraftCFG)
                        {
                            Boolean isSmoke = false;
                            Boolean smoke98 = false;
                            string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                            foreach (string line in cfglines)
                            {
                                if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                {
                                    isSmoke = true;
                                }
                                if (isSmoke && Regex.IsMatch(line, @"(?i:(^|\s)smoke.98(\s|\=))"))
                                {
                                    smoke98 = true;
                                    break;
                                }
                            }
                            if (!smoke98)
                            {
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(@"Error during the FSX:SE intergrity check");
                    return false;
                }
                Console.WriteLine("Intergrity Check FSX:SE Ended");
            }
            else
            {
                Console.WriteLine("Intergrity Check FSX:SE Skipped (Not Installed)");
            }

            if (p3dPath != null)
            {
                try
                {
                    // Same test for the P3D install, run only when a recorded name passes
                    // IsP3dName.
                    if (Array.Exists(installedEffects, IsP3dName))
                    {
                        string[] aircraftCFG;
                        if (p3dHas300ER)
                        {
                            aircraftCFG = new[] { p3dPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                    p3dPath + @"\SimObjects\Airplanes\PMDG 777-300ER\aircraft.cfg",
                                    p3dPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
                        }
                        else
                        {
                            aircraftCFG = new[] { p3dPath + @"\SimObjects\Airplanes\PMDG 777-200LR\aircraft.cfg",
                                    p3dPath + @"\SimObjects\Airplanes\PMDG 777F\aircraft.cfg" };
                        }

                        foreach (string cfgFile in aircraftCFG)
                        {
                            Boolean isSmoke = false;
                            Boolean smoke98 = false;
                            string[] cfglines = File.ReadAllLines(cfgFile, Encoding.Default);
                            foreach (string line in cfglines)
                            {
                                if (Regex.IsMatch(line, @"(?i:(^|\s)\[SMOKESYSTEM\](\s|$))"))
                                {
                                    isSmoke = true;
                                }
                                if (isSmoke && Regex.IsMatch(line, @"(?i:(^|\s)smoke.98(\s|\=))"))
                                {
                                    smoke98 = true;
                                    break;
                                }
                            }
                            if (!smoke98)
                            {
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(@"Error during the P3D intergrity check");
                    return false;
                }
                Console.WriteLine("Intergrity Check P3D Ended");
            }
            else
            {
                Console.WriteLine("Intergrity Check P3D Skipped (Not Installed)");

            }
            Console.WriteLine("Ended Intergrity Check");
            // Reached only when no checked simulator returned early.
            return true;

        }

        //Preview picture
        private void ShowCheckBoxPreview(object sender, EventArgs e)
        {
            CheckBox senderbox = (CheckBox)sender;
            string senderName = senderbox.Name;
            // Strips everything up to the first '_', so "P3D_volLightChkBox" becomes
            // "volLightChkBox" and one case serves all three simulators. A name without '_' is
            // used whole.
            if (senderName.Contains('_'))
            {
                senderName = senderName.Substring(senderName.IndexOf('_') + 1);
            }
            switch (senderName)
            {
                case "touchdownChkBox":
                    previewPictureBox.Image = Properties.Resources.touchdownChkBox_preview;
                    break;

                case "contrailsChkBox":
                    previewPictureBox.Image = Properties.Resources.contrailsChkBox_preview;
                    break;

                case "coldStartChkBox":
                    previewPictureBox.Image = Properties.Resources.coldStartChkBox_preview;
                    break;

                case "engineSprayChkBox":
                    previewPictureBox.Image = Properties.Resources.engineSprayChkBox_preview;
                    break;

                case "engineCondChkBox":
                    previewPictureBox.Image = Properties.Resources.engineCondChkBox_preview;
                    break;

                case "latBlastChkBox":
                    previewPictureBox.Image = Properties.Resources.latBlastChkBox_preview;
                    break;

                case "wingCondChkBox":
                    previewPictureBox.Image = Properties.Resources.wingCondChkBox_preview;
                    break;

                case "volLightChkBox":
                    previewPictureBox.Image = Properties.Resources.volLightChkBox_preview;
                    break;

                case "wfeVorticesChkBox":
                    previewPictureBox.Image = Properties.Resources.wfeVorticesChkBox_preview;
                    break;

                case "brakeDustChkBox":
                    previewPictureBox.Image = Properties.Resources.brakeDustChkBox_preview;
                    break;

                case "engWaterSpoutChkBox":
                    previewPictureBox.Image = Properties.Resources.engWaterSpoutChkBox_preview;
                    break;

                case "raindropFusChkBox":
                    previewPictureBox.Image = Properties.Resources.raindropFusChkBox_preview;
                    break;

                case "wheelSprayChkBox":
                    previewPictureBox.Image = Properties.Resources.wheelSprayChkBox_preview;
                    break;

                // Any other name shows the logo, the same image ShowDefaultPreview sets.
                default:
                    previewPictureBox.Image = Properties.Resources.logo_FSEffects;
                    break;
            }
        }
       
        private void ShowDefaultPreview(object sender, EventArgs e)
        {
            // Resets the preview to the logo.
            previewPictureBox.Image = Properties.Resources.logo_FSEffects;
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
