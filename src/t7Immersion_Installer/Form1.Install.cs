using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace t7Immersion_Installer
{
    public partial class Form1
    {

        private bool InstallEffects(string[] installedEffects)
        {
            if (this.HasInstalledEffects() && installedEffects[0] != null)
            {
                if (this.isInstalled)
                {
                    string version = this.installedVersion;
                    if (version == "1.1")
                    {
                        if (this.hasFsx)
                        {
                            Console.WriteLine("Upgrading FSX Common files");
                            UnZipFiles(Properties.Resources.Effects, fsxPath);
                            UnZipFiles(Properties.Resources.RealEffects, fsxPath);
                        }
                        if (this.hasFsxSe)
                        {
                            Console.WriteLine("Upgrading FSX:SE Common files");
                            UnZipFiles(Properties.Resources.Effects, fsxSePath);
                            UnZipFiles(Properties.Resources.RealEffects, fsxSePath);
                        }
                    }
                    else if (version == "1.0")
                    {
                        if (this.hasFsx)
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
                if (this.hasFsx)
                {
                    if (!installedEffects.Any(name => Form1.IsFsxName(name)))
                    {
                        if (!this.InstallEffects("FSX"))
                        {
                            MessageBox.Show("Error occur during the installation of FSX Base Pack");
                            return false;
                        }
                        Console.WriteLine("Base pack successfully installed in FSX");
                    }
                }
                if (this.hasFsxSe)
                {
                    if (!installedEffects.Any(name => Form1.IsFsxSeName(name)))
                    {
                        if (!this.InstallEffects("FSXSE"))
                        {
                            MessageBox.Show("Error occur during the installation of FSX:SE Base Pack");
                            return false;
                        }
                        Console.WriteLine("Base pack successfully installed in FSX:SE");
                    }
                }
                if (this.hasP3d)
                {
                    if (!installedEffects.Any(name => Form1.IsP3dName(name)))
                    {
                        if (!this.InstallEffects("P3D"))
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
                if (this.hasFsx)
                {
                    if (!this.InstallEffects("FSX"))
                    {
                        MessageBox.Show("Error occur during the installation of FSX Base Pack");
                        return false;
                    }
                    Console.WriteLine("Base pack successfully installed in FSX");
                }
                if (this.hasFsxSe)
                {
                    if (!this.InstallEffects("FSXSE"))
                    {
                        MessageBox.Show("Error occur during the installation of FSX:SE Base Pack");
                        return false;
                    }
                    Console.WriteLine("Base pack successfully installed in FSX:SE");
                }
                if (this.hasP3d)
                {
                    if (!this.InstallEffects("P3D"))
                    {
                        MessageBox.Show("Error occur during the installation of P3D Base Pack");
                        return false;
                    }
                    Console.WriteLine("Base pack successfully installed in P3D");
                }
            }
            string text = "";
            foreach (Control control in this.effectsGroupBox.Controls)
            {
                if (control is CheckBox && ((CheckBox)control).Checked)
                {
                    text += control.Name + ";";
                    string[] array;
                    if (this.fsxHas300ER)
                    {
                        array = new string[]
                        {
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777-300ER\\aircraft.cfg",
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    else
                    {
                        array = new string[]
                        {
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    string[] array2;
                    if (this.fsxSeHas300ER)
                    {
                        array2 = new string[]
                        {
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777-300ER\\aircraft.cfg",
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    else
                    {
                        array2 = new string[]
                        {
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            fsxSePath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    string[] array3;
                    if (this.p3dHas300ER)
                    {
                        array3 = new string[]
                        {
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777-300ER\\aircraft.cfg",
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    else
                    {
                        array3 = new string[]
                        {
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777-200LR\\aircraft.cfg",
                            p3dPath + "\\SimObjects\\Airplanes\\PMDG 777F\\aircraft.cfg"
                        };
                    }
                    if (control.Name == "FSX_touchdownChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text2 in array)
                            {
                                try
                                {
                                    bool flag = false;
                                    bool flag2 = false;
                                    StringBuilder stringBuilder = new StringBuilder();
                                    foreach (string text3 in File.ReadAllLines(text2, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text3, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag = true;
                                        }
                                        if (flag && Regex.IsMatch(text3, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder.Append("touchdown=fsfx_T7_touchDown, 1     //FSFX_777IM_Effect\r\n");
                                            flag2 = true;
                                        }
                                        else
                                        {
                                            stringBuilder.Append(text3 + "\r\n");
                                        }
                                    }
                                    if (flag2)
                                    {
                                        File.WriteAllText(text2, stringBuilder.ToString(), Encoding.Default);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Unable to add FSX touchdown effect to aircraft.cfg " + text2);
                                    }
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text2);
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_contrailsChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text4 in array)
                            {
                                try
                                {
                                    bool flag3 = false;
                                    bool flag4 = false;
                                    bool flag5 = false;
                                    StringBuilder stringBuilder2 = new StringBuilder();
                                    foreach (string text5 in File.ReadAllLines(text4, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text5, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag5 = true;
                                        }
                                        if (Regex.IsMatch(text5, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag3 = true;
                                        }
                                        if (flag3 && Regex.IsMatch(text5, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder2.Append(text5 + "\r\n");
                                            stringBuilder2.Append("contrail=fx_dummy     //FSFX_777IM_Effect\r\n");
                                            flag4 = true;
                                        }
                                        else
                                        {
                                            if (flag5)
                                            {
                                                if (Regex.IsMatch(text5, "(?i:(^|\\s)smoke.64(\\s|\\=))"))
                                                {
                                                    stringBuilder2.Append("smoke.64=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder2.Append("smoke.65=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder2.Append("smoke.66=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_low     //FSFX_777IM_Effect\r\n");
                                                    flag4 = true;
                                                    continue;
                                                }
                                                if (flag4)
                                                {
                                                    Regex regex = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match = regex.Match(text5);
                                                    if (match.Success)
                                                    {
                                                        string value = match.Groups[1].ToString();
                                                        int num = int.Parse(value);
                                                        if (num > 64 && num < 67)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            stringBuilder2.Append(text5 + "\r\n");
                                        }
                                    }
                                    if (flag4)
                                    {
                                        File.WriteAllText(text4, stringBuilder2.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Contrails effect to aircraft.cfg " + text4);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text4);
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_coldStartChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text6 in array)
                            {
                                try
                                {
                                    bool flag6 = false;
                                    bool flag7 = false;
                                    StringBuilder stringBuilder3 = new StringBuilder();
                                    foreach (string text7 in File.ReadAllLines(text6, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text7, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag6 = true;
                                        }
                                        if (flag6 && Regex.IsMatch(text7, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder3.Append(text7 + "\r\n");
                                            stringBuilder3.Append("startup=fsfx_T7_engColdStart     //FSFX_777IM_Effect\r\n");
                                            flag7 = true;
                                        }
                                        else
                                        {
                                            stringBuilder3.Append(text7 + "\r\n");
                                        }
                                    }
                                    if (flag7)
                                    {
                                        File.WriteAllText(text6, stringBuilder3.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Cold Start effect to aircraft.cfg " + text6);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text6);
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_engineSprayChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text8 in array)
                            {
                                try
                                {
                                    bool flag8 = false;
                                    bool flag9 = false;
                                    bool flag10 = false;
                                    bool flag11 = false;
                                    bool flag12 = false;
                                    bool flag13 = false;
                                    bool flag14 = false;
                                    if (text8.Contains("PMDG 777-300ER"))
                                    {
                                        flag14 = true;
                                    }
                                    StringBuilder stringBuilder4 = new StringBuilder();
                                    foreach (string text9 in File.ReadAllLines(text8, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text9, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag9 = true;
                                        }
                                        if (Regex.IsMatch(text9, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag8 = true;
                                        }
                                        if (flag8)
                                        {
                                            if (Regex.IsMatch(text9, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder4.Append(text9 + "\r\n");
                                                stringBuilder4.Append("SnowEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("WetEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                flag10 = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(text9, "(?i:(^|\\s)SnowEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder4.Append("//" + text9 + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(text9, "(?i:(^|\\s)WetEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder4.Append("//" + text9 + "\r\n");
                                                continue;
                                            }
                                        }
                                        if (flag9)
                                        {
                                            if (!flag11 && Regex.IsMatch(text9, "(?i:(^|\\s)smoke.1(\\s|\\=))"))
                                            {
                                                stringBuilder4.Append("smoke.1=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.2=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.3=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.4=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.5=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.6=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.7=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.8=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.9=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.10=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.11=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.12=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.13=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.14=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.15=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.16=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.17=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.18=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.19=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder4.Append("smoke.20=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                flag11 = true;
                                            }
                                            else if (!flag12 && Regex.IsMatch(text9, "(?i:(^|\\s)smoke.93(\\s|\\=))"))
                                            {
                                                stringBuilder4.Append("smoke.93=\t 000.00,\t 000.00,\t-003.00,\tfsfx_T7_BellyBeacon     //FSFX_777IM_Effect\r\n");
                                                flag12 = true;
                                            }
                                            else if (!flag13 && Regex.IsMatch(text9, "(?i:(^|\\s)smoke.96(\\s|\\=))"))
                                            {
                                                if (flag14)
                                                {
                                                    stringBuilder4.Append("smoke.96=\t-131.00,     000.00,     011.00,    fsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder4.Append("smoke.96=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag13 = true;
                                            }
                                            else
                                            {
                                                if (flag11)
                                                {
                                                    Regex regex2 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match2 = regex2.Match(text9);
                                                    if (match2.Success)
                                                    {
                                                        string value2 = match2.Groups[1].ToString();
                                                        int num2 = int.Parse(value2);
                                                        if (num2 > 0 && num2 < 21)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder4.Append(text9 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder4.Append(text9 + "\r\n");
                                        }
                                    }
                                    if (flag10 && flag11 != false && flag12 != false && flag13 != false)
                                    {
                                        File.WriteAllText(text8, stringBuilder4.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Engine Jet Wash effect to aircraft.cfg " + text8);
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(string.Concat(new object[]
                                    {
                                        "Error occur while adding Engine Jet Wash effect to aircraft.cfg ",
                                        text8,
                                        "Error ",
                                        ex
                                    }));
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_engineCondChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text10 in array)
                            {
                                try
                                {
                                    bool flag15 = false;
                                    bool flag16 = false;
                                    bool flag17 = false;
                                    if (text10.Contains("PMDG 777-300ER"))
                                    {
                                        flag17 = true;
                                    }
                                    StringBuilder stringBuilder5 = new StringBuilder();
                                    foreach (string text11 in File.ReadAllLines(text10, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text11, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag15 = true;
                                        }
                                        if (flag15)
                                        {
                                            if (Regex.IsMatch(text11, "(?i:(^|\\s)smoke.21(\\s|\\=))"))
                                            {
                                                if (flag17)
                                                {
                                                    stringBuilder5.Append("smoke.21=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.22=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.23=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.24=\t 020.30,     031.00,    -003.35,   \tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.25=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.26=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder5.Append("smoke.21=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.22=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.23=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.24=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.25=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder5.Append("smoke.26=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag16 = true;
                                            }
                                            else
                                            {
                                                if (flag16)
                                                {
                                                    Regex regex3 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match3 = regex3.Match(text11);
                                                    if (match3.Success)
                                                    {
                                                        string value3 = match3.Groups[1].ToString();
                                                        int num3 = int.Parse(value3);
                                                        if (num3 > 20 && num3 < 27)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder5.Append(text11 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder5.Append(text11 + "\r\n");
                                        }
                                    }
                                    if (flag16)
                                    {
                                        File.WriteAllText(text10, stringBuilder5.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add Engine Condensation effect to aircraft.cfg " + text10);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding Engine Condensation effect to aircraft.cfg " + text10);
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_latBlastChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text12 in array)
                            {
                                try
                                {
                                    bool flag18 = false;
                                    bool flag19 = false;
                                    StringBuilder stringBuilder6 = new StringBuilder();
                                    foreach (string text13 in File.ReadAllLines(text12, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text13, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag18 = true;
                                        }
                                        if (flag18)
                                        {
                                            if (Regex.IsMatch(text13, "(?i:(^|\\s)smoke.29(\\s|\\=))"))
                                            {
                                                stringBuilder6.Append("smoke.29=\t-006.00,\t 031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_r     //FSFX_777IM_Effect\r\n");
                                                stringBuilder6.Append("smoke.30=\t-006.00,\t-031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_l     //FSFX_777IM_Effect\r\n");
                                                flag19 = true;
                                            }
                                            else
                                            {
                                                if (flag19)
                                                {
                                                    Regex regex4 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match4 = regex4.Match(text13);
                                                    if (match4.Success)
                                                    {
                                                        string value4 = match4.Groups[1].ToString();
                                                        int num4 = int.Parse(value4);
                                                        if (num4 == 30)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder6.Append(text13 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder6.Append(text13 + "\r\n");
                                        }
                                    }
                                    if (flag19)
                                    {
                                        File.WriteAllText(text12, stringBuilder6.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Lateral Jet Blast on Rotation to aircraft.cfg " + text12);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding Lateral Jet Blast on Rotation effect to aircraft.cfg " + text12);
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_wingCondChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
                            {
                                string text14;
                                if ((text14 = this.installedVersion) != null && text14 == "1.0")
                                {
                                    if (this.hasFsx)
                                    {
                                        Console.WriteLine("Upgrading FSX Wing Condensation Effects");
                                        foreach (string text15 in array)
                                        {
                                            try
                                            {
                                                bool flag20 = false;
                                                bool flag21 = false;
                                                StringBuilder stringBuilder7 = new StringBuilder();
                                                foreach (string text16 in File.ReadAllLines(text15, Encoding.Default))
                                                {
                                                    if (Regex.IsMatch(text16, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                                    {
                                                        flag20 = true;
                                                    }
                                                    if (flag20)
                                                    {
                                                        if (Regex.IsMatch(text16, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                                        {
                                                            stringBuilder7.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                            stringBuilder7.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                            flag21 = true;
                                                        }
                                                        else
                                                        {
                                                            if (flag21)
                                                            {
                                                                Regex regex5 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                                Match match5 = regex5.Match(text16);
                                                                if (match5.Success)
                                                                {
                                                                    string value5 = match5.Groups[1].ToString();
                                                                    int num5 = int.Parse(value5);
                                                                    if (num5 > 69 && num5 < 72)
                                                                    {
                                                                        continue;
                                                                    }
                                                                }
                                                            }
                                                            stringBuilder7.Append(text16 + "\r\n");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        stringBuilder7.Append(text16 + "\r\n");
                                                    }
                                                }
                                                if (flag21)
                                                {
                                                    File.WriteAllText(text15, stringBuilder7.ToString(), Encoding.Default);
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Unable to upgrade 1.0 to 1.1 FSX Wing condensation effect to aircraft.cfg " + text15);
                                                }
                                                continue;
                                            }
                                            catch
                                            {
                                                MessageBox.Show("Error occur while upgrading FSX Wing condensation effect to aircraft.cfg " + text15);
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
                            Console.WriteLine("Installing FSX Wing Condensation effect");
                            foreach (string text17 in array)
                            {
                                try
                                {
                                    bool flag22 = false;
                                    bool flag23 = false;
                                    bool flag24 = false;
                                    bool flag25 = false;
                                    StringBuilder stringBuilder8 = new StringBuilder();
                                    foreach (string text18 in File.ReadAllLines(text17, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text18, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag22 = true;
                                        }
                                        if (flag22)
                                        {
                                            if (Regex.IsMatch(text18, "(?i:(^|\\s)smoke.27(\\s|\\=))"))
                                            {
                                                stringBuilder8.Append("smoke.27=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder8.Append("smoke.28=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                flag23 = true;
                                            }
                                            else if (Regex.IsMatch(text18, "(?i:(^|\\s)smoke.31(\\s|\\=))"))
                                            {
                                                stringBuilder8.Append("smoke.31=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder8.Append("smoke.32=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder8.Append("smoke.33=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder8.Append("smoke.34=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                flag24 = true;
                                            }
                                            else if (Regex.IsMatch(text18, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                            {
                                                stringBuilder8.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                stringBuilder8.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                flag25 = true;
                                            }
                                            else
                                            {
                                                if (flag23)
                                                {
                                                    Regex regex6 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match6 = regex6.Match(text18);
                                                    if (match6.Success)
                                                    {
                                                        string value6 = match6.Groups[1].ToString();
                                                        int num6 = int.Parse(value6);
                                                        if ((num6 == 28 && num6 == 28) || (num6 > 31 && num6 < 35) || (num6 > 69 && num6 < 72))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder8.Append(text18 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder8.Append(text18 + "\r\n");
                                        }
                                    }
                                    if (flag23 && flag24 != false && flag25 != false)
                                    {
                                        File.WriteAllText(text17, stringBuilder8.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Wing condensation effect to aircraft.cfg " + text17);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Wing condensation effect to aircraft.cfg " + text17);
                                    continue;
                                }
                            }
                        }
                    }
                    if (control.Name == "FSX_volLightChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text19 in array)
                            {
                                try
                                {
                                    bool flag26 = false;
                                    bool flag27 = false;
                                    bool flag28 = false;
                                    bool flag29 = false;
                                    bool flag30 = false;
                                    bool flag31 = false;
                                    bool flag32 = false;
                                    bool flag33 = false;
                                    if (text19.Contains("PMDG 777-300ER"))
                                    {
                                        flag33 = true;
                                    }
                                    StringBuilder stringBuilder9 = new StringBuilder();
                                    foreach (string text20 in File.ReadAllLines(text19, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text20, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag26 = true;
                                        }
                                        if (flag26)
                                        {
                                            if (Regex.IsMatch(text20, "(?i:(^|\\s)smoke.39(\\s|\\=))"))
                                            {
                                                stringBuilder9.Append("smoke.39=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.40=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                if (flag33)
                                                {
                                                    stringBuilder9.Append("smoke.41=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.42=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.43=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.44=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.45=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.46=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder9.Append("smoke.41=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.42=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.43=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.44=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.45=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.46=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag27 = true;
                                            }
                                            else if (Regex.IsMatch(text20, "(?i:(^|\\s)smoke.49(\\s|\\=))"))
                                            {
                                                stringBuilder9.Append("smoke.49=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.50=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.51=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.52=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.53=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.54=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.55=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.56=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                if (flag33)
                                                {
                                                    stringBuilder9.Append("smoke.57=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.58=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.59=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.60=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder9.Append("smoke.57=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.58=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.59=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.60=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                stringBuilder9.Append("smoke.61=\t-045.00,\t 000.00,\t 010.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.62=\t-045.00,\t 000.00,\t 014.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder9.Append("smoke.63=\t-045.00,\t 000.00,\t 018.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                flag28 = true;
                                            }
                                            else if (Regex.IsMatch(text20, "(?i:(^|\\s)smoke.74(\\s|\\=))"))
                                            {
                                                if (flag33)
                                                {
                                                    stringBuilder9.Append("smoke.74=\t-131.00,     000.00,     011.00,   \tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder9.Append("smoke.74=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag29 = true;
                                            }
                                            else if (Regex.IsMatch(text20, "(?i:(^|\\s)smoke.77(\\s|\\=))"))
                                            {
                                                if (flag33)
                                                {
                                                    stringBuilder9.Append("smoke.77=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.78=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.79=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.80=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder9.Append("smoke.77=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.78=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.79=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.80=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag30 = true;
                                            }
                                            else if (Regex.IsMatch(text20, "(?i:(^|\\s)smoke.82(\\s|\\=))"))
                                            {
                                                if (flag33)
                                                {
                                                    stringBuilder9.Append("smoke.82=\t 069.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.84=\t 069.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.85=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.86=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.87=    062.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.88=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder9.Append("smoke.82=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.84=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.85=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.86=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.87=    045.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.88=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag31 = true;
                                            }
                                            else if (Regex.IsMatch(text20, "(?i:(^|\\s)smoke.94(\\s|\\=))"))
                                            {
                                                if (flag33)
                                                {
                                                    stringBuilder9.Append("smoke.94=\t-113.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.95=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder9.Append("smoke.94=\t-098.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder9.Append("smoke.95=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag32 = true;
                                            }
                                            else
                                            {
                                                if (flag27)
                                                {
                                                    Regex regex7 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match7 = regex7.Match(text20);
                                                    if (match7.Success)
                                                    {
                                                        string value7 = match7.Groups[1].ToString();
                                                        int num7 = int.Parse(value7);
                                                        if (num7 > 38 && num7 < 47 || num7 > 48 && num7 < 64 || num7 > 76 && num7 < 81 || num7 > 81 && num7 < 89 || num7 > 93 && num7 < 96)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder9.Append(text20 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder9.Append(text20 + "\r\n");
                                        }
                                    }
                                    if (flag27 && flag28 != false && flag29 != false && flag30 != false && flag31 != false && flag32 != false)
                                    {
                                        File.WriteAllText(text19, stringBuilder9.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Volumetric Lighting effect to aircraft.cfg " + text19);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Volumetric Lighting effect to aircraft.cfg " + text19);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_wfeVorticesChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text21 in array)
                            {
                                try
                                {
                                    bool flag34 = false;
                                    bool flag35 = false;
                                    bool flag36 = false;
                                    bool flag37 = false;
                                    bool flag38 = false;
                                    StringBuilder stringBuilder10 = new StringBuilder();
                                    foreach (string text22 in File.ReadAllLines(text21, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text22, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag34 = true;
                                        }
                                        if (flag34)
                                        {
                                            if (Regex.IsMatch(text22, "(?i:(^|\\s)smoke.35(\\s|\\=))"))
                                            {
                                                stringBuilder10.Append("smoke.35=\t-057.00,\t 000.00,\t 015.00,\tfsfx_T7_wing_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder10.Append("smoke.36=\t-057.00,\t 000.00,\t 016.00,\tfsfx_T7_wing_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder10.Append("smoke.37=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder10.Append("smoke.38=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                flag35 = true;
                                            }
                                            else if (Regex.IsMatch(text22, "(?i:(^|\\s)smoke.47(\\s|\\=))"))
                                            {
                                                stringBuilder10.Append("smoke.47=\t-057.00,\t 000.00,\t 017.00,\tfsfx_T7_wing_vortex_high     //FSFX_777IM_Effect\r\n");
                                                stringBuilder10.Append("smoke.48=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_high     //FSFX_777IM_Effect\r\n");
                                                flag36 = true;
                                            }
                                            else if (Regex.IsMatch(text22, "(?i:(^|\\s)smoke.75(\\s|\\=))"))
                                            {
                                                stringBuilder10.Append("smoke.75=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder10.Append("smoke.76=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                flag37 = true;
                                            }
                                            else if (Regex.IsMatch(text22, "(?i:(^|\\s)smoke.97(\\s|\\=))"))
                                            {
                                                stringBuilder10.Append("smoke.97=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder10.Append("smoke.98=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                flag38 = true;
                                            }
                                            else
                                            {
                                                if (flag35)
                                                {
                                                    Regex regex8 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match8 = regex8.Match(text22);
                                                    if (match8.Success)
                                                    {
                                                        string value8 = match8.Groups[1].ToString();
                                                        int num8 = int.Parse(value8);
                                                        if (num8 > 34 && num8 < 39 || num8 > 46 && num8 < 49 || num8 > 74 && num8 < 77 || num8 > 96 && num8 < 99)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder10.Append(text22 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder10.Append(text22 + "\r\n");
                                        }
                                    }
                                    if (flag35 && flag36 != false && flag37 != false && flag38 != false)
                                    {
                                        File.WriteAllText(text21, stringBuilder10.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Wing condensation effect to aircraft.cfg " + text21);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Wing condensation effect to aircraft.cfg " + text21);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_brakeDustChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text23 in array)
                            {
                                try
                                {
                                    bool flag39 = false;
                                    bool flag40 = false;
                                    StringBuilder stringBuilder11 = new StringBuilder();
                                    foreach (string text24 in File.ReadAllLines(text23, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text24, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag39 = true;
                                        }
                                        if (flag39)
                                        {
                                            if (Regex.IsMatch(text24, "(?i:(^|\\s)smoke.67(\\s|\\=))"))
                                            {
                                                stringBuilder11.Append("smoke.67=\t-020.00,\t 000.00,\t-012.00,\tfsfx_T7_brakeDust     //FSFX_777IM_Effect\r\n");
                                                flag40 = true;
                                            }
                                            else
                                            {
                                                stringBuilder11.Append(text24 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder11.Append(text24 + "\r\n");
                                        }
                                    }
                                    if (flag40)
                                    {
                                        File.WriteAllText(text23, stringBuilder11.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Brake Dust effect to aircraft.cfg " + text23);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Brake Dust effect to aircraft.cfg " + text23);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_engWaterSpoutChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text25 in array)
                            {
                                try
                                {
                                    bool flag41 = false;
                                    bool flag42 = false;
                                    bool flag43 = false;
                                    if (text25.Contains("PMDG 777-300ER"))
                                    {
                                        flag43 = true;
                                    }
                                    StringBuilder stringBuilder12 = new StringBuilder();
                                    foreach (string text26 in File.ReadAllLines(text25, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text26, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag41 = true;
                                        }
                                        if (flag41)
                                        {
                                            if (!flag42 && Regex.IsMatch(text26, "(?i:(^|\\s)smoke.89(\\s|\\=))"))
                                            {
                                                if (flag43)
                                                {
                                                    stringBuilder12.Append("smoke.89=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder12.Append("smoke.90=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder12.Append("smoke.91=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder12.Append("smoke.92=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder12.Append("smoke.89=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder12.Append("smoke.90=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder12.Append("smoke.91=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder12.Append("smoke.92=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag42 = true;
                                            }
                                            else
                                            {
                                                if (flag42)
                                                {
                                                    Regex regex9 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match9 = regex9.Match(text26);
                                                    if (match9.Success)
                                                    {
                                                        string value9 = match9.Groups[1].ToString();
                                                        int num9 = int.Parse(value9);
                                                        if (num9 > 88 && num9 < 93)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder12.Append(text26 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder12.Append(text26 + "\r\n");
                                        }
                                    }
                                    if (flag42)
                                    {
                                        File.WriteAllText(text25, stringBuilder12.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Engine Water Spout effect to aircraft.cfg " + text25);
                                    continue;
                                }
                                catch (Exception ex2)
                                {
                                    MessageBox.Show(string.Concat(new object[]
                                    {
                                        "Error occur while adding FSX Engine Water Spout effect to aircraft.cfg ",
                                        text25,
                                        "Error ",
                                        ex2
                                    }));
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_raindropFusChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text27 in array)
                            {
                                try
                                {
                                    bool flag44 = false;
                                    bool flag45 = false;
                                    StringBuilder stringBuilder13 = new StringBuilder();
                                    foreach (string text28 in File.ReadAllLines(text27, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text28, "(?i:(^|\\s)\\[LIGHTS\\](\\s|$))"))
                                        {
                                            flag44 = true;
                                        }
                                        if (flag44)
                                        {
                                            if (Regex.IsMatch(text28, "(?i:(^|\\s)light.0(\\s|\\=))"))
                                            {
                                                stringBuilder13.Append(text28 + "\r\n");
                                                stringBuilder13.Append("light.1=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_left_rainDrops     //FSFX_777IM_Effect\r\n");
                                                stringBuilder13.Append("light.2=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_right_rainDrops     //FSFX_777IM_Effect\r\n");
                                                flag45 = true;
                                            }
                                            else
                                            {
                                                stringBuilder13.Append(text28 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder13.Append(text28 + "\r\n");
                                        }
                                    }
                                    if (flag45)
                                    {
                                        File.WriteAllText(text27, stringBuilder13.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Raindrop effect to aircraft.cfg " + text27);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX Raindrop effect to aircraft.cfg " + text27);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSX_wheelSprayChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text29 in array)
                            {
                                try
                                {
                                    bool flag46 = false;
                                    bool flag47 = false;
                                    StringBuilder stringBuilder14 = new StringBuilder();
                                    foreach (string text30 in File.ReadAllLines(text29, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text30, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag46 = true;
                                        }
                                        if (flag46)
                                        {
                                            if (Regex.IsMatch(text30, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder14.Append(text30 + "\r\n");
                                                stringBuilder14.Append("WheelWetSpray=fsfx_T7_WheelWetSpray     //FSFX_777IM_Effect\r\n");
                                                stringBuilder14.Append("WheelSnowSpray=fsfx_T7_WheelSnowSpray     //FSFX_777IM_Effect\r\n");
                                                flag47 = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(text30, "(?i:(^|\\s)WheelWetSpray(\\s|\\=))"))
                                            {
                                                stringBuilder14.Append("//" + text30 + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(text30, "(?i:(^|\\s)WheelSnowSpray(\\s|\\=))"))
                                            {
                                                stringBuilder14.Append("//" + text30 + "\r\n");
                                                continue;
                                            }
                                        }
                                        stringBuilder14.Append(text30 + "\r\n");
                                    }
                                    if (flag47)
                                    {
                                        File.WriteAllText(text29, stringBuilder14.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX Wheel Spray effect to aircraft.cfg " + text29);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text29);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_touchdownChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text31 in array2)
                            {
                                try
                                {
                                    bool flag48 = false;
                                    bool flag49 = false;
                                    StringBuilder stringBuilder15 = new StringBuilder();
                                    foreach (string text32 in File.ReadAllLines(text31, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text32, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag48 = true;
                                        }
                                        if (flag48 && Regex.IsMatch(text32, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder15.Append("touchdown=fsfx_T7_touchDown, 1     //FSFX_777IM_Effect\r\n");
                                            flag49 = true;
                                        }
                                        else
                                        {
                                            stringBuilder15.Append(text32 + "\r\n");
                                        }
                                    }
                                    if (flag49)
                                    {
                                        File.WriteAllText(text31, stringBuilder15.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE touchdown effect to aircraft.cfg " + text31);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text31);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_contrailsChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text33 in array2)
                            {
                                try
                                {
                                    bool flag50 = false;
                                    bool flag51 = false;
                                    bool flag52 = false;
                                    StringBuilder stringBuilder16 = new StringBuilder();
                                    foreach (string text34 in File.ReadAllLines(text33, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text34, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag52 = true;
                                        }
                                        if (Regex.IsMatch(text34, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag50 = true;
                                        }
                                        if (flag50 && Regex.IsMatch(text34, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder16.Append(text34 + "\r\n");
                                            stringBuilder16.Append("contrail=fx_dummy     //FSFX_777IM_Effect\r\n");
                                            flag51 = true;
                                        }
                                        else
                                        {
                                            if (flag52)
                                            {
                                                if (Regex.IsMatch(text34, "(?i:(^|\\s)smoke.64(\\s|\\=))"))
                                                {
                                                    stringBuilder16.Append("smoke.64=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder16.Append("smoke.65=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder16.Append("smoke.66=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_low     //FSFX_777IM_Effect\r\n");
                                                    flag51 = true;
                                                    continue;
                                                }
                                                if (flag51)
                                                {
                                                    Regex regex10 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match10 = regex10.Match(text34);
                                                    if (match10.Success)
                                                    {
                                                        string value10 = match10.Groups[1].ToString();
                                                        int num10 = int.Parse(value10);
                                                        if (num10 > 64 && num10 < 67)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            stringBuilder16.Append(text34 + "\r\n");
                                        }
                                    }
                                    if (flag51)
                                    {
                                        File.WriteAllText(text33, stringBuilder16.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Contrails effect to aircraft.cfg " + text33);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text33);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_coldStartChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text35 in array2)
                            {
                                try
                                {
                                    bool flag53 = false;
                                    bool flag54 = false;
                                    StringBuilder stringBuilder17 = new StringBuilder();
                                    foreach (string text36 in File.ReadAllLines(text35, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text36, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag53 = true;
                                        }
                                        if (flag53 && Regex.IsMatch(text36, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder17.Append(text36 + "\r\n");
                                            stringBuilder17.Append("startup=fsfx_T7_engColdStart     //FSFX_777IM_Effect\r\n");
                                            flag54 = true;
                                        }
                                        else
                                        {
                                            stringBuilder17.Append(text36 + "\r\n");
                                        }
                                    }
                                    if (flag54)
                                    {
                                        File.WriteAllText(text35, stringBuilder17.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Cold Start effect to aircraft.cfg " + text35);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text35);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_engineSprayChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text37 in array2)
                            {
                                try
                                {
                                    bool flag55 = false;
                                    bool flag56 = false;
                                    bool flag57 = false;
                                    bool flag58 = false;
                                    bool flag59 = false;
                                    bool flag60 = false;
                                    bool flag61 = false;
                                    if (text37.Contains("PMDG 777-300ER"))
                                    {
                                        flag61 = true;
                                    }
                                    StringBuilder stringBuilder18 = new StringBuilder();
                                    foreach (string text38 in File.ReadAllLines(text37, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text38, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag56 = true;
                                        }
                                        if (Regex.IsMatch(text38, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag55 = true;
                                        }
                                        if (flag55)
                                        {
                                            if (Regex.IsMatch(text38, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder18.Append(text38 + "\r\n");
                                                stringBuilder18.Append("SnowEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("WetEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                flag57 = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(text38, "(?i:(^|\\s)SnowEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder18.Append("//" + text38 + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(text38, "(?i:(^|\\s)WetEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder18.Append("//" + text38 + "\r\n");
                                                continue;
                                            }
                                        }
                                        if (flag56)
                                        {
                                            if (!flag58 && Regex.IsMatch(text38, "(?i:(^|\\s)smoke.1(\\s|\\=))"))
                                            {
                                                stringBuilder18.Append("smoke.1=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.2=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.3=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.4=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.5=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.6=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.7=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.8=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.9=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.10=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.11=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.12=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.13=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.14=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.15=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.16=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.17=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.18=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.19=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder18.Append("smoke.20=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                flag58 = true;
                                            }
                                            else if (!flag59 && Regex.IsMatch(text38, "(?i:(^|\\s)smoke.93(\\s|\\=))"))
                                            {
                                                stringBuilder18.Append("smoke.93=\t 000.00,\t 000.00,\t-003.00,\tfsfx_T7_BellyBeacon     //FSFX_777IM_Effect\r\n");
                                                flag59 = true;
                                            }
                                            else if (!flag60 && Regex.IsMatch(text38, "(?i:(^|\\s)smoke.96(\\s|\\=))"))
                                            {
                                                if (flag61)
                                                {
                                                    stringBuilder18.Append("smoke.96=\t-131.00,     000.00,     011.00,    fsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder18.Append("smoke.96=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag60 = true;
                                            }
                                            else
                                            {
                                                if (flag58)
                                                {
                                                    Regex regex11 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match11 = regex11.Match(text38);
                                                    if (match11.Success)
                                                    {
                                                        string value11 = match11.Groups[1].ToString();
                                                        int num11 = int.Parse(value11);
                                                        if (num11 > 0 && num11 < 21)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder18.Append(text38 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder18.Append(text38 + "\r\n");
                                        }
                                    }
                                    if (flag57 && flag58 != false && flag59 != false && flag60 != false)
                                    {
                                        File.WriteAllText(text37, stringBuilder18.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Engine Jet Wash effect to aircraft.cfg " + text37);
                                    continue;
                                }
                                catch (Exception ex3)
                                {
                                    MessageBox.Show(string.Concat(new object[]
                                    {
                                        "Error occur while adding Engine Jet Wash effect to aircraft.cfg ",
                                        text37,
                                        "Error ",
                                        ex3
                                    }));
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_engineCondChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text39 in array2)
                            {
                                try
                                {
                                    bool flag62 = false;
                                    bool flag63 = false;
                                    bool flag64 = false;
                                    if (text39.Contains("PMDG 777-300ER"))
                                    {
                                        flag64 = true;
                                    }
                                    StringBuilder stringBuilder19 = new StringBuilder();
                                    foreach (string text40 in File.ReadAllLines(text39, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text40, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag62 = true;
                                        }
                                        if (flag62)
                                        {
                                            if (Regex.IsMatch(text40, "(?i:(^|\\s)smoke.21(\\s|\\=))"))
                                            {
                                                if (flag64)
                                                {
                                                    stringBuilder19.Append("smoke.21=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.22=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.23=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.24=\t 020.30,     031.00,    -003.35,   \tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.25=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.26=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder19.Append("smoke.21=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.22=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.23=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.24=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.25=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder19.Append("smoke.26=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag63 = true;
                                            }
                                            else
                                            {
                                                if (flag63)
                                                {
                                                    Regex regex12 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match12 = regex12.Match(text40);
                                                    if (match12.Success)
                                                    {
                                                        string value12 = match12.Groups[1].ToString();
                                                        int num12 = int.Parse(value12);
                                                        if (num12 > 20 && num12 < 27)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder19.Append(text40 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder19.Append(text40 + "\r\n");
                                        }
                                    }
                                    if (flag63)
                                    {
                                        File.WriteAllText(text39, stringBuilder19.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Engine Condensation effect to aircraft.cfg " + text39);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Engine Condensation effect to aircraft.cfg " + text39);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_latBlastChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text41 in array2)
                            {
                                try
                                {
                                    bool flag65 = false;
                                    bool flag66 = false;
                                    StringBuilder stringBuilder20 = new StringBuilder();
                                    foreach (string text42 in File.ReadAllLines(text41, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text42, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag65 = true;
                                        }
                                        if (flag65)
                                        {
                                            if (Regex.IsMatch(text42, "(?i:(^|\\s)smoke.29(\\s|\\=))"))
                                            {
                                                stringBuilder20.Append("smoke.29=\t-006.00,\t 031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_r     //FSFX_777IM_Effect\r\n");
                                                stringBuilder20.Append("smoke.30=\t-006.00,\t-031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_l     //FSFX_777IM_Effect\r\n");
                                                flag66 = true;
                                            }
                                            else
                                            {
                                                if (flag66)
                                                {
                                                    Regex regex13 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match13 = regex13.Match(text42);
                                                    if (match13.Success)
                                                    {
                                                        string value13 = match13.Groups[1].ToString();
                                                        int num13 = int.Parse(value13);
                                                        if (num13 == 30)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder20.Append(text42 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder20.Append(text42 + "\r\n");
                                        }
                                    }
                                    if (flag66)
                                    {
                                        File.WriteAllText(text41, stringBuilder20.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Lateral Jet Blast on Rotation to aircraft.cfg " + text41);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Lateral Jet Blast on Rotation effect to aircraft.cfg " + text41);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_wingCondChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text43 in array2)
                            {
                                try
                                {
                                    bool flag67 = false;
                                    bool flag68 = false;
                                    bool flag69 = false;
                                    bool flag70 = false;
                                    StringBuilder stringBuilder21 = new StringBuilder();
                                    foreach (string text44 in File.ReadAllLines(text43, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text44, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag67 = true;
                                        }
                                        if (flag67)
                                        {
                                            if (Regex.IsMatch(text44, "(?i:(^|\\s)smoke.27(\\s|\\=))"))
                                            {
                                                stringBuilder21.Append("smoke.27=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder21.Append("smoke.28=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                flag68 = true;
                                            }
                                            else if (Regex.IsMatch(text44, "(?i:(^|\\s)smoke.31(\\s|\\=))"))
                                            {
                                                stringBuilder21.Append("smoke.31=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder21.Append("smoke.32=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder21.Append("smoke.33=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder21.Append("smoke.34=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                flag69 = true;
                                            }
                                            else if (Regex.IsMatch(text44, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                            {
                                                stringBuilder21.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                stringBuilder21.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                flag70 = true;
                                            }
                                            else
                                            {
                                                if (flag68)
                                                {
                                                    Regex regex14 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match14 = regex14.Match(text44);
                                                    if (match14.Success)
                                                    {
                                                        string value14 = match14.Groups[1].ToString();
                                                        int num14 = int.Parse(value14);
                                                        if ((num14 == 28 && num14 == 28) || (num14 > 31 && num14 < 35) || (num14 > 69 && num14 < 72))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder21.Append(text44 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder21.Append(text44 + "\r\n");
                                        }
                                    }
                                    if (flag68 && flag69 != false && flag70 != false)
                                    {
                                        File.WriteAllText(text43, stringBuilder21.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Wing condensation effect to aircraft.cfg " + text43);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Wing condensation effect to aircraft.cfg " + text43);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_volLightChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text45 in array2)
                            {
                                try
                                {
                                    bool flag71 = false;
                                    bool flag72 = false;
                                    bool flag73 = false;
                                    bool flag74 = false;
                                    bool flag75 = false;
                                    bool flag76 = false;
                                    bool flag77 = false;
                                    bool flag78 = false;
                                    if (text45.Contains("PMDG 777-300ER"))
                                    {
                                        flag78 = true;
                                    }
                                    StringBuilder stringBuilder22 = new StringBuilder();
                                    foreach (string text46 in File.ReadAllLines(text45, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text46, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag71 = true;
                                        }
                                        if (flag71)
                                        {
                                            if (Regex.IsMatch(text46, "(?i:(^|\\s)smoke.39(\\s|\\=))"))
                                            {
                                                stringBuilder22.Append("smoke.39=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.40=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                if (flag78)
                                                {
                                                    stringBuilder22.Append("smoke.41=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.42=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.43=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.44=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.45=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.46=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder22.Append("smoke.41=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.42=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.43=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.44=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.45=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.46=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag72 = true;
                                            }
                                            else if (Regex.IsMatch(text46, "(?i:(^|\\s)smoke.49(\\s|\\=))"))
                                            {
                                                stringBuilder22.Append("smoke.49=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.50=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.51=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.52=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.53=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.54=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.55=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.56=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                if (flag78)
                                                {
                                                    stringBuilder22.Append("smoke.57=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.58=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.59=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.60=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder22.Append("smoke.57=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.58=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.59=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.60=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                stringBuilder22.Append("smoke.61=\t-045.00,\t 000.00,\t 010.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.62=\t-045.00,\t 000.00,\t 014.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder22.Append("smoke.63=\t-045.00,\t 000.00,\t 018.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                flag73 = true;
                                            }
                                            else if (Regex.IsMatch(text46, "(?i:(^|\\s)smoke.74(\\s|\\=))"))
                                            {
                                                if (flag78)
                                                {
                                                    stringBuilder22.Append("smoke.74=\t-131.00,     000.00,     011.00,   \tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder22.Append("smoke.74=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag74 = true;
                                            }
                                            else if (Regex.IsMatch(text46, "(?i:(^|\\s)smoke.77(\\s|\\=))"))
                                            {
                                                if (flag78)
                                                {
                                                    stringBuilder22.Append("smoke.77=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.78=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.79=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.80=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder22.Append("smoke.77=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.78=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.79=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.80=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag75 = true;
                                            }
                                            else if (Regex.IsMatch(text46, "(?i:(^|\\s)smoke.82(\\s|\\=))"))
                                            {
                                                if (flag78)
                                                {
                                                    stringBuilder22.Append("smoke.82=\t 069.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.84=\t 069.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.85=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.86=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.87=    062.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.88=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder22.Append("smoke.82=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.84=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.85=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.86=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.87=    045.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.88=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag76 = true;
                                            }
                                            else if (Regex.IsMatch(text46, "(?i:(^|\\s)smoke.94(\\s|\\=))"))
                                            {
                                                if (flag78)
                                                {
                                                    stringBuilder22.Append("smoke.94=\t-113.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.95=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder22.Append("smoke.94=\t-098.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder22.Append("smoke.95=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag77 = true;
                                            }
                                            else
                                            {
                                                if (flag72)
                                                {
                                                    Regex regex15 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match15 = regex15.Match(text46);
                                                    if (match15.Success)
                                                    {
                                                        string value15 = match15.Groups[1].ToString();
                                                        int num15 = int.Parse(value15);
                                                        if (num15 > 38 && num15 < 47 || num15 > 48 && num15 < 64 || num15 > 76 && num15 < 81 || num15 > 81 && num15 < 89 || num15 > 93 && num15 < 96)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder22.Append(text46 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder22.Append(text46 + "\r\n");
                                        }
                                    }
                                    if (flag72 && flag73 != false && flag74 != false && flag75 != false && flag76 != false && flag77 != false)
                                    {
                                        File.WriteAllText(text45, stringBuilder22.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Volumetric Lighting effect to aircraft.cfg " + text45);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Volumetric Lighting effect to aircraft.cfg " + text45);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_wfeVorticesChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text47 in array2)
                            {
                                try
                                {
                                    bool flag79 = false;
                                    bool flag80 = false;
                                    bool flag81 = false;
                                    bool flag82 = false;
                                    bool flag83 = false;
                                    StringBuilder stringBuilder23 = new StringBuilder();
                                    foreach (string text48 in File.ReadAllLines(text47, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text48, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag79 = true;
                                        }
                                        if (flag79)
                                        {
                                            if (Regex.IsMatch(text48, "(?i:(^|\\s)smoke.35(\\s|\\=))"))
                                            {
                                                stringBuilder23.Append("smoke.35=\t-057.00,\t 000.00,\t 015.00,\tfsfx_T7_wing_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder23.Append("smoke.36=\t-057.00,\t 000.00,\t 016.00,\tfsfx_T7_wing_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder23.Append("smoke.37=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder23.Append("smoke.38=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                flag80 = true;
                                            }
                                            else if (Regex.IsMatch(text48, "(?i:(^|\\s)smoke.47(\\s|\\=))"))
                                            {
                                                stringBuilder23.Append("smoke.47=\t-057.00,\t 000.00,\t 017.00,\tfsfx_T7_wing_vortex_high     //FSFX_777IM_Effect\r\n");
                                                stringBuilder23.Append("smoke.48=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_high     //FSFX_777IM_Effect\r\n");
                                                flag81 = true;
                                            }
                                            else if (Regex.IsMatch(text48, "(?i:(^|\\s)smoke.75(\\s|\\=))"))
                                            {
                                                stringBuilder23.Append("smoke.75=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder23.Append("smoke.76=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                flag82 = true;
                                            }
                                            else if (Regex.IsMatch(text48, "(?i:(^|\\s)smoke.97(\\s|\\=))"))
                                            {
                                                stringBuilder23.Append("smoke.97=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder23.Append("smoke.98=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                flag83 = true;
                                            }
                                            else
                                            {
                                                if (flag80)
                                                {
                                                    Regex regex16 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match16 = regex16.Match(text48);
                                                    if (match16.Success)
                                                    {
                                                        string value16 = match16.Groups[1].ToString();
                                                        int num16 = int.Parse(value16);
                                                        if (num16 > 34 && num16 < 39 || num16 > 46 && num16 < 49 || num16 > 74 && num16 < 77 || num16 > 96 && num16 < 99)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder23.Append(text48 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder23.Append(text48 + "\r\n");
                                        }
                                    }
                                    if (flag80 && flag81 != false && flag82 != false && flag83 != false)
                                    {
                                        File.WriteAllText(text47, stringBuilder23.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Wing condensation effect to aircraft.cfg " + text47);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Wing condensation effect to aircraft.cfg " + text47);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_brakeDustChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text49 in array2)
                            {
                                try
                                {
                                    bool flag84 = false;
                                    bool flag85 = false;
                                    StringBuilder stringBuilder24 = new StringBuilder();
                                    foreach (string text50 in File.ReadAllLines(text49, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text50, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag84 = true;
                                        }
                                        if (flag84)
                                        {
                                            if (Regex.IsMatch(text50, "(?i:(^|\\s)smoke.67(\\s|\\=))"))
                                            {
                                                stringBuilder24.Append("smoke.67=\t-020.00,\t 000.00,\t-012.00,\tfsfx_T7_brakeDust     //FSFX_777IM_Effect\r\n");
                                                flag85 = true;
                                            }
                                            else
                                            {
                                                stringBuilder24.Append(text50 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder24.Append(text50 + "\r\n");
                                        }
                                    }
                                    if (flag85)
                                    {
                                        File.WriteAllText(text49, stringBuilder24.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Brake Dust effect to aircraft.cfg " + text49);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Brake Dust effect to aircraft.cfg " + text49);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_engWaterSpoutChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text51 in array2)
                            {
                                try
                                {
                                    bool flag86 = false;
                                    bool flag87 = false;
                                    bool flag88 = false;
                                    if (text51.Contains("PMDG 777-300ER"))
                                    {
                                        flag88 = true;
                                    }
                                    StringBuilder stringBuilder25 = new StringBuilder();
                                    foreach (string text52 in File.ReadAllLines(text51, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text52, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag86 = true;
                                        }
                                        if (flag86)
                                        {
                                            if (!flag87 && Regex.IsMatch(text52, "(?i:(^|\\s)smoke.89(\\s|\\=))"))
                                            {
                                                if (flag88)
                                                {
                                                    stringBuilder25.Append("smoke.89=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder25.Append("smoke.90=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder25.Append("smoke.91=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder25.Append("smoke.92=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder25.Append("smoke.89=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder25.Append("smoke.90=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder25.Append("smoke.91=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder25.Append("smoke.92=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag87 = true;
                                            }
                                            else
                                            {
                                                if (flag87)
                                                {
                                                    Regex regex17 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match17 = regex17.Match(text52);
                                                    if (match17.Success)
                                                    {
                                                        string value17 = match17.Groups[1].ToString();
                                                        int num17 = int.Parse(value17);
                                                        if (num17 > 88 && num17 < 93)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder25.Append(text52 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder25.Append(text52 + "\r\n");
                                        }
                                    }
                                    if (flag87)
                                    {
                                        File.WriteAllText(text51, stringBuilder25.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Engine Water Spout effect to aircraft.cfg " + text51);
                                    continue;
                                }
                                catch (Exception ex4)
                                {
                                    MessageBox.Show(string.Concat(new object[]
                                    {
                                        "Error occur while adding FSX:SE Engine Water Spout effect to aircraft.cfg ",
                                        text51,
                                        "Error ",
                                        ex4
                                    }));
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_raindropFusChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text53 in array2)
                            {
                                try
                                {
                                    bool flag89 = false;
                                    bool flag90 = false;
                                    StringBuilder stringBuilder26 = new StringBuilder();
                                    foreach (string text54 in File.ReadAllLines(text53, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text54, "(?i:(^|\\s)\\[LIGHTS\\](\\s|$))"))
                                        {
                                            flag89 = true;
                                        }
                                        if (flag89)
                                        {
                                            if (Regex.IsMatch(text54, "(?i:(^|\\s)light.0(\\s|\\=))"))
                                            {
                                                stringBuilder26.Append(text54 + "\r\n");
                                                stringBuilder26.Append("light.1=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_left_rainDrops     //FSFX_777IM_Effect\r\n");
                                                stringBuilder26.Append("light.2=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_right_rainDrops     //FSFX_777IM_Effect\r\n");
                                                flag90 = true;
                                            }
                                            else
                                            {
                                                stringBuilder26.Append(text54 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder26.Append(text54 + "\r\n");
                                        }
                                    }
                                    if (flag90)
                                    {
                                        File.WriteAllText(text53, stringBuilder26.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Raindrop effect to aircraft.cfg " + text53);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding FSX:SE Raindrop effect to aircraft.cfg " + text53);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "FSXSE_wheelSprayChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text55 in array2)
                            {
                                try
                                {
                                    bool flag91 = false;
                                    bool flag92 = false;
                                    StringBuilder stringBuilder27 = new StringBuilder();
                                    foreach (string text56 in File.ReadAllLines(text55, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text56, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag91 = true;
                                        }
                                        if (flag91)
                                        {
                                            if (Regex.IsMatch(text56, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder27.Append(text56 + "\r\n");
                                                stringBuilder27.Append("WheelWetSpray=fsfx_T7_WheelWetSpray     //FSFX_777IM_Effect\r\n");
                                                stringBuilder27.Append("WheelSnowSpray=fsfx_T7_WheelSnowSpray     //FSFX_777IM_Effect\r\n");
                                                flag92 = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(text56, "(?i:(^|\\s)WheelWetSpray(\\s|\\=))"))
                                            {
                                                stringBuilder27.Append("//" + text56 + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(text56, "(?i:(^|\\s)WheelSnowSpray(\\s|\\=))"))
                                            {
                                                stringBuilder27.Append("//" + text56 + "\r\n");
                                                continue;
                                            }
                                        }
                                        stringBuilder27.Append(text56 + "\r\n");
                                    }
                                    if (flag92)
                                    {
                                        File.WriteAllText(text55, stringBuilder27.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add FSX:SE Wheel Spray effect to aircraft.cfg " + text55);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text55);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_touchdownChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text57 in array3)
                            {
                                try
                                {
                                    bool flag93 = false;
                                    bool flag94 = false;
                                    StringBuilder stringBuilder28 = new StringBuilder();
                                    foreach (string text58 in File.ReadAllLines(text57, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text58, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag93 = true;
                                        }
                                        if (flag93 && Regex.IsMatch(text58, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder28.Append("touchdown=fsfx_T7_touchDown, 1     //FSFX_777IM_Effect\r\n");
                                            flag94 = true;
                                        }
                                        else
                                        {
                                            stringBuilder28.Append(text58 + "\r\n");
                                        }
                                    }
                                    if (flag94)
                                    {
                                        File.WriteAllText(text57, stringBuilder28.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D touchdown effect to aircraft.cfg " + text57);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text57);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_contrailsChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text59 in array3)
                            {
                                try
                                {
                                    bool flag95 = false;
                                    bool flag96 = false;
                                    bool flag97 = false;
                                    StringBuilder stringBuilder29 = new StringBuilder();
                                    foreach (string text60 in File.ReadAllLines(text59, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text60, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag97 = true;
                                        }
                                        if (Regex.IsMatch(text60, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag95 = true;
                                        }
                                        if (flag95 && Regex.IsMatch(text60, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder29.Append(text60 + "\r\n");
                                            stringBuilder29.Append("contrail=fx_dummy     //FSFX_777IM_Effect\r\n");
                                            flag96 = true;
                                        }
                                        else
                                        {
                                            if (flag97)
                                            {
                                                if (Regex.IsMatch(text60, "(?i:(^|\\s)smoke.64(\\s|\\=))"))
                                                {
                                                    stringBuilder29.Append("smoke.64=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder29.Append("smoke.65=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder29.Append("smoke.66=\t-010.00,\t 000.00,\t 000.00,\tfsfx_T7_contrail_low     //FSFX_777IM_Effect\r\n");
                                                    flag96 = true;
                                                    continue;
                                                }
                                                if (flag96)
                                                {
                                                    Regex regex18 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match18 = regex18.Match(text60);
                                                    if (match18.Success)
                                                    {
                                                        string value18 = match18.Groups[1].ToString();
                                                        int num18 = int.Parse(value18);
                                                        if (num18 > 64 && num18 < 67)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            stringBuilder29.Append(text60 + "\r\n");
                                        }
                                    }
                                    if (flag96)
                                    {
                                        File.WriteAllText(text59, stringBuilder29.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Contrails effect to aircraft.cfg " + text59);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text59);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_coldStartChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text61 in array3)
                            {
                                try
                                {
                                    bool flag98 = false;
                                    bool flag99 = false;
                                    StringBuilder stringBuilder30 = new StringBuilder();
                                    foreach (string text62 in File.ReadAllLines(text61, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text62, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag98 = true;
                                        }
                                        if (flag98 && Regex.IsMatch(text62, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                        {
                                            stringBuilder30.Append(text62 + "\r\n");
                                            stringBuilder30.Append("startup=fsfx_T7_engColdStart     //FSFX_777IM_Effect\r\n");
                                            flag99 = true;
                                        }
                                        else
                                        {
                                            stringBuilder30.Append(text62 + "\r\n");
                                        }
                                    }
                                    if (flag99)
                                    {
                                        File.WriteAllText(text61, stringBuilder30.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Cold Start effect to aircraft.cfg " + text61);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text61);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_engineSprayChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text63 in array3)
                            {
                                try
                                {
                                    bool flag100 = false;
                                    bool flag101 = false;
                                    bool flag102 = false;
                                    bool flag103 = false;
                                    bool flag104 = false;
                                    bool flag105 = false;
                                    bool flag106 = false;
                                    if (text63.Contains("PMDG 777-300ER"))
                                    {
                                        flag106 = true;
                                    }
                                    StringBuilder stringBuilder31 = new StringBuilder();
                                    foreach (string text64 in File.ReadAllLines(text63, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text64, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag101 = true;
                                        }
                                        if (Regex.IsMatch(text64, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag100 = true;
                                        }
                                        if (flag100)
                                        {
                                            if (Regex.IsMatch(text64, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder31.Append(text64 + "\r\n");
                                                stringBuilder31.Append("SnowEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("WetEngineWash=fx_dummy     //FSFX_777IM_Effect\r\n");
                                                flag102 = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(text64, "(?i:(^|\\s)SnowEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder31.Append("//" + text64 + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(text64, "(?i:(^|\\s)WetEngineWash(\\s|\\=))"))
                                            {
                                                stringBuilder31.Append("//" + text64 + "\r\n");
                                                continue;
                                            }
                                        }
                                        if (flag101)
                                        {
                                            if (!flag103 && Regex.IsMatch(text64, "(?i:(^|\\s)smoke.1(\\s|\\=))"))
                                            {
                                                stringBuilder31.Append("smoke.1=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.2=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.3=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.4=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_WetEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.5=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.6=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.7=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.8=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.9=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.10=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_WetEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.11=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.12=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.13=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_left_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.14=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_right_SnowEngineWash_rev_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.15=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.16=\t-004.22,\t 031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_idle     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.17=\t-004.22, \t-031.14, \t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.18=\t-004.22,\t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.19=\t-004.22,\t-031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                stringBuilder31.Append("smoke.20=\t-004.22, \t 031.14,\t-003.35,\tfsfx_T7_SnowEngineWash     //FSFX_777IM_Effect\r\n");
                                                flag103 = true;
                                            }
                                            else if (!flag104 && Regex.IsMatch(text64, "(?i:(^|\\s)smoke.93(\\s|\\=))"))
                                            {
                                                stringBuilder31.Append("smoke.93=\t 000.00,\t 000.00,\t-003.00,\tfsfx_T7_BellyBeacon     //FSFX_777IM_Effect\r\n");
                                                flag104 = true;
                                            }
                                            else if (!flag105 && Regex.IsMatch(text64, "(?i:(^|\\s)smoke.96(\\s|\\=))"))
                                            {
                                                if (flag106)
                                                {
                                                    stringBuilder31.Append("smoke.96=\t-131.00,     000.00,     011.00,    fsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder31.Append("smoke.96=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight_rev     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag105 = true;
                                            }
                                            else
                                            {
                                                if (flag103)
                                                {
                                                    Regex regex19 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match19 = regex19.Match(text64);
                                                    if (match19.Success)
                                                    {
                                                        string value19 = match19.Groups[1].ToString();
                                                        int num19 = int.Parse(value19);
                                                        if (num19 > 0 && num19 < 21)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder31.Append(text64 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder31.Append(text64 + "\r\n");
                                        }
                                    }
                                    if (flag102 && flag103 != false && flag104 != false && flag105 != false)
                                    {
                                        File.WriteAllText(text63, stringBuilder31.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Engine Jet Wash effect to aircraft.cfg " + text63);
                                    continue;
                                }
                                catch (Exception ex5)
                                {
                                    MessageBox.Show(string.Concat(new object[]
                                    {
                                        "Error occur while adding Engine Jet Wash effect to aircraft.cfg ",
                                        text63,
                                        "Error ",
                                        ex5
                                    }));
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_engineCondChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text65 in array3)
                            {
                                try
                                {
                                    bool flag107 = false;
                                    bool flag108 = false;
                                    bool flag109 = false;
                                    if (text65.Contains("PMDG 777-300ER"))
                                    {
                                        flag109 = true;
                                    }
                                    StringBuilder stringBuilder32 = new StringBuilder();
                                    foreach (string text66 in File.ReadAllLines(text65, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text66, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag107 = true;
                                        }
                                        if (flag107)
                                        {
                                            if (Regex.IsMatch(text66, "(?i:(^|\\s)smoke.21(\\s|\\=))"))
                                            {
                                                if (flag109)
                                                {
                                                    stringBuilder32.Append("smoke.21=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.22=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.23=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.24=\t 020.30,     031.00,    -003.35,   \tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.25=\t 020.30,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.26=\t 020.30,     031.00,    -003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder32.Append("smoke.21=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.22=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.23=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.24=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.25=\t 020.50,\t-031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder32.Append("smoke.26=\t 020.50,\t 031.00,\t-003.35,\tfsfx_T7_engineCondensation_hi     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag108 = true;
                                            }
                                            else
                                            {
                                                if (flag108)
                                                {
                                                    Regex regex20 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match20 = regex20.Match(text66);
                                                    if (match20.Success)
                                                    {
                                                        string value20 = match20.Groups[1].ToString();
                                                        int num20 = int.Parse(value20);
                                                        if (num20 > 20 && num20 < 27)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder32.Append(text66 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder32.Append(text66 + "\r\n");
                                        }
                                    }
                                    if (flag108)
                                    {
                                        File.WriteAllText(text65, stringBuilder32.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Engine Condensation effect to aircraft.cfg " + text65);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Engine Condensation effect to aircraft.cfg " + text65);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_latBlastChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text67 in array3)
                            {
                                try
                                {
                                    bool flag110 = false;
                                    bool flag111 = false;
                                    StringBuilder stringBuilder33 = new StringBuilder();
                                    foreach (string text68 in File.ReadAllLines(text67, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text68, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag110 = true;
                                        }
                                        if (flag110)
                                        {
                                            if (Regex.IsMatch(text68, "(?i:(^|\\s)smoke.29(\\s|\\=))"))
                                            {
                                                stringBuilder33.Append("smoke.29=\t-006.00,\t 031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_r     //FSFX_777IM_Effect\r\n");
                                                stringBuilder33.Append("smoke.30=\t-006.00,\t-031.14,\t 000.00,\tfsfx_T7_WingsWetGrdFx_l     //FSFX_777IM_Effect\r\n");
                                                flag111 = true;
                                            }
                                            else
                                            {
                                                if (flag111)
                                                {
                                                    Regex regex21 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match21 = regex21.Match(text68);
                                                    if (match21.Success)
                                                    {
                                                        string value21 = match21.Groups[1].ToString();
                                                        int num21 = int.Parse(value21);
                                                        if (num21 == 30)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder33.Append(text68 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder33.Append(text68 + "\r\n");
                                        }
                                    }
                                    if (flag111)
                                    {
                                        File.WriteAllText(text67, stringBuilder33.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Lateral Jet Blast on Rotation to aircraft.cfg " + text67);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Lateral Jet Blast on Rotation effect to aircraft.cfg " + text67);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_wingCondChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text69 in array3)
                            {
                                try
                                {
                                    bool flag112 = false;
                                    bool flag113 = false;
                                    bool flag114 = false;
                                    bool flag115 = false;
                                    StringBuilder stringBuilder34 = new StringBuilder();
                                    foreach (string text70 in File.ReadAllLines(text69, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text70, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag112 = true;
                                        }
                                        if (flag112)
                                        {
                                            if (Regex.IsMatch(text70, "(?i:(^|\\s)smoke.27(\\s|\\=))"))
                                            {
                                                stringBuilder34.Append("smoke.27=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder34.Append("smoke.28=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_mid     //FSFX_777IM_Effect\r\n");
                                                flag113 = true;
                                            }
                                            else if (Regex.IsMatch(text70, "(?i:(^|\\s)smoke.31(\\s|\\=))"))
                                            {
                                                stringBuilder34.Append("smoke.31=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder34.Append("smoke.32=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder34.Append("smoke.33=\t-005.00,\t 008.00,\t 021.00,\tfsfx_T7_right_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder34.Append("smoke.34=\t-005.00,\t-008.00,\t 021.00,\tfsfx_T7_left_wingCondens_low     //FSFX_777IM_Effect\r\n");
                                                flag114 = true;
                                            }
                                            else if (Regex.IsMatch(text70, "(?i:(^|\\s)smoke.70(\\s|\\=))"))
                                            {
                                                stringBuilder34.Append("smoke.70=    000.00,\t 000.00,\t 000.00,\tfsfx_T7_rainbowTrail     //FSFX_777IM_Effect\r\n");
                                                stringBuilder34.Append("smoke.71=    000.00,\t 000.00,\t 000.00,\tfx_dummy     //FSFX_777IM_Effect\r\n");
                                                flag115 = true;
                                            }
                                            else
                                            {
                                                if (flag113)
                                                {
                                                    Regex regex22 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match22 = regex22.Match(text70);
                                                    if (match22.Success)
                                                    {
                                                        string value22 = match22.Groups[1].ToString();
                                                        int num22 = int.Parse(value22);
                                                        if ((num22 == 28 && num22 == 28) || (num22 > 31 && num22 < 35) || (num22 > 69 && num22 < 72))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder34.Append(text70 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder34.Append(text70 + "\r\n");
                                        }
                                    }
                                    if (flag113 && flag114 != false && flag115 != false)
                                    {
                                        File.WriteAllText(text69, stringBuilder34.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Wing condensation effect to aircraft.cfg " + text69);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Wing condensation effect to aircraft.cfg " + text69);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_volLightChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text71 in array3)
                            {
                                try
                                {
                                    bool flag116 = false;
                                    bool flag117 = false;
                                    bool flag118 = false;
                                    bool flag119 = false;
                                    bool flag120 = false;
                                    bool flag121 = false;
                                    bool flag122 = false;
                                    bool flag123 = false;
                                    if (text71.Contains("PMDG 777-300ER"))
                                    {
                                        flag123 = true;
                                    }
                                    StringBuilder stringBuilder35 = new StringBuilder();
                                    foreach (string text72 in File.ReadAllLines(text71, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text72, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag116 = true;
                                        }
                                        if (flag116)
                                        {
                                            if (Regex.IsMatch(text72, "(?i:(^|\\s)smoke.39(\\s|\\=))"))
                                            {
                                                stringBuilder35.Append("smoke.39=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.40=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                if (flag123)
                                                {
                                                    stringBuilder35.Append("smoke.41=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.42=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.43=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.44=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.45=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.46=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder35.Append("smoke.41=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.42=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.43=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.44=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.45=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.46=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag117 = true;
                                            }
                                            else if (Regex.IsMatch(text72, "(?i:(^|\\s)smoke.49(\\s|\\=))"))
                                            {
                                                stringBuilder35.Append("smoke.49=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.50=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.51=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.52=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.53=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.54=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.55=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.56=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_turnoffLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                if (flag123)
                                                {
                                                    stringBuilder35.Append("smoke.57=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.58=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.59=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.60=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder35.Append("smoke.57=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.58=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.59=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.60=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid     //FSFX_777IM_Effect\r\n");
                                                }
                                                stringBuilder35.Append("smoke.61=\t-045.00,\t 000.00,\t 010.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.62=\t-045.00,\t 000.00,\t 014.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                stringBuilder35.Append("smoke.63=\t-045.00,\t 000.00,\t 018.00,\tfsfx_T7_strobeLight     //FSFX_777IM_Effect\r\n");
                                                flag118 = true;
                                            }
                                            else if (Regex.IsMatch(text72, "(?i:(^|\\s)smoke.74(\\s|\\=))"))
                                            {
                                                if (flag123)
                                                {
                                                    stringBuilder35.Append("smoke.74=\t-131.00,     000.00,     011.00,   \tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder35.Append("smoke.74=\t-115.00,\t 000.00,\t 011.00,\tfsfx_T7_aft_strobeLight     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag119 = true;
                                            }
                                            else if (Regex.IsMatch(text72, "(?i:(^|\\s)smoke.77(\\s|\\=))"))
                                            {
                                                if (flag123)
                                                {
                                                    stringBuilder35.Append("smoke.77=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.78=\t 067.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.79=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.80=\t 067.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder35.Append("smoke.77=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.78=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.79=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.80=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag120 = true;
                                            }
                                            else if (Regex.IsMatch(text72, "(?i:(^|\\s)smoke.82(\\s|\\=))"))
                                            {
                                                if (flag123)
                                                {
                                                    stringBuilder35.Append("smoke.82=\t 069.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.84=\t 069.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.85=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.86=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.87=    062.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.88=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder35.Append("smoke.82=\t 066.00,\t 012.00,\t 001.00,\tfsfx_T7_right_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.83=   -003.00,     000.00,    -006.50,    fsfx_T7_bottomBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.84=\t 066.00,\t-012.00,\t 001.00,\tfsfx_T7_left_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.85=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FI     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.86=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_low_FO     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.87=    045.00,     000.00,     016.90,    fsfx_T7_topBeacon     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.88=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_center_landingLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag121 = true;
                                            }
                                            else if (Regex.IsMatch(text72, "(?i:(^|\\s)smoke.94(\\s|\\=))"))
                                            {
                                                if (flag123)
                                                {
                                                    stringBuilder35.Append("smoke.94=\t-113.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.95=\t 085.92,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder35.Append("smoke.94=\t-098.00,\t 000.00,\t 017.00,\tfsfx_T7_logoLight     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder35.Append("smoke.95=\t 069.90,\t 000.00,\t-004.90,\tfsfx_T7_taxiLight_mid_FO     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag122 = true;
                                            }
                                            else
                                            {
                                                if (flag117)
                                                {
                                                    Regex regex23 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match23 = regex23.Match(text72);
                                                    if (match23.Success)
                                                    {
                                                        string value23 = match23.Groups[1].ToString();
                                                        int num23 = int.Parse(value23);
                                                        if (num23 > 38 && num23 < 47 || num23 > 48 && num23 < 64 || num23 > 76 && num23 < 81 || num23 > 81 && num23 < 89 || num23 > 93 && num23 < 96)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder35.Append(text72 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder35.Append(text72 + "\r\n");
                                        }
                                    }
                                    if (flag117 && flag118 != false && flag119 != false && flag120 != false && flag121 != false && flag122 != false)
                                    {
                                        File.WriteAllText(text71, stringBuilder35.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Volumetric Lighting effect to aircraft.cfg " + text71);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Volumetric Lighting effect to aircraft.cfg " + text71);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_wfeVorticesChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text73 in array3)
                            {
                                try
                                {
                                    bool flag124 = false;
                                    bool flag125 = false;
                                    bool flag126 = false;
                                    bool flag127 = false;
                                    bool flag128 = false;
                                    StringBuilder stringBuilder36 = new StringBuilder();
                                    foreach (string text74 in File.ReadAllLines(text73, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text74, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag124 = true;
                                        }
                                        if (flag124)
                                        {
                                            if (Regex.IsMatch(text74, "(?i:(^|\\s)smoke.35(\\s|\\=))"))
                                            {
                                                stringBuilder36.Append("smoke.35=\t-057.00,\t 000.00,\t 015.00,\tfsfx_T7_wing_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder36.Append("smoke.36=\t-057.00,\t 000.00,\t 016.00,\tfsfx_T7_wing_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                stringBuilder36.Append("smoke.37=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder36.Append("smoke.38=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_mid     //FSFX_777IM_Effect\r\n");
                                                flag125 = true;
                                            }
                                            else if (Regex.IsMatch(text74, "(?i:(^|\\s)smoke.47(\\s|\\=))"))
                                            {
                                                stringBuilder36.Append("smoke.47=\t-057.00,\t 000.00,\t 017.00,\tfsfx_T7_wing_vortex_high     //FSFX_777IM_Effect\r\n");
                                                stringBuilder36.Append("smoke.48=\t-037.00,\t 000.00,\t 008.00,\tfsfx_T7_flap_vortex_high     //FSFX_777IM_Effect\r\n");
                                                flag126 = true;
                                            }
                                            else if (Regex.IsMatch(text74, "(?i:(^|\\s)smoke.75(\\s|\\=))"))
                                            {
                                                stringBuilder36.Append("smoke.75=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                stringBuilder36.Append("smoke.76=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_hi     //FSFX_777IM_Effect\r\n");
                                                flag127 = true;
                                            }
                                            else if (Regex.IsMatch(text74, "(?i:(^|\\s)smoke.97(\\s|\\=))"))
                                            {
                                                stringBuilder36.Append("smoke.97=\t 023.00,\t 022.50,\t 004.00,\tfsfx_T7_right_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                stringBuilder36.Append("smoke.98=\t 023.00,\t-022.50,\t 004.00,\tfsfx_T7_left_engine_vortex_low     //FSFX_777IM_Effect\r\n");
                                                flag128 = true;
                                            }
                                            else
                                            {
                                                if (flag125)
                                                {
                                                    Regex regex24 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match24 = regex24.Match(text74);
                                                    if (match24.Success)
                                                    {
                                                        string value24 = match24.Groups[1].ToString();
                                                        int num24 = int.Parse(value24);
                                                        if (num24 > 34 && num24 < 39 || num24 > 46 && num24 < 49 || num24 > 74 && num24 < 77 || num24 > 96 && num24 < 99)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder36.Append(text74 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder36.Append(text74 + "\r\n");
                                        }
                                    }
                                    if (flag125 && flag126 != false && flag127 != false && flag128 != false)
                                    {
                                        File.WriteAllText(text73, stringBuilder36.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Wing condensation effect to aircraft.cfg " + text73);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Wing condensation effect to aircraft.cfg " + text73);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_brakeDustChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text75 in array3)
                            {
                                try
                                {
                                    bool flag129 = false;
                                    bool flag130 = false;
                                    StringBuilder stringBuilder37 = new StringBuilder();
                                    foreach (string text76 in File.ReadAllLines(text75, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text76, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag129 = true;
                                        }
                                        if (flag129)
                                        {
                                            if (Regex.IsMatch(text76, "(?i:(^|\\s)smoke.67(\\s|\\=))"))
                                            {
                                                stringBuilder37.Append("smoke.67=\t-020.00,\t 000.00,\t-012.00,\tfsfx_T7_brakeDust     //FSFX_777IM_Effect\r\n");
                                                flag130 = true;
                                            }
                                            else
                                            {
                                                stringBuilder37.Append(text76 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder37.Append(text76 + "\r\n");
                                        }
                                    }
                                    if (flag130)
                                    {
                                        File.WriteAllText(text75, stringBuilder37.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Brake Dust effect to aircraft.cfg " + text75);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Brake Dust effect to aircraft.cfg " + text75);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_engWaterSpoutChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text77 in array3)
                            {
                                try
                                {
                                    bool flag131 = false;
                                    bool flag132 = false;
                                    bool flag133 = false;
                                    if (text77.Contains("PMDG 777-300ER"))
                                    {
                                        flag133 = true;
                                    }
                                    StringBuilder stringBuilder38 = new StringBuilder();
                                    foreach (string text78 in File.ReadAllLines(text77, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text78, "(?i:(^|\\s)\\[SMOKESYSTEM\\](\\s|$))"))
                                        {
                                            flag131 = true;
                                        }
                                        if (flag131)
                                        {
                                            if (!flag132 && Regex.IsMatch(text78, "(?i:(^|\\s)smoke.89(\\s|\\=))"))
                                            {
                                                if (flag133)
                                                {
                                                    stringBuilder38.Append("smoke.89=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder38.Append("smoke.90=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder38.Append("smoke.91=\t 013.70,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder38.Append("smoke.92=\t 013.70,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                else
                                                {
                                                    stringBuilder38.Append("smoke.89=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder38.Append("smoke.90=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder38.Append("smoke.91=\t 013.00,\t-031.14,\t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                    stringBuilder38.Append("smoke.92=\t 013.00,\t 031.14, \t-003.35,\tfsfx_T7_WetEngineSpout_idle     //FSFX_777IM_Effect\r\n");
                                                }
                                                flag132 = true;
                                            }
                                            else
                                            {
                                                if (flag132)
                                                {
                                                    Regex regex25 = new Regex("smoke\\.*?(\\d+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                                                    Match match25 = regex25.Match(text78);
                                                    if (match25.Success)
                                                    {
                                                        string value25 = match25.Groups[1].ToString();
                                                        int num25 = int.Parse(value25);
                                                        if (num25 > 88 && num25 < 93)
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                }
                                                stringBuilder38.Append(text78 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder38.Append(text78 + "\r\n");
                                        }
                                    }
                                    if (flag132)
                                    {
                                        File.WriteAllText(text77, stringBuilder38.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Engine Water Spout effect to aircraft.cfg " + text77);
                                    continue;
                                }
                                catch (Exception ex6)
                                {
                                    MessageBox.Show(string.Concat(new object[]
                                    {
                                        "Error occur while adding P3D Engine Water Spout effect to aircraft.cfg ",
                                        text77,
                                        "Error ",
                                        ex6
                                    }));
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_raindropFusChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text79 in array3)
                            {
                                try
                                {
                                    bool flag134 = false;
                                    bool flag135 = false;
                                    StringBuilder stringBuilder39 = new StringBuilder();
                                    foreach (string text80 in File.ReadAllLines(text79, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text80, "(?i:(^|\\s)\\[LIGHTS\\](\\s|$))"))
                                        {
                                            flag134 = true;
                                        }
                                        if (flag134)
                                        {
                                            if (Regex.IsMatch(text80, "(?i:(^|\\s)light.0(\\s|\\=))"))
                                            {
                                                stringBuilder39.Append(text80 + "\r\n");
                                                stringBuilder39.Append("light.1=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_left_rainDrops     //FSFX_777IM_Effect\r\n");
                                                stringBuilder39.Append("light.2=   2,\t 000.00, \t 000.00, \t 000.00,\tfsfx_T7_right_rainDrops     //FSFX_777IM_Effect\r\n");
                                                flag135 = true;
                                            }
                                            else
                                            {
                                                stringBuilder39.Append(text80 + "\r\n");
                                            }
                                        }
                                        else
                                        {
                                            stringBuilder39.Append(text80 + "\r\n");
                                        }
                                    }
                                    if (flag135)
                                    {
                                        File.WriteAllText(text79, stringBuilder39.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Raindrop effect to aircraft.cfg " + text79);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while adding P3D Raindrop effect to aircraft.cfg " + text79);
                                    continue;
                                }
                            }
                        }
                    }
                    else if (control.Name == "P3D_wheelSprayChkBox")
                    {
                        if (Array.IndexOf<string>(installedEffects, control.Name) > -1)
                        {
                            if (this.isInstalled)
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
                            foreach (string text81 in array3)
                            {
                                try
                                {
                                    bool flag136 = false;
                                    bool flag137 = false;
                                    StringBuilder stringBuilder40 = new StringBuilder();
                                    foreach (string text82 in File.ReadAllLines(text81, Encoding.Default))
                                    {
                                        if (Regex.IsMatch(text82, "(?i:(^|\\s)\\[EFFECTS\\](\\s|$))"))
                                        {
                                            flag136 = true;
                                        }
                                        if (flag136)
                                        {
                                            if (Regex.IsMatch(text82, "(?i:(^|\\s)touchdown(\\s|\\=))"))
                                            {
                                                stringBuilder40.Append(text82 + "\r\n");
                                                stringBuilder40.Append("WheelWetSpray=fsfx_T7_WheelWetSpray     //FSFX_777IM_Effect\r\n");
                                                stringBuilder40.Append("WheelSnowSpray=fsfx_T7_WheelSnowSpray     //FSFX_777IM_Effect\r\n");
                                                flag137 = true;
                                                continue;
                                            }
                                            if (Regex.IsMatch(text82, "(?i:(^|\\s)WheelWetSpray(\\s|\\=))"))
                                            {
                                                stringBuilder40.Append("//" + text82 + "\r\n");
                                                continue;
                                            }
                                            if (Regex.IsMatch(text82, "(?i:(^|\\s)WheelSnowSpray(\\s|\\=))"))
                                            {
                                                stringBuilder40.Append("//" + text82 + "\r\n");
                                                continue;
                                            }
                                        }
                                        stringBuilder40.Append(text82 + "\r\n");
                                    }
                                    if (flag137)
                                    {
                                        File.WriteAllText(text81, stringBuilder40.ToString(), Encoding.Default);
                                        continue;
                                    }
                                    MessageBox.Show("Unable to add P3D Wheel Spray effect to aircraft.cfg " + text81);
                                    continue;
                                }
                                catch
                                {
                                    MessageBox.Show("Error occur while modifing aircraft.cfg " + text81);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }
            try
            {
                Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey subKey = localMachine.CreateSubKey("SOFTWARE\\MelroNex Solutions Inc.\\FSFX\\" + this.productKeyName);
                subKey.SetValue("InstalledVersion", this.latestVersion);
                subKey.SetValue("InstalledEffects", text);
                subKey.Close();
            }
            catch
            {
                MessageBox.Show("Unable to write to registry the installed effects");
            }
            return true;
        }
    }
}
